/*
 * Holds the literal texts the UI tests type, pick or expect, as static properties grouped by
 * dialog. These include window titles, comma-separated option lists and key="..." texts matching
 * those options, such as SyncBinaries="true" beside syncBinaries. Option lists are numbered within
 * each group, and one entry in each group joins all of that group's flags. A few properties have
 * setters so that run-time values, such as the version label, can replace their defaults; the rest
 * are fixed when the type initialises.
 */
using System;

namespace FWHandler
{
    public static class ValueProvider
    {
        /// <summary>
        /// Settable default that TestExample1.PreCondition overwrites with the live labelVersion
        /// text, so this literal stands only if that override does not run; the welcome-screen test
        /// then checks that it contains DevtoolsBuildInfo and DevtoolsVersion.
        /// </summary>
        public static String WelcomeScreenLabelTest { get; set; } = "RENDARIO Development Tools v.1.4.0.6723";
        /// <summary>
        /// The Help tests compare these with Is.EqualTo against the attached window's title, so the
        /// whole title, including the reader's suffix, must match exactly.
        /// </summary>
        public static String QuickStartGuidePDFName { get; } = "DevToolsQuickStart.pdf - Foxit Reader";
        public static String UserManualPDFName { get; } = "RENDARIO Development Tools User Manual - Foxit Reader";
        public static String iCatDeveloperManualPDFName { get; } = "iCatDeveloperManual.pdf - Foxit Reader";
        public static String SetRTCPassUserName { get; } = "user";
        public static String SetRTCPassPassword1 { get; } = "123";
        public static String SetRTCPassPassword2 { get; } = "456";
        public static String SendSupportRequestSubject { get; } = "Some problem";
        /// <summary>
        /// Three texts in one array, ordered as description, expected behaviour and how to
        /// reproduce.
        /// </summary>
        public static String[] SendSupportRequestDescription { get; } = new String[] { "Some problem description", "Some expected behaviour", "Some how to reproduce"};
        public static String SendSupprtProjectName { get; } = "TestProject[1.0.0]";
        public static String SendSupprtNameOfSavingZip { get; } = "testingName";
        /// <summary>
        /// Settable like WelcomeScreenLabelTest; its version and build text repeat that property's
        /// default, so the two literals have to change together.
        /// </summary>
        public static String SendSupportEmailWindowName { get; set; } = "Write: DevTools 1.4.0 DEV (build 6723) (0): Some problem - Thunderbird";
        /// <summary>
        /// Seven entries, each carrying the "Site: " prefix as part of the text rather than a bare
        /// site name.
        /// </summary>
        public static String[] Sites { get; } = { "Site: USFM1", "Site: UKEGR", "Site: HBO", "Site: Sylenia-test", "Site: Sylenia", "Site: Brno", "Site: Acht" };
        /// <summary>
        /// Synchronize options, one flag list per case: 2 to 5 give each build configuration alone,
        /// and the others pair debug64 with one or two flags. Each list is a single string with
        /// comma-and-space separators, not an array.
        /// </summary>
        public static String SynchronizeOption1 { get; } = "cleanBinaries, debug64";
        public static String SynchronizeOption2 { get; } = "debug64";
        public static String SynchronizeOption3 { get; } = "debug";
        public static String SynchronizeOption4 { get; } = "release";
        public static String SynchronizeOption5 { get; } = "release64";
        public static String SynchronizeOption6 { get; } = "debug64, syncBinaries";
        public static String SynchronizeOption7 { get; } = "debug64, syncIntermediates";
        public static String SynchronizeOption8 { get; } = "debug64, syncCustomFolders";
        public static String SynchronizeOption9 { get; } = "debug64, skipSourceComponents";
        public static String SynchronizeOption10 { get; } = "debug64, skipPdb";
        public static String SynchronizeOption11 { get; } = "debug64, useRTC";
        public static String SynchronizeOption12 { get; } = "debug64, useRTC, skipCheckin";
        /// <summary>
        /// Union of the flags in options 1 and 6 to 12, in that order; a new synchronize flag has
        /// to be added here too for this to stay the all-flags case.
        /// </summary>
        public static String SynchronizeOption13 { get; } = "cleanBinaries, debug64, syncBinaries, syncIntermediates, syncCustomFolders, skipSourceComponents, skipPdb, useRTC, skipCheckin";
        public static String SynchronizeOption14 { get; } = "";
        /// <summary>
        /// Build options follow the same pattern: 1 to 8 give debug64 with one flag, and 4 and 10
        /// to 12 give a configuration alone.
        /// </summary>
        public static String BuildOption1 { get; } = "useRTC, debug64";
        public static String BuildOption2 { get; } = "generateVersion, debug64";
        public static String BuildOption3 { get; } = "cleanBinaries, debug64";
        public static String BuildOption4 { get; } = "debug64";
        public static String BuildOption5 { get; } = "debug64, rebuild";
        public static String BuildOption6 { get; } = "debug64, useParallelBuild";
        public static String BuildOption7 { get; } = "debug64, skipPdb";
        public static String BuildOption8 { get; } = "debug64, skipPackages";
        /// <summary>
        /// Joins every flag from options 1 to 8, in the order those options introduce them, with
        /// debug64 appearing once.
        /// </summary>
        public static String BuildOption9 { get; } = "useRTC, generateVersion, cleanBinaries, debug64, rebuild, useParallelBuild, skipPdb, skipPackages";
        public static String BuildOption10 { get; } = "debug";
        public static String BuildOption11 { get; } = "release";
        public static String BuildOption12 { get; } = "release64";
        /// <summary>
        /// Activation options: 1 and 2 each add one skip flag to debug64, 3 combines both, and 4 to
        /// 7 give the four configurations alone.
        /// </summary>
        public static String ActiveOption1 { get; } = "debug64, skipReg";
        public static String ActiveOption2 { get; } = "debug64, skipStart";
        public static String ActiveOption3 { get; } = "debug64, skipReg, skipStart";
        public static String ActiveOption4 { get; } = "debug";
        public static String ActiveOption5 { get; } = "debug64";
        public static String ActiveOption6 { get; } = "release";
        public static String ActiveOption7 { get; } = "release64";
        public static String DeactiveOption1 { get; } = "debug64, skipStop";
        public static String DeactiveOption2 { get; } = "debug64, skipUnreg";
        public static String DeactiveOption3 { get; } = "debug64, skipStop, skipUnreg";
        /// <summary>
        /// Each installation option carries a source type, local or network, after the
        /// configuration; 3 to 7 add flags to the local case, and 8 to 10 vary only the
        /// configuration.
        /// </summary>
        public static String BuildInstalationOption1 { get; } = "debug64, local";
        public static String BuildInstalationOption2 { get; } = "debug64, network";
        public static String BuildInstalationOption3 { get; } = "debug64, local, buildMedia";
        public static String BuildInstalationOption4 { get; } = "debug64, local, buildMedia, cleanOutputMedia";
        public static String BuildInstalationOption5 { get; } = "debug64, local, fixBin";
        public static String BuildInstalationOption6 { get; } = "debug64, local, resolveClash";
        public static String BuildInstalationOption7 { get; } = "debug64, local, removeSources";
        public static String BuildInstalationOption8 { get; } = "debug, local";
        public static String BuildInstalationOption9 { get; } = "release, local";
        public static String BuildInstalationOption10 { get; } = "release64, local";
        /// <summary>
        /// Joins the local flags of options 3 to 7, with cleanOutputMedia after buildMedia as in
        /// option 4.
        /// </summary>
        public static String BuildInstalationOption11 { get; } = "debug64, local, buildMedia, cleanOutputMedia, fixBin, resolveClash, removeSources";
        /// <summary>
        /// Settings-check entries are single flag names, except 5, which names the component inside
        /// escaped quotes, and 6, which joins 1 to 4.
        /// </summary>
        public static String SettingsCheck1 { get; } = "update";
        public static String SettingsCheck2 { get; } = "optimizeAssemblyReferences";
        public static String SettingsCheck3 { get; } = "sortExtendedProperties";
        public static String SettingsCheck4 { get; } = "shortenElements";
        public static String SettingsCheck5 { get; } = "Components: \"TestProject\"";
        public static String SettingsCheck6 { get; } = "update, optimizeAssemblyReferences, sortExtendedProperties, shortenElements";
        /// <summary>
        /// Two accepted final lines that differ only in the exit code, 0x0 or 0x1; the verbatim
        /// strings double each quote, so the values hold the process name in plain quotes.
        /// </summary>
        public static String[] CorrectEndOfLog { get; } = new String[] { @"Process ""MSBuild.exe"" exited with code 0x0.", @"Process ""MSBuild.exe"" exited with code 0x1."};
        /// <summary>
        /// From here on the texts have the form Key="value". Keys do not always follow the flag
        /// spelling, for example SkipPdbSync beside skipPdb, and UseRtcBridge and RTCEnabled beside
        /// useRTC. That is why each text is written out rather than built from its flag.
        /// </summary>
        public static String CleanBinariesInLog { get; } = "CleanBinaries=\"true\"";
        /// <summary>
        /// Configuration texts vary both in key, plural BuildConfigurations or singular
        /// BuildConfiguration, and in the case of the value, as with Debug64 and debug64; each
        /// combination is a separate entry, not one normalised value.
        /// </summary>
        public static String BuildConfiguration { get; } = "BuildConfigurations=\"Debug64\"";
        public static String BuildConfiguration2 { get; } = "BuildConfigurations=\"debug64\"";
        public static String BuildConfiguration3 { get; } = "BuildConfiguration=\"debug64\"";
        public static String BuildConfiguration4 { get; } = "BuildConfigurations=\"debug\"";
        public static String BuildConfiguration5 { get; } = "BuildConfigurations=\"release\"";
        public static String BuildConfiguration6 { get; } = "BuildConfigurations=\"release64\"";
        public static String BuildConfiguration7 { get; } = "BuildConfiguration=\"debug\"";
        public static String BuildConfiguration_Debug { get; } = "BuildConfigurations=\"Debug\"";
        public static String BuildConfiguration_Release { get; } = "BuildConfigurations=\"Release\"";
        public static String BuildConfiguration_Release2 { get; } = "BuildConfiguration=\"release\"";
        public static String BuildConfiguration_Release64 { get; } = "BuildConfigurations=\"Release64\"";
        public static String BuildConfiguration_Release64_2 { get; } = "BuildConfiguration=\"release64\"";
        public static String Synchronize_binaries { get; } = "SyncBinaries=\"true\"";
        public static String Synchronize_Intermediates { get; } = "SyncIntermediates=\"true\"";
        public static String Synchronize_CustomFolders { get; } = "SyncCustomFolders=\"true\"";
        public static String Synchronize_SkipSourceComponents { get; } = "SkipSourceComponents=\"true\"";
        public static String Synchronize_SkipPDBFiles { get; } = "SkipPdbSync=\"true\"";
        public static String Synchronize_UseRTC { get; } = "UseRtcBridge=\"true\"";
        public static String Synchronize_UseRTC_AutoCheckin { get; } = "SkipCheckin=\"true\"";
        public static String Build_UseRTC { get; } = "RTCEnabled=\"true\"";
        public static String Build_GenerateVersionHeaders { get; } = "GenerateVersionHeaders=\"true\"";
        /// <summary>
        /// Same text as CleanBinariesInLog; likewise Build_SkipPDBFilesSynn equals
        /// Synchronize_SkipPDBFiles, so the synchronize and build groups expect identical markers
        /// for these flags.
        /// </summary>
        public static String Build_CleanProjectBinaries { get; } = "CleanBinaries=\"true\"";
        public static String Build_RebuildModules { get; } = "Rebuild=\"true\"";
        public static String Build_BuildModulresInParalel { get; } = "UseParallelBuild=\"true\"";
        public static String Build_SkipPDBFilesSynn { get; } = "SkipPdbSync=\"true\"";
        public static String Build_SkipPackagenSynn { get; } = "SkipPackagesSync=\"true\"";
        public static String Active_SkipRegistration { get; } = "SkipReg=\"true\"";
        public static String Active_SkipStart { get; } = "SkipStart=\"true\"";
        public static String Deactive_SkipStop { get; } = "SkipStop=\"true\"";
        public static String Deactive_SkipUnregistration { get; } = "SkipUnreg=\"true\"";
        /// <summary>
        /// Component texts in name[...] form; the wix text also carries a suffix after a space, and
        /// that suffix is part of the expected value.
        /// </summary>
        public static String ComponentInformation_BuildOrder_dotnet { get; } = "dotnetfx_4.6.1[dotnetfx_4.6.1-4.6.01055]";
        public static String ComponentInformation_BuildOrder_wix { get; } = "wix[wix-3.5.2519] (#protostring:wix/35)";
        public static String ComponentInformation_BuildOrder_testproject { get; } = "TestProject[TestProject]";
        public static String ComponentInformation_DependencyTree_testproject { get; } = "TestProject[TestProject]";
        /// <summary>
        /// Aliases of the build-order values. Static auto-property initialisers run in textual
        /// order, so these read properties already set above; placed before their sources, they
        /// would capture null. Editing a build-order text changes the matching dependency-tree text
        /// too.
        /// </summary>
        public static String ComponentInformation_DependencyTree_dotnet { get; } = ComponentInformation_BuildOrder_dotnet;
        public static String ComponentInformation_DependencyTree_wix { get; } = ComponentInformation_BuildOrder_wix;
        /// <summary>
        /// Literal copies of PathProvider locations: this one equals PathToProjectLocal, and
        /// ProjectOrigion differs from ProjectDefinitionFilePath only in the case of "build". The
        /// two classes share no reference, so a path change needs both edits.
        /// </summary>
        public static String BinariesInformation { get; } = @"C:\_UITest\ProjectData\TestProject_workspace";
        public static String ProjectOrigion { get; } = @"C:\_UITest\ProjectData\TestProject_workspace\TestProject\build\project\project.xml";
        public static String BuildInstalation_UseLocalFiles { get; } = "SourceType=\"local\"";
        public static String BuildInstalation_UsePackegesNetwork { get; } = "SourceType=\"network\"";
        /// <summary>
        /// Verbatim string with doubled quotes, giving OutputPath= followed by the path in plain
        /// quotes; SourceMediaPath and OutputMediaPath below use the same folder.
        /// </summary>
        public static String BuildInstalation_OutPuthPath { get; } = @"OutputPath=""C:\_UITest\ProjectData""";
        public static String BuildInstalation_BuildMedia { get; } = "BuildMedia=\"true\"";
        public static String BuildInstalation_SourceMediaPath { get; } = @"SourceMediaPath=""C:\_UITest\ProjectData""";
        public static String BuildInstalation_OutputMediaPath { get; } = @"OutputMediaPath=""C:\_UITest\ProjectData""";
        public static String BuildInstalation_CleanOutputMedia { get; } = "CleanOutputMedia=\"true\"";
        public static String BuildInstalation_FixBin { get; } = "FixBin=\"true\"";
        public static String BuildInstalation_ResolveClash { get; } = "ResolveClash=\"true\"";
        public static String BuildInstalation_RemoveSources { get; } = "RemoveSources=\"true\"";
        /// <summary>
        /// Settings-check markers use the Sc prefix, and the component marker carries the component
        /// name as its value instead of true.
        /// </summary>
        public static String SettingsCheck_UpdateModule { get; } = "ScUpdate=\"true\"";
        public static String SettingsCheck_OptimizeAssemlbyReference { get; } = "ScOptimizeAssemblyReferences=\"true\"";
        public static String SettingsCheck_AlphabeticalReorder { get; } = "ScSortExtendedProperties=\"true\"";
        public static String SettingsCheck_ScShortenElements { get; } = "ScShortenElements=\"true\"";
        public static String SettingsCheck_ScComponent { get; } = "ScComponent=\"TestProject\"";
        public static String ExploreLogFolder_ConstructionProject { get; } = "ConstructProject";
        public static String ProjectInformation_TestingText { get; } = "testing for testing";
        /// <summary>
        /// A single line holding a directory change and an installer call joined by a semicolon,
        /// with the identifier passed as it stands.
        /// </summary>
        public static String VSIXCommandForUninstall { get; } = @"cd C:\Program Files (x86)\Microsoft Visual Studio\2017\Professional\Common7\IDE;VSIXInstaller /u:984f81fa-5d6a-4071-b168-b357b7a3c05f";
        /// <summary>
        /// These start empty and are settable; the welcome-screen test requires the version label
        /// to contain the version and build-info texts.
        /// </summary>
        public static String DevtoolsVersion { get; set; } = "";
        public static String DevtoolsBuildInfo { get; set; } = "";
        public static String BeginingTime { get; set; } = "";
        /// <summary>
        /// Notepad suite texts. _Modified is the string less its last character, as Backspace at
        /// the end leaves it; the text to find holds "cau" twice, fewer times than the suite searches.
        /// </summary>
        public static String Notepad_TestString { get; } = "Toto je testovací text";
        public static String Notepad_TestString_Modified { get; } = "Toto je testovací tex";
        public static String Notepad_TestToFind { get; } = "cau svete, cau";
        /// <summary>
        /// Five pastes, each followed by Enter; the _Modified form has the 'a' typed at the start
        /// of the third line.
        /// </summary>
        public static String Notepad_CopyPasteTest { get; } = "Toto je testovací text\r\nToto je testovací text\r\nToto je testovací text\r\nToto je testovací text\r\nToto je testovací text\r\n";
        public static String Notepad_CopyPasteTest_Modified { get; } = "Toto je testovací text\r\nToto je testovací text\r\naToto je testovací text\r\nToto je testovací text\r\nToto je testovací text\r\n";
        public static String Notepad_DocumentType { get; } = "Textové dokumenty (*.txt)";
        /// <summary>
        /// Settable error text; the verbatim string doubles the quotes around the location, so the
        /// value holds it in plain quotes.
        /// </summary>
        public static string AddProjectWrongSiteError { get; set; } = @"Unable to resolve group for product TestProject using location ""\\fileserver.example\HoldingArea\ProjectBuildsFDT"". Check file ""products.xml"".";
    }
}
