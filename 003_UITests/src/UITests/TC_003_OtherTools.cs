/*
 * Checks Help and View menu actions: the about window, the status bar toggle, the license text and
 * the feedback command. Only the first two methods carry [Test], so NUnit runs those two, and the
 * other two run only when called. Each one starts with InitUiTest and closes any window it opens.
 */
using FWHandler;
using NUnit.Framework;

namespace UITests
{
    [TestFixture]
    internal class TC_003_OtherTools : UITestFixture
    {
        [Test]
        public void TC_003_001_HelpAboutProgram_CheckIfWindowOpens()
        {
            InitUiTest();
            FWHandler.MenuItem.Click("Nápověda").Click("O programu Poznámkový blok");

            Assert.IsTrue(FWHandler.Window.ElementExists("O produktu Poznámkový blok"), GuesErrorProvider.ElementExistError);

            // Dismisses the about window so it is not left open.
            FWHandler.Button.Click("OK");
        }

        [Test]
        public void TC_003_002_Show_StatusBar_CheckIfExists()
        {
            InitUiTest();

            FWHandler.MenuItem.Click("Zobrazení").Click("Stavový řádek");

            // Passes only if the status bar was hidden before this click, because the menu item
            // toggles it; the second click hides it again for the next run.
            Assert.IsTrue(FWHandler.Window.ElementExists("Stavový řádek"), GuesErrorProvider.ElementExistError);
            FWHandler.MenuItem.Click("Zobrazení").Click("Stavový řádek");
        }

        /// <summary>
        /// Has no [Test] attribute, so NUnit does not run it on its own.
        /// </summary>
        public void TC_003_002_HelpAboutProgramLegalRules_CheckIfWindowOpens()
        {
            InitUiTest();

            FWHandler.MenuItem.Click("Nápověda").Click("O programu Poznámkový blok");
            Assert.IsTrue(FWHandler.Window.ElementExists("O produktu Poznámkový blok"), GuesErrorProvider.ElementExistError);
            Assert.IsTrue(FWHandler.Window.ElementExists("Licenčními podmínkami pro software společnosti Microsoft"), GuesErrorProvider.ElementExistError);

            // Clicks "OK" twice through the chained return value.
            FWHandler.Button.Click("OK").Click("OK");
        }

        public void TC_003_003_HelpFeedBack_CloseApp()
        {
            InitUiTest();

            FWHandler.MenuItem.Click("Nápověda").Click("Poslat zpětnou vazbu");
            // Attaches to the "RuntimeBroker.exe" process, which is expected after the feedback
            // command, and then closes the attached app.
            FWHandler.App.AppAttachNewWindow("RuntimeBroker.exe");
            FWHandler.App.AppClose();
        }
    }
}
