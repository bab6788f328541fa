/*
 * Checks edit-menu commands against the editor text: undo, select all with delete, copy and paste,
 * cut and paste, go to line, and inserting the time and date. After InitUiTest, each test sets
 * known text in control "15" and runs commands through menu clicks. It then compares the editor
 * text with a ValueProvider string or with the current clock.
 */
using FWHandler;
using NUnit.Framework;
using System;

namespace UITests
{
    [TestFixture]
    internal class TS_004_ControlOperations : UITestFixture
    {
        //Write text, backstep then check if text is empty
        [Test]
        public void TC_004_001_WriteText_Settings_GoBack()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            // Undo after setting the whole text is expected to remove all of it, leaving "".
            FWHandler.MenuItem.Click("Úpravy").Click("Zpět");

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == "", GuesErrorProvider.CompareTwoValuesTextBoxError);
        }

        //Write text, select all then delete it and check if empty
        [Test]
        public void TC_004_002_WriteText_Settings_SelectAllAndDelete()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            FWHandler.MenuItem.Click("Úpravy").Click("Vybrat vše");
            FWHandler.MenuItem.Click("Úpravy").Click("Odstranit");

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == "", GuesErrorProvider.CompareTwoValuesTextBoxError);
        }

        //Write text, select all, copy, delete it, press paste and check if appeard text
        [Test]
        public void TC_004_003_WriteText_Settings_CopyPaste_Check()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            // Select all makes the copy and delete below act on the whole text.
            FWHandler.MenuItem.Click("Úpravy").Click("Vybrat vše");
            FWHandler.MenuItem.Click("Úpravy").Click("Kopírovat");
            FWHandler.MenuItem.Click("Úpravy").Click("Odstranit");

            // Pastes five times with Enter after each, so Notepad_CopyPasteTest must equal the
            // copied text repeated five times with a line break after each copy.
            for (int i = 0; i < 5; i++)
            {
                FWHandler.MenuItem.Click("Úpravy").Click("Vložit");
                FWHandler.Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
            }

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_CopyPasteTest, GuesErrorProvider.CompareTwoValuesTextBoxError);
        }

        //Write text, select all, cut, check if empty, paste, check if exist
        [Test]
        public void TC_004_004_WriteText_CutPaste_Check()
        {
            InitUiTest();
            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_TestString;

            FWHandler.MenuItem.Click("Úpravy").Click("Vybrat vše");
            FWHandler.MenuItem.Click("Úpravy").Click("Vyjmout");

            // Cut leaves the editor empty and keeps the text for the paste below, which must bring
            // it back unchanged.
            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == "", GuesErrorProvider.CompareTwoValuesTextBoxError);
            FWHandler.MenuItem.Click("Úpravy").Click("Vložit");
            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_TestString, GuesErrorProvider.CompareTwoValuesTextBoxError);
        }

        //Write, go to row number, then write something and check

        [Test]
        public void TC_004_005_Settings_FindRow_Check()
        {
            InitUiTest();

            FWHandler.TextBox.Find("15").Text = ValueProvider.Notepad_CopyPasteTest;

            FWHandler.MenuItem.Click("Úpravy").Click("Přejít...");

            // The line-number box is found by its label with a standard wait, giving the dialog
            // time to open after the menu click.
            FWHandler.TextBox.Find("Číslo řádku:", waitStandart).Text = "3";

            FWHandler.Button.Click("Přejít", waitStandart);
            FWHandler.Input.KeyBoardType('a');

            Assert.IsTrue(FWHandler.TextBox.Find("15").Text == ValueProvider.Notepad_CopyPasteTest_Modified, GuesErrorProvider.CompareTwoValuesTextBoxError);
        }

        [Test]
        public void TC_004_006_Settings_GenerateTime_Check()
        {
            InitUiTest();
            // Clears the editor so the inserted stamp is the only text.
            FWHandler.TextBox.Find("15").Text = "";
            FWHandler.MenuItem.Click("Úpravy").Click("Čas a datum");

            string value = FWHandler.TextBox.Find("15").Text;
            // Splitting at spaces expects the time in part 0 and the date in part 1; a stamp
            // without a space would throw on valueParts[1].
            string[] valueParts = value.Split(' ');
            string insertedDate = valueParts[1];
            // Takes the first part up to the colon as the hour, so "9:05" gives "9".
            string hours = valueParts[0].Split(':')[0];

            // In .NET, "/" in the format becomes the current culture's date separator, so this
            // matches the stamp only when the culture formats dates the same way.
            string date = DateTime.Now.Date.ToString("dd/MM/yyyy");
            // The hour runs from 0 to 23 with no leading zero, so 9 o'clock gives "9", matching
            // the hour taken from the stamp.
            string currentHour = DateTime.Now.Hour.ToString();
            
            Assert.That(date == insertedDate, GuesErrorProvider.CompareTwoValuesTextBoxError);
            Assert.That(currentHour == hours, GuesErrorProvider.CompareTwoValuesTextBoxError);
        }
    }
}
