/*
 * An NUnit base fixture for UI tests. It starts the application once before a derived fixture's
 * tests and closes it once after them. After each failed test it saves a screenshot to the path
 * that InitUiTest set. Tests should call InitUiTest first, or a failure saves to an empty path or
 * to the previous test's path. The helpers toggle log panels, poll until elements disappear, and
 * create or delete a project.
 */
using NUnit.Framework;
using System;
using System.IO;
using FWHandler;
using System.Runtime.CompilerServices;
using NUnit.Framework.Interfaces;
using System.Threading;

namespace UITests
{
    public class UITestFixture
    {
        protected string appUrl = PathProvider.PathToApp;
        protected int waitStandart = 10000;
        /// <summary>
        /// Waits are in milliseconds where they reach Thread.Sleep; waitFast paces the polling
        /// loops below.
        /// </summary>
        protected int waitSlow = 30000;
        protected int waitFast = 1000;
        /// <summary>
        /// Stays empty until InitUiTest runs and is not reset between tests.
        /// </summary>
        protected string ErrorPicturePathway = string.Empty;

        [OneTimeSetUp]
        public virtual void PreCondition()
        {
            App.AppStart(appUrl, 0);
            Console.WriteLine("{0}", "Notepad 1.0");
            ValueProvider.DevtoolsVersion = "1.00";
            ValueProvider.DevtoolsBuildInfo = "5668";
        }

        [TearDown]
        public virtual void PostCondition()
        {

            if (TestContext.CurrentContext.Result.Outcome.Status == TestStatus.Failed)
            {
                CaptureScr.CaptureScreen(ErrorPicturePathway);
                Console.WriteLine("{0} Screen:{1}", GuesErrorProvider.GuessError_NoAssertError, ErrorPicturePathway);
            }
        }

        [OneTimeTearDown]
        public virtual void PostCondition_Final()
        {
            App.AppClose(waitStandart);
        }

        protected virtual void InitUiTest([CallerMemberName] string methodName = null)
        {
            // CallerMemberName fills in the calling test's name, so a call from test "Foo" gives
            // PathToErrorScreen + "Foo.jpg".
            ErrorPicturePathway = PathProvider.PathToErrorScreen + methodName + ".jpg";
        }

        protected string TakeStringBetween(string str, string firstPart, string secondPart)
        {
            // With str "a[x]b", firstPart "[" and secondPart "]": start is 2, end is 3, and the
            // result is "x". LastIndexOf means the text runs to the last occurrence of secondPart.
            // If end falls before start, Substring throws.
            var start = str.IndexOf(firstPart) + firstPart.Length;
            var end = str.LastIndexOf(secondPart);
            return str.Substring(start, end - start);
        }
        protected void OpenDebugIfClosed()
        {
            // The same menu item opens and closes the log, so the presence check decides which one
            // the click does.
            if (!Window.ElementExists("logAreaSplitContainer", 0))
            {
                MenuItem.Click("Output Log", 0);
            }
        }
        protected void CloseDebugIfOpen()
        {
            if (Window.ElementExists("logAreaSplitContainer", 0))
            {
                MenuItem.Click("Output Log", 0);
            }
        }
        protected void OpenErrorsAndWarningIfClose()
        {
            OpenDebugIfClosed();
            // The toggle may have closed a list that was already open, so it is clicked again when
            // the list is missing.
            Button.Click("Toggle error/warning list", waitStandart);

            if (Button.Exist("errorListView", waitStandart) == false)
            {
                Button.Click("Toggle error/warning list", waitStandart);
            }
        }
        protected void WaitUntilFinish(string element, string param1, string param2)
        {
            var count = 0;
            var name = Window.ElementGetName(element, 4);
            // It waits only when the element's name contains both fragments.
            if (name.Contains(param1) && name.Contains(param2))
            {
                try
                {
                    // Polls at most 10 times, waitFast apart, which is about 10 seconds. Any
                    // exception ends the wait silently.
                    while (Label.IsVisible(name, 0) && count != 10)
                    {
                        System.Threading.Thread.Sleep(waitFast);
                        count++;
                    }
                }
                catch (Exception)
                { }
            }
        }
        protected void WaitUntilActiveIsFinished(string element)
        {
            var count = 0;
            try
            {
                // The same bounded poll as above, ending when the element is gone or after 10
                // tries.
                while (Window.ElementExists(element, 0) && count != 10)
                {
                    Thread.Sleep(waitFast);
                    count++;
                }
            }
            catch
            { }
        }

        protected void TS_008_015_CommonPrecondition()
        {
            MenuItem.Invoke("File", waitStandart)
                .Invoke("Show Welcome Screen", waitStandart);
            Button.Click("labelAddProject", waitStandart);
            RadioButton.Click("radioButton2", waitStandart);
            TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
            Button.Invoke("buttonNext", 0);
            TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
            Button.Invoke("buttonNext", waitStandart);

            // Requires "Synchronize" to appear and no "Error" element to exist.
            Assert.False(!Window.ElementExists("Synchronize", waitSlow));
            Assert.False(Window.ElementExists("Error", waitSlow));
        }

        protected void DeleteProj()
        {
            // Selects the item at index 1 in the project tree, then deletes it and confirms.
            Tree.Click("treeViewDefinedProjects", 1, waitStandart);
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Delete);
            Button.Invoke("Yes", waitStandart);
        }
    }
}
