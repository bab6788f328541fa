/*
 * Runs once before the namespace's fixtures. It gives the run its own error-picture folder,
 * PathToErrorScreen plus a timestamp folder plus Error_pictures, creates each level on disk and
 * stores the result back into PathToErrorScreen.
 */
using NUnit.Framework;
using System;
using System.IO;

namespace UITests
{
    [SetUpFixture]
    class GlobalFixture
    {
        [OneTimeSetUp]
        public void RunBeforeAnyTests()
        {
            String user = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            // Minute precision means two runs started in the same minute share one folder, and
            // CreateDirectory leaves an existing folder as it is.
            String testTime = System.DateTime.Now.ToString("yyyyMMddHHmm");
            FWHandler.PathProvider.PathToErrorScreen += testTime + "\\";
            Directory.CreateDirectory(FWHandler.PathProvider.PathToErrorScreen);
            FWHandler.PathProvider.PathToErrorScreen += "Error_pictures\\";
            Directory.CreateDirectory(FWHandler.PathProvider.PathToErrorScreen);
        }
    }
}
