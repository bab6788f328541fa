  /*
   * Automated UI tests for a "Synchronize" dialog. Each test sets one combination of build source,
   * build configuration and sync options, then checks the summary text in labelBody against an
   * expected ValueProvider string. It then presses Play, waits for the run to finish, and checks
   * that the first line of the newest file in C:\Logs contains the expected option fragments. The
   * tests share one application session. Each test clicks its check boxes again at the end, so the
   * next test starts from the dialog state that PreCondition leaves. The per-test teardown
   * rebuilds that state only when a test fails.
   */
  using System;
using System.Text;
using NUnit.Framework;
using FWHandler;

namespace UITests
{
    /// <summary>
    /// NUnit fixture whose tests all depend on one session opened in PreCondition. Test order is
    /// not enforced in the shown code, so every test has to restore the boxes it touched; otherwise
    /// a later test's labelBody and log assertions see leftover options.
    /// </summary>
    [TestFixture]
    public class TestExample4 : UITestFixture
    {
        /// <summary>
        /// Runs once for the whole fixture, and again from PostCondition after any failed test. It
        /// must leave the dialog in the baseline state every test assumes. TC_008_020 expects that
        /// in this state no build configuration is selected.
        /// </summary>
        [OneTimeSetUp]
        public override void PreCondition()
        {
            // Sets a process-level environment variable before the base setup runs, so anything
            // the base setup starts or reads afterwards sees this site name. Child processes
            // started later inherit it. The variable stays set for the rest of the run.
            Environment.SetEnvironmentVariable("FDT_SITENAME", "Sylenia-test");
            base.PreCondition();
            // Runs after base.PreCondition, so the shared TS_008_015 steps act on the session the
            // base has set up. The dialog adjustments below then run on the result.
            TS_008_015_CommonPrecondition();

            // The first lookup of the Synchronize window passes waitStandart, while the calls
            // after it pass 0. Only this first step is given the longer argument, so the window
            // must already be present by the time the later calls run.
            Window.Find("Synchronize", waitStandart).Button.Click("labelHeading", waitStandart);
            // Clicks both sync boxes once to set the baseline that the tests build on. Tests
            // TC_008_012 and TC_008_013 click "Synchronize binaries" or "Synchronize
            // intermediates" again and expect the log to contain the matching option, which only
            // works from this baseline.
            CheckBox.Click("Synchronize binaries", 0)
                    .Click("Synchronize intermediates", 0);

            // Clicks checkBoxDebug64 as part of the baseline. Tests that want Debug64 click it
            // again, either by this name or by "Debug64", and click it once more at their end.
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0);

            // Also clicked at the start of every PostCondition. Setup and teardown both go through
            // it, so each test starts after the same job-removal step.
            Button.Click("buttonRemoveJob", waitStandart);
        }

        #region Test cases

