/*
 * Drives the application's menus to check three flows: starting a new document, opening a file,
 * and exiting with a save. Each test calls InitUiTest first, then works on controls found by
 * identifier or caption, and asserts on the text read back from editor control "15". The exit test
 * also reads the saved file from disk.
 */
using FWHandler;
using NUnit.Framework;
using System;

namespace UITests
{
    [TestFixture]
    internal class TC_001_MenuItems : UITestFixture
    {
        //New, open
        [Test]
        public void TC_001_001_ClickOnMenuItemFileAndNewFile_CheckIfNewOpen()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            // With unsaved text in the editor, "Nový" raises a prompt, and "CommandButton_7"
            // answers it; the assertion below expects the editor to be empty afterwards.
            FWHandler.MenuItem.Click("Soubor").Click("Nový");
            FWHandler.Button.Click("CommandButton_7", waitStandart);

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == "", GuesErrorProvider.CompareTwoValuesTextBoxError);
            
            // Repeats the new-document step and clears the editor so the test ends with no text
            // left.
            FWHandler.MenuItem.Click("Soubor").Click("Nový");
            FWHandler.TextBox.Find("15").Text = "";
        }

        //Open, type file, open it
        [Test]
        public void TC_001_002_ClickOnMenuItemOpenAndPickFile_CheckIfOpenCorrectly()
        {
            InitUiTest();
            FWHandler.MenuItem.Click("Soubor").Click("Otevřít...");

            FWHandler.TextBox.Find("1148").Text = PathProvider.Notepad_PathToApp;

            // Selects entry 0 of combo "1136" and then overwrites its text with
            // Notepad_DocumentType before confirming.
            FWHandler.ComboBox.Select("1136", 0);

            FWHandler.TextBox.Find("1136").Text = ValueProvider.Notepad_DocumentType;

            // Enter confirms the dialog; the assertion passes only if the file opened contains
            // exactly Notepad_TestString.
            FWHandler.Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_TestString, GuesErrorProvider.CompareTwoValuesTextBoxError);
        } 

        //Edit, exit then save
        [Test]
        public void TC_001_003_InsertTextThenClickOnMenuItemExitAndSave_CheckIfExitedAndSaved()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            FWHandler.MenuItem.Click("Soubor", waitSlow).Click("Ukončit", waitSlow);
            FWHandler.Button.Click("CommandButton_6", waitStandart);

            FWHandler.TextBox.Find("1001").Text = PathProvider.Notepad_TestFile;
            FWHandler.Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);

            bool IsClosed = false;
            string fileContentAfterSave;

            // Attaching to a new notepad.exe window is expected to throw once the app has exited,
            // so a thrown exception sets IsClosed; a successful attach leaves it false.
            try
            {
                FWHandler.App.AppAttachNewWindow("notepad.exe", waitSlow);
                IsClosed = false;
            }
            catch (Exception) { IsClosed = true; }
            // A missing file reads as "", so the content assertion fails instead of throwing.
            fileContentAfterSave = System.IO.File.Exists(PathProvider.Notepad_TestFile) ? System.IO.File.ReadAllText(PathProvider.Notepad_TestFile) : "";
            Assert.IsTrue(IsClosed, GuesErrorProvider.AppExitError);
            Assert.IsTrue(fileContentAfterSave == ValueProvider.Notepad_TestString, GuesErrorProvider.CompareTwoValuesFileError);
        }
    }
}
