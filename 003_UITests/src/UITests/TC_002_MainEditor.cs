/*
 * Exercises typing into the editor, exiting with unsaved text, repeated searching, and special
 * keys. Two helpers are shared: WriteTextAndClickQuit types and checks text, then opens the exit
 * prompt, and CleanUp exits and answers the save prompt with "CommandButton_7". The search and key
 * tests call CleanUp as their last step.
 */
using FWHandler;
using NUnit.Framework;

namespace UITests
{
    [TestFixture]
    internal class TC_002_MainEditor : UITestFixture
    {
        //Write something to editor
        [Test]
        public void TC_002_001_WriteSomethingToEditor_CheckIfTextAppeared()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_TestString, GuesErrorProvider.CompareTwoValuesTextBoxError);
        }

        //Edit, exit then save
        [Test]
        public void TC_002_002_WriteSomethingToEditor_CheckIfAfterQuitSaveWarningAppears_ClickYes()
        {
            InitUiTest();
            WriteTextAndClickQuit();

            // Answers the prompt left open by WriteTextAndClickQuit by invoking "Uložit"; there is
            // no assertion, so the test passes as long as each control is found.
            FWHandler.Button.Invoke("Uložit");
        }

        //Search some text 
        [Test]
        public void TC_002_003_WriteSomethingToEditor_TryToFindIt_CheckIfFoundedCorrectNumberOfTimes()
        {
            InitUiTest();
            // With three clicks on button "1", the assertion passes only if a window with an "OK"
            // button is showing after the third search for "cau" in Notepad_TestToFind.
            int timeToSearch = 3; //Number of time we will try to search

            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestToFind;
            FWHandler.MenuItem.Click("Úpravy").Click("Najít...");
            FWHandler.TextBox.Find("1152").Text = "cau";

            for (int i = 0; i < timeToSearch; i++)
            {
                FWHandler.Button.Click("1", waitFast);
            }

            Assert.IsTrue(FWHandler.Button.IsVisible("OK", waitFast));
            // Closes that message through button "2" of the window titled "Poznámkový blok" before
            // CleanUp exits without saving.
            FWHandler.Window.Find("Poznámkový blok").Button.Click("2", waitFast);
            CleanUp();
        }

        [Test]
        public void TC_002_004_WriteSomethingToEditor_PressStandartKeys_CheckReaction()
        {
            InitUiTest();

            // Clicks the editor first so the key presses below go to it.
            FWHandler.TextBox.Click("15");
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;
            // The four keys run in this order through the chained Input calls; changing their
            // order or count changes the text that must equal Notepad_TestString_Modified.
            FWHandler.Input
                .KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowLeft)
                .KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowRight)
                .KeyBoardSpecialType(EnumProviderPressSpecialKeys.Delete)
                .KeyBoardSpecialType(EnumProviderPressSpecialKeys.Backspace);

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_TestString_Modified, GuesErrorProvider.CompareTwoValuesTextBoxError);
            CleanUp();
        }

        //Click on menu item exit then click on 'Neukládat'
        public void CleanUp()
        {
            // Must run while the editor holds unsaved text, since the button click expects the
            // prompt that exit raises.
            FWHandler.MenuItem.Click("Soubor").Click("Ukončit");
            FWHandler.Button.Click("CommandButton_7", waitStandart);
        }

        /// <summary>
        /// Leaves the app on the exit prompt; the caller has to answer it.
        /// </summary>
        public void WriteTextAndClickQuit()
        {
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;
            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_TestString, GuesErrorProvider.CompareTwoValuesTextBoxError);
            FWHandler.MenuItem.Click("Soubor", waitSlow).Click("Ukončit", waitSlow);
        }
    }
}
