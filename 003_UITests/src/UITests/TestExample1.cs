/*
 * NUnit fixture that drives the application's main menus through the UITestFixture helpers and, in
 * most tests, asserts what an item opened. Each test first passes its own method name, read by
 * reflection, to InitUiTest. It then acts on whichever window App is attached to, and reattaches
 * to DevToolsUI or restarts the app after a step closes or leaves it. State carries over between
 * tests: the Exit test closes the app, and the Settings test starts it again with appUrl.
 */
using NUnit.Framework;
using FWHandler;
using System;
using System.Diagnostics;
using System.Reflection;

namespace UITests
{
    [TestFixture]
    public class TestExample1 : UITestFixture
    {
        /// <summary>
        /// Runs the base set-up first, then reads the labelVersion element's text with wait 0 into
        /// ValueProvider, so the welcome-screen test compares the live label rather than the
        /// literal default.
        /// </summary>
        public override void PreCondition()
        {
                base.PreCondition();
                ValueProvider.WelcomeScreenLabelTest = Label.ElementName("labelVersion", 0);
        }

        [Test]
        public void TC_001_001_File_ShowWelcomeScreen()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            Label.Click("Add Project...", 0); // fix to see if the main program window is open
            // Invoke returns an item that can be invoked again, so chaining walks from the top
            // menu down to the submenu entry.
            MenuItem.Invoke("File", waitStandart).Invoke("Show Welcome Screen", waitStandart);
            // The label must exist, and its text must contain both the build info and the version
            // held in ValueProvider.
            Assert.True(Window.ElementExists("labelVersion", waitStandart), GuesErrorProvider.CorrectWindowError);
            Assert.That(ValueProvider.WelcomeScreenLabelTest, Does.Contain(ValueProvider.DevtoolsBuildInfo), GuesErrorProvider.CompareTwoValuesWindowNameError);
            Assert.That(ValueProvider.WelcomeScreenLabelTest, Does.Contain(ValueProvider.DevtoolsVersion), GuesErrorProvider.CompareTwoValuesWindowNameError);
        }

