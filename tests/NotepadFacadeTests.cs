/*
 * Starts Notepad from PathProvider.PathToApp before each test and kills it afterwards, so every
 * test begins with a new untitled window and nothing to save.
 */
using System;
using FWHandler;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// App, menus and the text box through the facades, against Notepad started as the suite
    /// starts it.
    /// </summary>
    [TestFixture]
    public class NotepadFacadeTests
    {
        [SetUp]
        public void Start()
        {
            App.AppStart(PathProvider.PathToApp, 0);
        }

        [TearDown]
        public void Kill()
        {
            App.AppKill();
        }

        [Test]
        public void AppStartsAttachesAndCloses()
        {
            Assert.AreEqual("Bez názvu – Poznámkový blok", FWHandler.Window.GetWindowName());
            App.AppAttachNewWindow("notepad.exe", 1000);
            App.FindNewWindow(0);
            App.SetForeground();
            App.AppClose(1000);
            // Once AppClose has closed the window, both finding it and attaching to it are
            // expected to time out.
            Assert.Throws<TimeoutException>(() => App.FindNewWindow(0));
            Assert.Throws<TimeoutException>(() => App.AppAttachNewWindow("notepad", 0));
        }

        [Test]
        public void AppKillEndsAProgramThatAsksToSave()
        {
            FWHandler.TextBox.Find("15").Text = "unsaved";
            // With unsaved text, closing shows the save prompt, whose CommandButton_7 is
            // Neukládat. The prompt holds the program open until AppKill ends it.
            App.AppClose(0);
            Assert.IsTrue(FWHandler.Button.Exist("CommandButton_7", 1000));
            App.AppKill();
            Assert.Throws<TimeoutException>(() => App.FindNewWindow(0));
        }

        [Test]
        public void TextBoxTextIsSetAndReadBack()
        {
            FWHandler.TextBox.Find("15").Text = "Ahoj";
            FWHandler.TextBox.Find("15");
            Assert.AreEqual("Ahoj", FWHandler.TextBox.Text);
        }

        [Test]
        public void MenuItemsOpenTheirMenuAndRunTheirCommand()
        {
            // Stavový řádek can be found only while the Zobrazení menu is open. Invoke then shows
            // the status strip of that name.
            Assert.IsFalse(FWHandler.MenuItem.Exist("Stavový řádek"));
            FWHandler.MenuItem.Click("Zobrazení");
            Assert.IsTrue(FWHandler.MenuItem.IsVisible("Stavový řádek"));
            Menu.MenuItem.Invoke("Stavový řádek");
            Assert.IsTrue(FWHandler.Window.ElementExists("Stavový řádek"));
        }
    }
}
