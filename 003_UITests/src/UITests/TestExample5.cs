/*
 * These NUnit UI tests drive a "Build" window by choosing a build configuration and options,
 * checking the summary in "labelBody" against an expected value, pressing "buttonPlay", and then
 * reading the newest log under C:\Logs. The log check tries the first line of that file first.
 * Only if that line lacks an expected string does it assert on the second "Execute: " line, so a
 * test passes when either line holds every expected string. All tests share one running window:
 * each clicks its controls at the start and clicks them again at the end to return them. If a test
 * fails, PostCondition kills the app and reruns PreCondition.
 */
using System;
using System.Collections.Generic;
using FWHandler;
using NUnit.Framework;
using static FWHandler.ValueProvider;

namespace UITests
{
    /// <summary>
    /// The fixture's tests share the Build window's state, so each test must leave the controls as
    /// it found them. The base class UITestFixture supplies helpers such as InitUiTest,
    /// CloseDebugIfOpen, WaitUntilFinish and waitStandart.
    /// </summary>
    public class TestExample5 : UITestFixture
    {
        [OneTimeSetUp] // preconditions
        public override void PreCondition()
        {
            // Set at process level before base.PreCondition, so the base setup and any process
            // started after this line see the site name.
            Environment.SetEnvironmentVariable("FDT_SITENAME", "Sylenia-test");
            base.PreCondition();
            // The shared setup runs after the base setup, and the clicks below run after both, so
            // the window they use must already exist.
            TS_008_015_CommonPrecondition();
            Window.Find("Build", waitStandart).Button.Click("labelHeading", waitStandart);
            // Wait 0 is passed here as in most clicks in the tests, while the window lookup itself
            // uses waitStandart.
            CheckBox.Click("Debug64", 0);
            // Clears any job left in the window, so the first test starts from an empty job list.
            Button.Click("buttonRemoveJob", waitStandart);
        }

        /// <summary>
        /// Number of Down presses TC_009_005 uses to reach the Scope entry it toggles. The same
        /// count of Up presses brings the highlight back, so both loops must keep using this one
        /// constant.
        /// </summary>
        const int NUMBEROFARROWDOWN = 4;