        [Test]
        public void TC_001_002_File_Exit()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("File", waitSlow).Invoke("Exit", waitSlow);
            // The flag records whether attaching threw. Assert.False(!caughtException) passes only
            // when it did: if the attach succeeds, the flag is false, !false is true, and the
            // assertion fails with AppExitError.
            bool caughtException = false;
            try
            {
                App.AppAttachNewWindow("DevToolsUI", waitSlow);
                caughtException = false;
            }
            catch (Exception)
            {
                caughtException = true;
            }
            Assert.False(!caughtException, GuesErrorProvider.AppExitError);
        }

        [Test]
        public void TC_001_003_Tools_Settings()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            // The Exit test left no app window, so this test launches the app again before using
            // its menus.
            App.AppStart(appUrl, 0);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Settings", waitStandart);
            Assert.True(Label.IsVisible("RTC Bridge", waitStandart), GuesErrorProvider.CorrectWindowError);
            // Leaves the welcome screen showing once the Settings check is done.
            MenuItem.Invoke("File", waitStandart).Invoke("Show Welcome Screen", waitStandart);

        }
        [Test]
        public void TC_001_004_Tools_SetRTCPassword()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Set RTC Password", waitStandart);
            Assert.True(Label.IsVisible("User:", waitStandart), GuesErrorProvider.CorrectWindowError);
            // Cancels the password dialog so that later tests work on the main window.
            Button.Invoke("buttonCancel", waitStandart);
        }
        [Test]
        public void TC_001_005_Tools_Verbosity()
        {
            // This test and the three Verbosity-level tests below assert nothing, so they fail
            // only if one of the menu calls throws.
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Verbosity", waitStandart);
        }
        [Test]
        public void TC_001_006_Tools_Verbosity_Normal()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Verbosity", waitStandart).Invoke("Normal", waitStandart);
        }
        [Test]
        public void TC_001_007_Tools_Verbosity_Diagnostic()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Verbosity", waitStandart).Invoke("Diagnostic", waitStandart);
        }
        [Test]
        public void TC_001_008_Tools_Verbosity_Detail()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Verbosity", waitStandart).Invoke("Detail", waitStandart);
        }
        [Test]
        public void TC_001_009_UninstallFDTExtenderFromVisualStudio()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            // Runs the uninstall script as a separate process, then attaches to the installer
            // window by process name and title.
            Process.Start(@"C:\_UITest\Tests\unninstalVSIX.cmd");
            App.AppAttachNewWindow("VSIXInstaller", "VSIX Installer", waitStandart);
            // Waits up to 120000 for the result header and closes the installer only when it reads
            // exactly "Uninstall Complete"; any other text skips the close and fails nothing.
            if (Label.ElementName("Results_Header_TextBlock", 120000) == "Uninstall Complete")
            {
                Button.Invoke("Close_Button", waitStandart);
            }
            // Reattaches to the main window and brings it to the front for the next test.
            App.AppAttachNewWindow("DevToolsUI", waitStandart);
            App.SetForeground();
        }
        [Test]
        public void TC_001_010_InstallFDTExtenderToVisualStudio()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Install FDT Extender to Visual Studio", waitStandart);
            App.AppAttachNewWindow("VSIXInstaller", waitStandart);
            // Clicks the checkbox only when it is unchecked, because an unconditional click would
            // clear a box that is already ticked.
            if (!CheckBox.IsChecked("Visual Studio Professional 2017", waitSlow))
            {
                CheckBox.Click("Visual Studio Professional 2017", 0);
            }
            Button.Invoke("SingleInstall:InstallButton", waitStandart);
            App.SetForeground();
            // Same pattern as the uninstall test, with a longer wait of 240000 for "Install
            // Complete".
            if (Label.ElementName("Results_Header_TextBlock", 240000) == "Install Complete")
            {
                Button.Invoke("Close_Button", waitStandart);
            }
            App.AppAttachNewWindow("DevToolsUI", waitStandart);
        }
        [Test]
        public void TC_001_011_Tools_TestIfVSIXInstalled()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Tools", waitStandart).Invoke("Install FDT Extender to Visual Studio", waitStandart);
            App.AppAttachNewWindow("VSIXInstaller", "VSIX Installer", waitSlow);
            Assert.True(Label.IsVisible("This extension is already installed to all applicable products.", waitStandart),GuesErrorProvider.CorrectWindowError);
            // Invokes the button identified as "2" to leave the installer's already-installed
            // notice.
            Button.Invoke("2",waitStandart);
        }

        [Test]
        public void TC_001_012_Tools_TestIfLogPressent()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            // Checks with wait 0, and the test fails when the Explore Log Folder item is present.
            if (MenuItem.Exist("Explore Log Folder", 0))
            {
                Assert.Fail(GuesErrorProvider.MenuItemShouldNotBePresentError);
            }
        }

        [Test]
        public void TC_001_013_Help_SupportRequest()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            // Reattaches to DevToolsUI first, because the previous test ended on the installer
            // window.
            App.AppAttachNewWindow("DevToolsUI", waitStandart);
            MenuItem.Invoke("Help", 0).Invoke("Support Request", waitStandart);
            Assert.True(Label.IsVisible("Subject", waitStandart), GuesErrorProvider.CorrectWindowError);
            Button.Invoke("Close", waitStandart);       
        }
        [Test]
        public void TC_001_014_Help_QuickStartGuide()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Invoke("Help", waitStandart).Invoke("Quick Start Guide", waitStandart);
            App.AppAttachNewWindow("FoxitReader", waitStandart);
            // Attaches to the reader process that the menu item opened and requires its title to
            // equal the ValueProvider text exactly.
            Assert.That(Window.GetWindowName(waitStandart), Is.EqualTo(ValueProvider.QuickStartGuidePDFName), GuesErrorProvider.CorrectNewWindowError);
            // Closes the reader, and the next Help test reattaches to DevToolsUI before using the
            // menu.
            App.AppClose(0);
        }
        [Test]
        public void TC_001_015_Help_UserManual()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            App.AppAttachNewWindow("DevToolsUI", waitStandart);
            MenuItem.Invoke("Help", waitStandart).Invoke("User Manual", waitStandart);
            App.AppAttachNewWindow("FoxitReader", waitStandart);
            Assert.That(Window.GetWindowName(waitStandart), Is.EqualTo(ValueProvider.UserManualPDFName), GuesErrorProvider.CorrectNewWindowError);
            App.AppClose(0);
        }
        [Test]
        public void TC_001_016_Help_iCatDeveloperManual()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            App.AppAttachNewWindow("DevToolsUI", waitStandart);
            MenuItem.Invoke("Help", waitStandart).Invoke("iCat Developer Manual", waitStandart);
            App.AppAttachNewWindow("FoxitReader", waitStandart);
            Assert.That(Window.GetWindowName(waitStandart), Is.EqualTo(ValueProvider.iCatDeveloperManualPDFName), GuesErrorProvider.CorrectNewWindowError);
            App.AppClose(0);
        }
        [OneTimeTearDown]
        public override void PostCondition_Final()
        {
            // Reattaches to DevToolsUI with wait 0, so the base teardown acts on the main window
            // rather than whichever window the last test attached to.
            App.AppAttachNewWindow("DevToolsUI", 0);
            base.PostCondition_Final();
        }
    }
}
