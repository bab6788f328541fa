/*
 * Holds fixed file, share and server locations for the UI test suite as static properties that
 * test code reads directly. Most are get-only and set once when the type initialises.
 * PathToInstall and PathToErrorScreen have setters. GlobalFixture extends PathToErrorScreen at the
 * start of a run, so that value is mutable state shared by every test in the process.
 */
using System;


namespace FWHandler
{
    public static class PathProvider
    {
        public static string PathToApp { get; } = @"C:\Windows\notepad.exe";
        public static string PathToProject { get; } = @"\\fileserver.example\RENDARIO\Projects\Maps\Testing\tools\FDT_Temp\workspace\DevTools";
        public static String PathToInstall { get; set; } = @"C:\install\DevTools.msi";
        public static string PathToProjectLocal { get; } = @"C:\_UITest\ProjectData\TestProject_workspace";
        /// <summary>
        /// Repeats PathToProjectLocal's text as a literal instead of building on it, and so does
        /// ProjectDefinitionFilePath, so moving the workspace means editing each of these lines.
        /// </summary>
        public static string PathToProjectLocalBin { get; } = @"C:\_UITest\ProjectData\TestProject_workspace\bin";
        public static string PathToServerUrl { get; } = @"https://clm.example/ccm";
        public static string SCMEXELocation { get; } = "Testing SCM Location";
        public static string CustomApplicationLocation { get; } = "Testing Custom App Location";
        public static string PathToCmdInstall { get; } = @"C:\Users\testuser\Desktop\DevInstallSetup.cmd";
        public static string FileForTesting { get; } = @"C:\_UITest\ProjectData\testingFile";
        public static string TestedZip { get; } = @"C:\_UITest\ProjectData\testingName.zip";
        public static string PathToTxtFile { get; } = @"C:\_UITest\ProjectData\testingFile\Description.txt";
        public static string RENDARIODataPath { get; } = @"C:\Program Files (x86)\FEI\RENDARIO Development Tools\Data\Environment.xml";
        public static string EnviromentPath { get; } = @"C:\install\Environment.xml";
        public static string ProjectDefinitionFilePath { get; } = @"C:\_UITest\ProjectData\TestProject_workspace\TestProject\Build\project\project.xml";
        /// <summary>
        /// Must keep its trailing backslash, because GlobalFixture appends a timestamp folder and
        /// then a subfolder name straight onto it.
        /// </summary>
        public static string PathToErrorScreen { get; set; } = @"C:\UITestResult\";
        public static string PathToJavaLocation { get; } = @"C:\Program Files (x86)\Common Files\Oracle\Java\javapath\java.exe";
        /// <summary>
        /// The Notepad suite's files beside the suite: the one the Open dialog opens, shipped with
        /// Notepad_TestString in it, and the one that Save As writes.
        /// </summary>
        public static string Notepad_PathToApp { get; } = AppDomain.CurrentDomain.BaseDirectory + "Notepad_TestString.txt";
        /// <summary>
        /// Built like the property above by plain concatenation onto the application base
        /// directory, with no separator added between the directory and the file name.
        /// </summary>
        public static string Notepad_TestFile { get; } = AppDomain.CurrentDomain.BaseDirectory + "Notepad_TestFile.txt";
        public static string PathToNewestDevtools { get; } = @"\\fileserver.example\HoldingArea\FDTVersions\develop\latest";
    }
}