        [Test]
        public void TC_009_001_Debug64_GetComponentLabelsFromRTC()
        {
            // Records whether the first log line lacks an expected string. It does not fail the
            // test by itself, but it switches to the second check on the "Execute: " lines.
            bool issueFlag = false;
            InitUiTest("TC_009_001_Debug64_GetComponentLabelsFromRTC");
            // Closes any Debug view before the configuration is picked, so the clicks below reach
            // the Build window.
            CloseDebugIfOpen();
            // Selects the Debug64 configuration. The same click at the end of the test deselects
            // it again.
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            CheckBox.Click("Get component labels from RTC", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            // The summary label is checked before the build starts, so a wrong option set fails
            // the test without running a build.
            Assert.That(verifyName, Is.EqualTo(BuildOption1), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            // The order matters. The first wait is for the status bar to show that the action
            // started, and the next is for LongOperationForm to finish, so the log file read below
            // belongs to this run and is complete.
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            // OpenLastCreatedFile selects the newest file in C:\Logs, and only its first line is
            // read. The StringBuilder is used just for its ToString in the checks below.
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_UseRTC))
            {
                issueFlag = true;
            }
            // Fallback: ReadSpecificText collects the lines that contain "Execute: ", and index 1
            // is the second such line. Each expected string must then appear in that one line, so
            // the test passes if either line holds every expected string.
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_UseRTC), GuesErrorProvider.StringNotContainsError);
            }
            // Undo in reverse roles: deselect Debug64 and toggle the checkbox back, so the next
            // test sees the original state.
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            CheckBox.Click("Get component labels from RTC", 0);
        }

        [Test]
        public void TC_009_002_Debug64_GenerateVersionHeaders()
        {
            // Same flow as TC_009_001, with "Generate version headers" as the toggled option and
            // BuildOption2 as the expected summary.
            bool issueFlag = false;
            InitUiTest("TC_009_002_Debug64_GenerateVersionHeaders");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            CheckBox.Click("Generate version headers", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption2), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            // Both strings are checked separately, so a missing configuration or a missing option
            // each sets the flag on its own.
            if (!logFile.ToString().Contains(Build_GenerateVersionHeaders))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_GenerateVersionHeaders), GuesErrorProvider.StringNotContainsError);
            }

            // Here the checkbox is toggled back before Debug64 is deselected, and both clicks wait
            // with waitStandart instead of 0.
            CheckBox.Click("Generate version headers", waitStandart);
            Window.Find("Build", waitStandart).Button.Click("Debug64", waitStandart);
        }

        [Test]
        public void TC_009_003_Debug64_CleanProjectBinaries()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_003_Debug64_CleanProjectBinaries");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            CheckBox.Click("Clean project binaries", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            // BuildOption3 is the summary expected with only Debug64 and "Clean project binaries"
            // selected.
            Assert.That(verifyName, Is.EqualTo(BuildOption3), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            // This test reverses the order of the other tests. The second "Execute: " line is
            // checked first, and the first log line is the fallback, also when there is no
            // second such line.
            var logFile = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
            // The Count check comes first in the || expression, so the list is never indexed when
            // it has fewer than two matches. Example: with one "Execute: " line, Count is 1, the
            // flag is set and the first-line fallback decides.
            if (logFile.Count < 2 || !logFile[1].Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (logFile.Count < 2 || !logFile[1].Contains(Build_CleanProjectBinaries))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                // Fallback for this test: both strings must appear in the first log line.
                var getLogText = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
                Assert.IsTrue(getLogText.ToString().Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText.ToString().Contains(Build_CleanProjectBinaries), GuesErrorProvider.StringNotContainsError);
            }
            // Toggles the option off before deselecting Debug64, which is the same order as
            // TC_009_002.
            CheckBox.Click("Clean project binaries", 0);
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
        }

        [Test]
        public void TC_009_004_Debug64_Scope_AllSourceComponents()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_004_Debug64_Scope_AllSourceComponents");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // Opens the Scope drop-down, so the keys sent next go to its list.
            ComboBox.Click("Scope", 0);
            // One Down then Enter moves the Scope selection a single step. The Up at the end of
            // the test returns it.
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowDown).KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            // The expected summary after one Scope step is BuildOption4.
            Assert.That(verifyName, Is.EqualTo(BuildOption4), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            // Only the configuration is checked in the log. No option string is looked for in this
            // test.
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
            }
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // The drop-down is reopened after Debug64 is deselected, so the key presses below act
            // on Scope again.
            ComboBox.Click("Scope", 0);
            // This undoes the single Down above, so Scope is back at its starting entry for later
            // tests.
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowUp).KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
        }

        [Test]
        public void TC_009_005_Debug64_Scope_SelectedComponents()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_005_Debug64_Scope_SelectedComponents");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            ComboBox.Click("Scope", 0);
            // Moves the highlight down NUMBEROFARROWDOWN entries. Example: with 4, the fifth list
            // entry, counting from the one first highlighted, is highlighted.
            for (int i = 0; i < NUMBEROFARROWDOWN; i++)
            {
                Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowDown);          
            }
            // Space toggles the highlighted entry, and Enter then closes the list.
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Space).KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption4), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            // The second "Execute: " line is checked first here, as in TC_009_003.
            List<string> Scopeoption = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
            if (Scopeoption.Count < 2 || !Scopeoption[1].Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            // When the flag is set, the fallback below checks only BuildConfiguration2 in the
            // first log line, so that string alone decides the result.
            if (Scopeoption.Count < 2 || !Scopeoption[1].Contains(Build_CleanProjectBinaries))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                var getLogText = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
                Assert.IsTrue(getLogText.ToString().Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
            }
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            ComboBox.Click("Scope", 0);
            // Space toggles the entry back, then Up is pressed as often as Down was, before Enter.
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Space);
            // The loop runs the same number of times as the Down loop, so the highlight returns to
            // where the list opened.
            for (int i = 0; i < NUMBEROFARROWDOWN; i++)
            {
                Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowUp);
            }
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
        }

        [Test]
        public void TC_009_006_Debug64_RebuildModules()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_006_Debug64_RebuildModules");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // Same flow as TC_009_001, with "Rebuild modules" as the option and BuildOption5 as
            // the expected summary.
            CheckBox.Click("Rebuild modules", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption5), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            // The constant name Build_RebuildModules is matched as a substring anywhere in the
            // first line.
            if (!logFile.ToString().Contains(Build_RebuildModules))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_RebuildModules), GuesErrorProvider.StringNotContainsError);
            }
            // Toggles the option off, then deselects Debug64.
            CheckBox.Click("Rebuild modules", 0);
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
        }

        [Test]
        public void TC_009_007_Debug64_BuildModulesInParallel()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_007_Debug64_BuildModulesInParallel");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // Same flow as TC_009_001, with "Build modules in parallel" as the option and
            // BuildOption6 as the expected summary.
            CheckBox.Click("Build modules in parallel", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption6), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            // Uses the constant Build_BuildModulresInParalel as named in ValueProvider. That name
            // must match the field there for the code to compile.
            if (!logFile.ToString().Contains(Build_BuildModulresInParalel))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_BuildModulresInParalel), GuesErrorProvider.StringNotContainsError);
            }
            // The order of the undo matches TC_009_006: the checkbox first, then Debug64.
            CheckBox.Click("Build modules in parallel", 0);
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
        }

        [Test]
        public void TC_009_008_Debug64_SkipPDBSynn()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_008_Debug64_SkipPDBSynn");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // Same flow as TC_009_001, with "Skip PDB files synchronization" as the option and
            // BuildOption7 as the expected summary.
            CheckBox.Click("Skip PDB files synchronization", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption7), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_SkipPDBFilesSynn))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                // The second "Execute: " line is read from a fresh call to OpenLastCreatedFile. If
                // a newer file appeared in C:\Logs after the first read, this call reads that
                // file.
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_SkipPDBFilesSynn), GuesErrorProvider.StringNotContainsError);
            }
            CheckBox.Click("Skip PDB files synchronization", 0);
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
        }

        [Test]
        public void TC_009_009_Debug64_SkipPackagenSynn()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_009_Debug64_SkipPackagenSynn");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // Same flow as TC_009_001, with "Skip packages synchronization" as the option and
            // BuildOption8 as the expected summary.
            CheckBox.Click("Skip packages synchronization", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption8), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_SkipPackagenSynn))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_SkipPackagenSynn), GuesErrorProvider.StringNotContainsError);
            }
            // Toggles the option off, then deselects Debug64.
            CheckBox.Click("Skip packages synchronization", 0);
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
        }
        [Test]
        public void TC_009_010_Debug64_SelectAll()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_010_Debug64_SelectAll");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // Turns on all seven checkboxes that the single-option tests use one at a time.
            // BuildOption9 is the summary expected for all seven together.
            CheckBox.Click("Get component labels from RTC", 0);
            CheckBox.Click("Generate version headers", 0);
            CheckBox.Click("Clean project binaries", 0);
            CheckBox.Click("Rebuild modules", 0);
            CheckBox.Click("Build modules in parallel", 0);
            CheckBox.Click("Skip PDB files synchronization", 0);
            CheckBox.Click("Skip packages synchronization", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption9), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            // Each of the eight checks sets the same flag, so one missing string in the first line
            // is enough to switch to the second "Execute: " line.
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_UseRTC))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_GenerateVersionHeaders))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_CleanProjectBinaries))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_RebuildModules))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_BuildModulresInParalel))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_SkipPDBFilesSynn))
            {
                issueFlag = true;
            }
            if (!logFile.ToString().Contains(Build_SkipPackagenSynn))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                // In the fallback all eight strings must be found in that one line. The first
                // failing assert stops the test, so the remaining clicks are skipped and
                // PostCondition restores the state.
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_UseRTC), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_GenerateVersionHeaders), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_CleanProjectBinaries), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_RebuildModules), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_BuildModulresInParalel), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_SkipPDBFilesSynn), GuesErrorProvider.StringNotContainsError);
                Assert.IsTrue(getLogText[1].Contains(Build_SkipPackagenSynn), GuesErrorProvider.StringNotContainsError);
            }
            // Deselects Debug64 first, then toggles the same seven checkboxes in the same order to
            // turn them off again.
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            CheckBox.Click("Get component labels from RTC", 0);
            CheckBox.Click("Generate version headers", 0);
            CheckBox.Click("Clean project binaries", 0);
            CheckBox.Click("Rebuild modules", 0);
            CheckBox.Click("Build modules in parallel", 0);
            CheckBox.Click("Skip PDB files synchronization", 0);
            CheckBox.Click("Skip packages synchronization", 0);
        }
        [Test]
        public void TC_009_011_WithoutAnyConfigurationOption()
        {
            // No configuration is picked and CloseDebugIfOpen is not called. This test needs every
            // other test to have deselected its configuration, so pressing play raises the
            // missing-configuration message.
            InitUiTest("TC_009_011_WithoutAnyConfigurationOption");
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            // Label.Exist waits up to waitStandart for a label with exactly this text. Only the
            // message is checked, and no log is read because no build runs.
            Assert.True(Label.Exist("Missing configuration setting. Please select one of the following configuration: Debug, Debug64, Release or Release64.", waitStandart), GuesErrorProvider.CompareTwoValuesLabelError);
            // Clicks the button named "2" after the message has been checked.
            Button.Click("2", 0);
        }

        [Test]
        public void TC_009_012_Debug64()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_012_Debug64");
            CloseDebugIfOpen();
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
            // No option is toggled, so this summary is compared with the same BuildOption4 value
            // used in TC_009_004 and TC_009_005.
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption4), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration2))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration2), GuesErrorProvider.StringNotContainsError);
            }
            Window.Find("Build", waitStandart).Button.Click("Debug64", 0);
        }

        [Test]
        public void TC_009_013_Debug()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_013_Debug");
            CloseDebugIfOpen();
            // The Debug configuration pairs BuildOption10 as the summary with BuildConfiguration4
            // in the log.
            Window.Find("Build", waitStandart).Button.Click("Debug", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption10), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration4))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration4), GuesErrorProvider.StringNotContainsError);
            }
            // The same button is clicked again to deselect Debug, so TC_009_011 still finds no
            // configuration selected.
            Window.Find("Build", waitStandart).Button.Click("Debug", 0);
        }

        [Test]
        public void TC_009_014_Release()
        {
            bool issueFlag = false; 
            InitUiTest("TC_009_014_Release");
            CloseDebugIfOpen();
            // The Release configuration pairs BuildOption11 as the summary with
            // BuildConfiguration5 in the log.
            Window.Find("Build", waitStandart).Button.Click("Release", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption11), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration5))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration5), GuesErrorProvider.StringNotContainsError);
            }
            Window.Find("Build", waitStandart).Button.Click("Release", 0);
        }

        [Test]
        public void TC_009_015_Release64()
        {
            bool issueFlag = false;
            InitUiTest("TC_009_015_Release64");
            CloseDebugIfOpen();
            // The Release64 configuration pairs BuildOption12 as the summary with
            // BuildConfiguration6 in the log.
            Window.Find("Build", waitStandart).Button.Click("Release64", 0);
            string verifyName = Window.Find("Build", waitStandart).Label.ElementName("labelBody", waitStandart);
            Assert.That(verifyName, Is.EqualTo(BuildOption12), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Build", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar", "Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            var logFile = new System.Text.StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            if (!logFile.ToString().Contains(BuildConfiguration6))
            {
                issueFlag = true;
            }
            if (issueFlag)
            {
                List<string> getLogText = FileHandler.ReadSpecificText(FileHandler.OpenLastCreatedFile("C:\\Logs"), "Execute: ");
                Assert.IsTrue(getLogText[1].Contains(BuildConfiguration6), GuesErrorProvider.StringNotContainsError);
            }
            Window.Find("Build", waitStandart).Button.Click("Release64", 0);
        }

        /// <summary>
        /// Clears the job after a test, then runs the base teardown. When the current test has
        /// failed, it restarts the app and the setup.
        /// </summary>
        public override void PostCondition()
        {
            // Any exception from the click is caught and dropped, so base.PostCondition below
            // still runs even when the button is not there.
            try
            {
                Button.Click("buttonRemoveJob", waitStandart);
            }
            catch { }
            base.PostCondition();
            // A failed test can stop before its closing clicks run, which leaves options or a
            // configuration selected. Killing the app and rerunning PreCondition gives the next
            // test the starting state that it needs.
            if (TestContext.CurrentContext.Result.Outcome.Status == NUnit.Framework.Interfaces.TestStatus.Failed)
            {
                App.AppKill();
                PreCondition();
            }
        }
    }
}