        /// <summary>
        /// Clean project binaries plus Debug64. The logged command must contain both the
        /// clean-binaries fragment and the default BuildConfiguration fragment. The same two boxes
        /// are clicked again at the end to return to the baseline.
        /// </summary>
        [Test]
        public void TC_008_001_CleanProjectBinariesAndPlay_CheckLoggerCommand()
        {
            // The string equals the method name. Keep the two in step when renaming a test.
            InitUiTest("TC_008_001_CleanProjectBinariesAndPlay_CheckLoggerCommand");
            // Called before any box is touched so the Synchronize dialog is the one being driven.
            // TC_008_020 is the only test that skips it.
            CloseDebugIfOpen();
            CheckBox.Click("Clean project binaries", 0)
                    .Click("checkBoxDebug64", 0);
            // Reads the summary text the dialog builds from the current selections. Comparing it
            // before Play checks that the UI reflects the clicks; the later log check confirms
            // that the run used them.
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption1), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            // Two-stage wait: first for the status bar to report the action as started, then for
            // LongOperationForm to finish. Reading the log before both complete could pick up an
            // older file or an incomplete first line.
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            // Takes the newest file in C:\Logs and keeps only its first line. The check therefore
            // assumes that nothing else has written a newer file there since Play. The
            // StringBuilder is only turned back into a string for each Contains check.
            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            // Contains is an ordinal substring check. The fragments may appear in any order and
            // anywhere on the first line, but the case must match exactly.
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.CleanBinariesInLog), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);

            // Restores the two boxes clicked above. If an assertion fails first, this line is
            // skipped, and PostCondition then restarts the app and reruns PreCondition.
            CheckBox.Click("Clean project binaries", 0)
                    .Click("checkBoxDebug64", 0);
        }

        /// <summary>
        /// Selects the configuration through the box labelled "Debug64" rather than by its control
        /// name checkBoxDebug64. It expects SynchronizeOption2 and the default BuildConfiguration
        /// fragment in the log.
        /// </summary>
        [Test]
        public void TC_008_002_LastBuildResultAndPlay_CheckLoggerCommand()
        {
            InitUiTest("TC_008_002_LastBuildResultAndPlay_CheckLoggerCommand");
            CloseDebugIfOpen();
            // This and the restore click at the end must target the same box. Mixing "Debug64" and
            // "checkBoxDebug64" between the two would leave the state changed for the next test.
            Window.Find("Synchronize", 0).CheckBox.Click("Debug64", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption2), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");
            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("Debug64", 0);
        }

        /// <summary>
        /// Switches the build source to result-by-label, picks an entry from the label combo, and
        /// then runs with Debug64. The summary must still match SynchronizeOption2, the same text
        /// as with the default source.
        /// </summary>
        [Test]
        public void TC_008_003_BuildResultByLabel_CheckLoggerCommand()
        {
            InitUiTest("TC_008_003_BuildResultByLabel_CheckLoggerCommand");
            CloseDebugIfOpen();

            // Changing the source starts a long operation. Waiting for LongOperationForm before
            // touching the combo keeps the clicks from landing while the form is busy.
            RadioButton.Click("radioResultByLabel", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            // Selects an entry in comboBoxResultByLabel; the test does not depend on which label
            // is chosen. The radio button is not set back at the end.
            ComboBox.Select("comboBoxResultByLabel", 0, 0);
            Window.Find("Synchronize", 0).CheckBox.Click("Debug64", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption2), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("Debug64", 0);
        }

        /// <summary>
        /// Same steps and assertions as TC_008_002 without changing the source radio button. The
        /// outcome therefore depends on which source the earlier state left selected.
        /// </summary>
        [Test]
        public void TC_008_004_LocalProjectConfiguration_Debug64_CheckLoggerCommand()
        {
            InitUiTest("TC_008_004_LocalProjectConfiguration_Debug64_CheckLoggerCommand");
            CloseDebugIfOpen();
            Window.Find("Synchronize", 0).CheckBox.Click("Debug64", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption2), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("Debug64", 0);
        }

        /// <summary>
        /// Local-project source with Debug. The expected summary is SynchronizeOption3 and the
        /// expected log fragment is BuildConfiguration_Debug; TC_008_008 expects the same pair for
        /// the current-project source.
        /// </summary>
        [Test]
        public void TC_008_005_LocalProjectConfiguration_Debug_CheckLoggerCommand()
        {
            InitUiTest("TC_008_005_LocalProjectConfiguration_Debug_CheckLoggerCommand");
            CloseDebugIfOpen();

            // Switches the source to create-local-project and waits for the resulting long
            // operation before choosing a configuration box.
            RadioButton.Click("radioCreateLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption3), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration_Debug), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug", 0);
        }

        /// <summary>
        /// Local-project source with Release: SynchronizeOption4 in the summary and
        /// BuildConfiguration_Release in the log, as in TC_008_010.
        /// </summary>
        [Test]
        public void TC_008_006_LocalProjectConfiguration_Release_CheckLoggerCommand()
        {
            InitUiTest("TC_008_006_LocalProjectConfiguration_Release_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioCreateLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption4), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration_Release), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease", 0);
        }

        /// <summary>
        /// Local-project source with Release64: SynchronizeOption5 and
        /// BuildConfiguration_Release64, as in TC_008_011.
        /// </summary>
        [Test]
        public void TC_008_007_LocalProjectConfiguration_Release64_CheckLoggerCommand()
        {
            InitUiTest("TC_008_007_LocalProjectConfiguration_Release64_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioCreateLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease64", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption5), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration_Release64), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease64", 0);
        }

        /// <summary>
        /// Current-project source with Debug; the expected pair is SynchronizeOption3 and
        /// BuildConfiguration_Debug. Only checkBoxDebug is clicked again at the end, so the
        /// selected source radio button carries over.
        /// </summary>
        [Test]
        public void TC_008_008_CurrentProjectConfiguration_Debug_CheckLoggerCommand()
        {
            InitUiTest("TC_008_008_CurrentProjectConfiguration_Debug_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioCurrentLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption3), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration_Debug), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug", 0);
        }

        /// <summary>
        /// Current-project source with Debug64. It expects SynchronizeOption2 and the default
        /// BuildConfiguration fragment, the same pair as Debug64 with the other sources.
        /// </summary>
        [Test]
        public void TC_008_009_CurrentProjectConfiguration_Debug64_CheckLoggerCommand()
        {
            InitUiTest("TC_008_009_CurrentProjectConfiguration_Debug64_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioCurrentLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption2), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0);
        }

        /// <summary>
        /// Current-project source with Release, expecting SynchronizeOption4 and
        /// BuildConfiguration_Release.
        /// </summary>
        [Test]
        public void TC_008_010_CurrentProjectConfiguration_Release_CheckLoggerCommand()
        {
            InitUiTest("TC_008_010_CurrentProjectConfiguration_Release_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioCurrentLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption4), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration_Release), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease", 0);
        }

        /// <summary>
        /// Current-project source with Release64, expecting SynchronizeOption5 and
        /// BuildConfiguration_Release64.
        /// </summary>
        [Test]
        public void TC_008_011_CurrentProjectConfiguration_Release64_CheckLoggerCommand()
        {
            InitUiTest("TC_008_011_CurrentProjectConfiguration_Release64_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioCurrentLocalProject", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease64", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption5), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration_Release64), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxRelease64", 0);
        }

        /// <summary>
        /// Last-build-result source with Debug64 and "Synchronize binaries". This click is the
        /// second one after the setup click, and the log must then contain the Synchronize_binaries
        /// fragment alongside the configuration.
        /// </summary>
        [Test]
        public void TC_008_012_LastBuildResult_Debug64_SynchronizeBinaries_CheckLoggerCommand()
        {
            InitUiTest("TC_008_012_LastBuildResult_Debug64_SynchronizeBinaries_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            // Click returns the check-box helper, so clicks can be chained; each Click in the
            // chain still acts on its own box.
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Synchronize binaries", 0);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption6), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_binaries), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Synchronize binaries", 0);
        }

        /// <summary>
        /// Like TC_008_012 but for intermediates. That box is only reached after scrolling, so the
        /// clicks sit between a scroll down and a scroll back up.
        /// </summary>
        [Test]
        public void TC_008_013_LastBuildResult_Debug64_SynchronizeIntermediates_CheckLoggerCommand()
        {
            InitUiTest("TC_008_013_LastBuildResult_Debug64_SynchronizeIntermediates_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            // Scrolls one step down before clicking the lower boxes, then one step back up before
            // labelBody is read, so the label is read at the original scroll position.
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Synchronize intermediates", 0);
            Input.MouseScroll(1);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption7), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_Intermediates), GuesErrorProvider.StringNotContainsError);

            // Unlike the clicks above, this restore is done without the scroll pair.
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Synchronize intermediates", 0);
        }

        /// <summary>
        /// Last-build-result source with Debug64 and "Synchronize custom folders". It expects
        /// SynchronizeOption8 and the Synchronize_CustomFolders fragment.
        /// </summary>
        [Test]
        public void TC_008_014_LastBuildResult_Debug64_SynchronizeCustomFolders_CheckLoggerCommand()
        {
            InitUiTest("TC_008_014_LastBuildResult_Debug64_SynchronizeCustomFolders_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Synchronize custom folders", 0);
            Input.MouseScroll(1);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption8), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_CustomFolders), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Synchronize custom folders", 0);
        }

        /// <summary>
        /// Last-build-result source with Debug64 and "Skip source components". It expects
        /// SynchronizeOption9 and the Synchronize_SkipSourceComponents fragment.
        /// </summary>
        [Test]
        public void TC_008_015_LastBuildResult_Debug64_SynchronizeSourceComponents_CheckLoggerCommand()
        {
            InitUiTest("TC_008_015_LastBuildResult_Debug64_SynchronizeSourceComponents_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Skip source components", 0);
            Input.MouseScroll(1);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption9), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_SkipSourceComponents), GuesErrorProvider.StringNotContainsError);

            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Skip source components", 0);
        }

        /// <summary>
        /// Last-build-result source with Debug64 and "Skip PDB files". It expects
        /// SynchronizeOption10 and Synchronize_SkipPDBFiles.
        /// </summary>
        [Test]
        public void TC_008_016_LastBuildResult_Debug64_SynchronizePDBFiles_CheckLoggerCommand()
        {
            InitUiTest("TC_008_016_LastBuildResult_Debug64_SynchronizePDBFiles_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Skip PDB files", 0);
            Input.MouseScroll(1);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption10), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_SkipPDBFiles), GuesErrorProvider.StringNotContainsError);

            // The restore repeats the same scroll down and back up as the setup clicks, so the
            // boxes are clicked at the same scroll position as before.
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Skip PDB files", 0);
            Input.MouseScroll(1);
        }

        /// <summary>
        /// Debug64 plus the "Set baselines and synchronize sources from RTC" box. It expects
        /// SynchronizeOption11 and the Synchronize_UseRTC fragment, and restores with the same
        /// scroll pair.
        /// </summary>
        [Test]
        public void TC_008_017_LastBuildResult_Debug64_SetRTC_CheckLoggerCommand()
        {
            InitUiTest("TC_008_017_LastBuildResult_Debug64_SetRTC_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");

            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Set baselines and synchronize sources from RTC", 0);
            Input.MouseScroll(1);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption11), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_UseRTC), GuesErrorProvider.StringNotContainsError);

            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Set baselines and synchronize sources from RTC", 0);
            Input.MouseScroll(1);
        }

        /// <summary>
        /// Adds "Skip autocheckin" on top of the baselines box. It expects SynchronizeOption12 and
        /// the Synchronize_UseRTC_AutoCheckin fragment.
        /// </summary>
        [Test]
        public void TC_008_018_LastBuildResult_Debug64_SetRTC_SkipAutoCheckIn_CheckLoggerCommand()
        {
            InitUiTest("TC_008_018_LastBuildResult_Debug64_SetRTC_SkipAutoCheckIn_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            Input.MouseScroll(-1);
            // "Skip autocheckin" is clicked after the baselines box here. The restore below clicks
            // it first, reversing the order.
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Set baselines and synchronize sources from RTC", 0)
                                    .Click("Skip autocheckin", 0);
            Input.MouseScroll(1);
            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption12), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_UseRTC_AutoCheckin), GuesErrorProvider.StringNotContainsError);

            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0)
                                    .Click("Skip autocheckin", 0)
                                    .Click("Set baselines and synchronize sources from RTC", 0);
            Input.MouseScroll(1);
        }

        /// <summary>
        /// Turns on every option at once with the last-build-result source and Debug64. It expects
        /// SynchronizeOption13 and then checks that each fragment used by the earlier tests appears
        /// on the log's first line.
        /// </summary>
        [Test]
        public void TC_008_019_LastBuildResult_Debug64_SetRTC_AllPosibilities_CheckLoggerCommand()
        {
            InitUiTest("TC_008_019_LastBuildResult_Debug64_SetRTC_AllPosibilities_CheckLoggerCommand");
            CloseDebugIfOpen();

            RadioButton.Click("radioLastBuildResult", 0);
            WaitUntilActiveIsFinished("LongOperationForm");
            // These two boxes are clicked before the scroll, at the original position. The lower
            // boxes are clicked only after scrolling one step down.
            CheckBox.Click("Clean project binaries", 0)
                    .Click("Synchronize binaries", 0);
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0);
            CheckBox.Click("Synchronize intermediates", 0)
            .Click("Synchronize custom folders", 0)
            .Click("Skip source components", 0);
            CheckBox.Click("Skip PDB files", 0)
            .Click("Set baselines and synchronize sources from RTC", 0)
            .Click("Skip autocheckin", 0);
            Input.MouseScroll(1);

            string actual = Window.Find("Synchronize", 0).Label.ElementName("labelBody", 0);
            Assert.That(actual, Is.EqualTo(ValueProvider.SynchronizeOption13), GuesErrorProvider.CompareTwoValuesLabelError);
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            WaitUntilFinish("statusBar","Action", "started");
            WaitUntilActiveIsFinished("LongOperationForm");

            // A single first line has to carry every fragment asserted below. The first failing
            // Contains stops the test before the restore clicks run.
            StringBuilder actualCommand = new StringBuilder(FileHandler.ReadFirstLine(FileHandler.OpenLastCreatedFile("C:\\Logs")));
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.CleanBinariesInLog), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.BuildConfiguration), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_binaries), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_Intermediates), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_UseRTC_AutoCheckin), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_CustomFolders), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_SkipSourceComponents), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_SkipPDBFiles), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_UseRTC), GuesErrorProvider.StringNotContainsError);
            Assert.IsTrue(actualCommand.ToString().Contains(ValueProvider.Synchronize_UseRTC_AutoCheckin), GuesErrorProvider.StringNotContainsError);

            // Clean project binaries and Synchronize binaries are restored before the scroll, as
            // they were set.
            CheckBox.Click("Clean project binaries", 0)
                    .Click("Synchronize binaries", 0);
            // Scrolls down again for the remaining restore clicks. The autocheckin and baselines
            // boxes are restored in the reverse of the order they were set.
            Input.MouseScroll(-1);
            Window.Find("Synchronize", 0).CheckBox.Click("checkBoxDebug64", 0);
            CheckBox.Click("Synchronize intermediates", 0)
                    .Click("Synchronize custom folders", 0)
                    .Click("Skip source components", 0);
            CheckBox.Click("Skip PDB files", 0)
                    .Click("Skip autocheckin", 0)
                    .Click("Set baselines and synchronize sources from RTC", 0);
            Input.MouseScroll(1);
        }
        /// <summary>
        /// Presses Play straight after InitUiTest without choosing a configuration. The dialog must
        /// then show the missing-configuration message within waitStandart. Nothing is clicked, so
        /// nothing is restored.
        /// </summary>
        [Test]
        public void TC_008_020_WithoutAnyConfigurationOption()
        {
            InitUiTest("TC_008_020_WithoutAnyConfigurationOption");
            Window.Find("Synchronize", waitStandart).Button.Click("buttonPlay", 0);
            // The message is found by its full text. Any change to the wording in the application
            // breaks this lookup.
            Assert.True(Label.Exist("Missing configuration setting. Please select one of the following configuration: Debug, Debug64, Release or Release64.", waitStandart), GuesErrorProvider.CompareTwoValuesLabelError);
   }

        #endregion

        /// <summary>
        /// Runs after every test. On failure it closes the app and reruns PreCondition, because the
        /// one-time setup does not run again and the restore clicks of the failed test may not have
        /// run.
        /// </summary>
        [TearDown]
        public override void PostCondition()
        {

            // Errors from clicking buttonRemoveJob are swallowed so that base.PostCondition and
            // the failure recovery below still run.
            try { Button.Click("buttonRemoveJob", waitStandart); } catch { }
            base.PostCondition();

            // NUnit exposes the current test's outcome during TearDown. Only a Failed status
            // triggers the restart; other outcomes keep the existing session.
            if (TestContext.CurrentContext.Result.Outcome.Status== NUnit.Framework.Interfaces.TestStatus.Failed)
            {
                App.AppClose(0);
                // Reruns the full setup, including the environment variable and the baseline
                // clicks, so the next test starts from the same state as the first.
                PreCondition();
            }
        }

        /// <summary>
        /// Runs once after all tests and only delegates to the base final cleanup.
        /// </summary>
        [OneTimeTearDown]
        public override void PostCondition_Final()
        {
            base.PostCondition_Final();

        }
    }
}
