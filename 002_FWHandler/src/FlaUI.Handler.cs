/*
 * Drives another Windows program's user interface through FlaUI's UIA2 automation, with finds,
 * clicks, reads and checks for many control kinds, plus window, mouse, keyboard and screenshot
 * helpers. A session starts with AppInicialize or an AttachNewWindow overload, which set the
 * shared application, automation object and main window; most later calls ask that application for
 * its current main window. Nearly every search reads lookedElement as a one-shot scope, clears it,
 * and searches beneath it or, when it is null, beneath the main window, so FindElementBy,
 * ElementFindBy or SelectSpecificId can narrow the next search. Lists, trees, text boxes and
 * element arrays found by some methods are kept in fields that a later call consumes and clears,
 * so those calls must come in pairs and in order. Searches repeat through Retry.WhileException
 * until they stop throwing or the given number of milliseconds has passed.
 */
using System;
using System.Diagnostics;
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.AutomationElements.Scrolling;
using FlaUI.Core.Conditions;
using FlaUI.Core.Definitions;
using FlaUI.Core.Input;
using FlaUI.Core.Shapes;
using FlaUI.Core.Tools;
using FlaUI.Core.WindowsAPI;
using FlaUI.UIA2;
using AutomationElement = FlaUI.Core.AutomationElements.Infrastructure.AutomationElement;

namespace FWHandler
{
    /// <summary>
    /// One instance, reached through Instance, implements every control interface. All callers
    /// therefore share the fields below, and a scope left in lookedElement by one call applies to
    /// whichever search runs next, whatever interface that search belongs to.
    /// </summary>
    public sealed class FlaUIHandler : IFWController, IFWButtons, IFWCheckBoxs, IFWTextBoxs, IFWMenus, IFWInputs,
        IFWCapture, IFWRadioButtons, IFWComboBoxes, IFWTrees, IFWLabels, IFWLists, IFWScrollBars, IFWApps, IFWWindows, IFWProgressBar
    {
        /// <summary>
        /// Static, so the launched or attached application is kept apart from any instance state;
        /// each AppInicialize or AttachNewWindow call replaces it, and it stays null until one of
        /// them runs.
        /// </summary>
        private static Application app;
        /// <summary>
        /// Created anew by each start or attach method and passed to every GetMainWindow call, so
        /// windows are read through the automation object of the latest session.
        /// </summary>
        private static UIA2Automation automation;
        /// <summary>
        /// One-shot search scope set by FindElementBy, ElementFindBy and SelectSpecificId. Each
        /// search copies it as its parent and then clears or overwrites it; when it is null the
        /// search falls back to the main window.
        /// </summary>
        private AutomationElement lookedElement;
        /// <summary>
        /// Text box kept by TextBoxFind or TextBoxFindBy(int) for the next InsertToTextBox or
        /// ReadFromTextBox, which clear it.
        /// </summary>
        private TextBox textBoxGeneral;
        /// <summary>
        /// List kept by ListFindBy for a following VerticalScrollBy, which clears it.
        /// </summary>
        private ListBox listBoxGeneral;
        /// <summary>
        /// Tree kept by TreeFind and TreeFindBy for a following VerticalScrollBy; both TreeClickBy
        /// and VerticalScrollBy clear it.
        /// </summary>
        private Tree treeGeneral;
        /// <summary>
        /// Result of FindAllChildrenBy or FindAllDescendentsBy, indexed from 0 by SelectSpecificId
        /// and TextBoxFindBy(int). Of those two, only TextBoxFindBy(int) clears it.
        /// </summary>
        private AutomationElement[] elementArrayGeneral;
        /// <summary>
        /// Main window stored at launch or attach and afterwards refreshed only by
        /// MenuItemFindByName; the other window methods ask the application for its main window
        /// again.
        /// </summary>
        private Window window;
        /// <summary>
        /// Backing field for Instance, filled on first access.
        /// </summary>
        private static FlaUIHandler instance = null;

        private FlaUIHandler()
        {
        }

        public static FlaUIHandler Instance
        {
            get
            {
                // Created on the first read; later reads return the same object, so state set
                // through one caller is seen by every other.
                if (instance == null)instance = new FlaUIHandler();
                return instance;
            }
        }


        /// <summary>
        /// Launches the program at the given path once and waits, retrying for timing
        /// milliseconds, until its main window can be read. The window is stored for the menu
        /// lookups.
        /// </summary>
        public void AppInicialize(string wayToApp, int timing = 0)
        {
            // A fresh automation object replaces the shared one before the launch, so a second
            // call starts a new session instead of continuing the old one.
            automation = new UIA2Automation();
            // The launch sits outside the retry, so a slow start never launches the program twice;
            // only the window read below is repeated.
            app = Application.Launch(wayToApp);
            // Reading the main window throws while the new process has none yet. The retry reruns
            // the read until it succeeds or timing milliseconds pass, so the default of 0 gives a
            // slow start almost no time.
            Retry.WhileException(() =>
            {
                window = app.GetMainWindow(automation);
            }, TimeSpan.FromMilliseconds(timing));
        }

        /// <summary>
        /// Attaches to a running process by the name given and retries until it shows a main
        /// window, which is stored for the menu lookups, as on launch.
        /// </summary>
        public void AttachNewWindow(string newApp, int timing = 0)
        {
            // As with launching, a new automation object replaces the old one for this session.
            automation = new UIA2Automation();
            // The attach itself is inside the retry, so a process that has not started yet can
            // still be found on a later attempt within timing milliseconds.
            Retry.WhileException(() =>
            {
                app = Application.Attach(newApp);
                window = app.GetMainWindow(automation);
                // A null main window is turned into an exception so that the retry counts the
                // attempt as failed and tries again.
                if (window == null)
                {
                    throw new Exception();
                }
            }, TimeSpan.FromMilliseconds(timing));
        }

        /// <summary>
        /// Among the processes that share the name given in newWindow, picks the one whose main
        /// window title equals lookedName. When several match, the loop keeps the last one.
        /// </summary>
        public void AttachNewWindow(string newWindow, string lookedName, int timing = 0)
        {
            automation = new UIA2Automation();
            // Declared outside the retry, so a match found on one attempt stays set for later
            // attempts even if a later pass finds none.
            Process correctProcess = null;
            Retry.WhileException(() =>
            {
                // GetProcessesByName takes a process name without its extension. The list is read
                // again on each attempt, so a process started during the wait is seen.
                var processes = Process.GetProcessesByName(newWindow);
                foreach (var pr in processes)
                {
                    // Plain string equality compares the whole title exactly and case-sensitively;
                    // a partial title never matches.
                    if (pr.MainWindowTitle == lookedName)
                    {
                        correctProcess = pr;
                    }
                }

                // Attaching by the Process object rather than by name ties the session to the
                // title match above instead of to any process with that name.
                app = Application.Attach(correctProcess);
                window = app.GetMainWindow(automation);
                if (window == null)
                {
                    throw new Exception();
                }
            }, TimeSpan.FromMilliseconds(timing));
        }

        /// <summary>
        /// Attaches to the current process, so the interface to automate is one shown by the same
        /// program that runs this handler.
        /// </summary>
        public void AttachNewWindow(int timing = 0)
        {
            automation = new UIA2Automation();
            Action actionLook = () =>
            {
                // Read inside the action, so each retry attempt looks again at the current process
                // and its windows.
                Process process = Process.GetCurrentProcess();
                app = Application.Attach(process);
                window = app.GetMainWindow(automation);
                if (window == null)
                {
                    throw new Exception();
                }
            };
            Retry.WhileException(actionLook, TimeSpan.FromMilliseconds(timing));
        }

        /// <summary>
        /// Waits up to timing milliseconds until the application shows a main window. The window
        /// found goes only to a local, so the stored window used by menu lookups stays as it was.
        /// </summary>
        public void FindNewWindow(int timing = 0)
        {
            Action actionLook = () =>
            {
                var window = app.GetMainWindow(automation);
                if (window == null)
                {
                    throw new Exception();
                }
            };
            Retry.WhileException(actionLook, TimeSpan.FromMilliseconds(timing));
        }

        /// <summary>
        /// Returns the main window's title, waiting up to timing milliseconds for it to become
        /// non-empty.
        /// </summary>
        public string GetWindowName(int timing = 0)
        {
            // The window is read once before the retry and only its title is read again inside it,
            // so a main window that is replaced during the wait is not picked up here.
            var window = app.GetMainWindow(automation);
            var name = String.Empty;
            Retry.WhileException(() =>
            {
                name = window.Title;
                // An empty title counts as not ready, and throwing makes the retry read it again.
                if (name == String.Empty) throw new Exception();
            }, TimeSpan.FromMilliseconds(timing));
            return name;
        }

        /// <summary>
        /// Asks the application to close and repeats the request within timing milliseconds while
        /// Close throws. Nothing happens when no session has been started.
        /// </summary>
        public void AppClose(int timing = 0)
        {
            if (app != null)
            {
                Action closeApp = () =>
                {
                    app.Close();
                };
                Retry.WhileException(closeApp, TimeSpan.FromMilliseconds(timing));
            }
        }

        /// <summary>
        /// Ends the process at once through Kill, with no retry. Does nothing when no session has
        /// been started.
        /// </summary>
        public void AppKill()
        {
            if (app != null)
            {
                app.Kill();
            }
        }

        /// <summary>
        /// Brings the current main window to the front, and throws if the application has no main
        /// window at that moment.
        /// </summary>
        public void SetForeground()
        {
            var window = app.GetMainWindow(automation);
            if (window != null)
            {
                window.SetForeground();
            }
            else
            {
                throw new Exception("No window to set foreground!");
            }
        }

        /// <summary>
        /// Returns the main window's actual height, or -1 when there is none; since a real height
        /// is never negative, callers can tell the two cases apart.
        /// </summary>
        public double GetHeight()
        {
            var window = app.GetMainWindow(automation);
            if (window != null)
            {
                return window.ActualHeight;
            }
            else return -1;
        }

        /// <summary>
        /// Same as GetHeight but for the width, again with -1 meaning no window.
        /// </summary>
        public double GetWidth()
        {
            var window = app.GetMainWindow(automation);
            if (window != null)
            {
                return window.ActualWidth;
            }
            else return -1;
        }

        /// <summary>
        /// Presses the title bar's maximize button through Invoke. Nothing happens when there is no
        /// main window.
        /// </summary>
        public void WindowMaximize()
        {
            var window = app.GetMainWindow(automation);
            if (window != null)
            {
                window.TitleBar.MaximizeButton.Invoke();
            }
        }

        /// <summary>
        /// Presses the title bar's minimize button the same way; with no main window there is no
        /// action.
        /// </summary>
        public void WindowMinimaze()
        {
            var window = app.GetMainWindow(automation);
            if (window != null)
            {
                window.TitleBar.MinimizeButton.Invoke();
            }
        }

        /// <summary>
        /// Finds the first descendant whose automation id, or failing that whose name, equals the
        /// argument, and stores it in lookedElement so that the next search runs beneath it.
        /// </summary>
        public void FindElementBy(string name, int repeatingTime = 0)
        {
            // The scope is copied before the retry because the loop body overwrites lookedElement.
            // Without the copy, a failed attempt would leave null there and the next attempt would
            // search the whole main window.
            var loopElement = lookedElement;
            Retry.WhileException(() =>
            {
                // Example: after FindElementBy("panel"), a call to FindElementBy("ok") searches
                // only below the panel; with no earlier scope it searches the whole main window.
                var parent = loopElement ?? app.GetMainWindow(automation);

                // The automation id is tried first and the name only when no id matches, so an
                // element whose id equals the value wins over one whose name equals it.
                lookedElement = parent.FindFirstDescendant(cf => cf.ByAutomationId(name));

                if (lookedElement == null)
                {
                    lookedElement = parent.FindFirstDescendant(cf => cf.ByName(name));
                }

                // Throwing makes the retry try again. If the element is still missing when the
                // time runs out, the wait ends with the retry's timeout exception.
                if (lookedElement == null) throw new ElementNotFoundException(
                        ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));
        }

        /// <summary>
        /// Collects the direct children matching the automation id, or matching the name if the id
        /// query finds none, into elementArrayGeneral for SelectSpecificId or TextBoxFindBy(int).
        /// The current scope is used once and cleared before the search.
        /// </summary>
        public void FindAllChildrenBy(string name, int repeatingTime = 0)
        {
            var loopElement = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = loopElement ?? app.GetMainWindow(automation);

                // Children only, one level below the scope; FindAllDescendentsBy searches every
                // level.
                elementArrayGeneral = parent.FindAllChildren(cf => cf.ByAutomationId(name));

                // An empty array marks no match, so the name query runs only when no child has the
                // id.
                if (elementArrayGeneral.Length == 0)
                {
                    elementArrayGeneral = parent.FindAllChildren(cf => cf.ByName(name));
                }

                if (elementArrayGeneral.Length == 0) throw new ElementNotFoundException(
                        ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));
        }

        /// <summary>
        /// Works like FindAllChildrenBy, but collects matches from every level below the scope into
        /// elementArrayGeneral, in the order the descendant search returns them.
        /// </summary>
        public void FindAllDescendentsBy(string name, int repeatingTime = 0)
        {
            var loopElement = lookedElement;
            // Cleared before searching so the scope applies to this search only; later searches
            // start from the main window unless something sets a scope again.
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = loopElement ?? app.GetMainWindow(automation);

                elementArrayGeneral = parent.FindAllDescendants(cf => cf.ByAutomationId(name));

                if (elementArrayGeneral.Length == 0)
                {
                    elementArrayGeneral = parent.FindAllDescendants(cf => cf.ByName(name));
                }

                if (elementArrayGeneral.Length == 0) throw new ElementNotFoundException(
                    ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));
        }

        /// <summary>
        /// Makes element id of the last collected array the scope for the next search. The array is
        /// kept, so other indexes can be picked later. Example: with three matches, 2 picks the
        /// third and 3 throws IndexOutOfRangeException.
        /// </summary>
        public void SelectSpecificId(int id)
        {
            lookedElement = elementArrayGeneral[id];
        }

        /// <summary>
        /// Finds the element named by value within the current scope, then clicks its child at
        /// index id, counting from 0 in the order FindAllChildren returns.
        /// </summary>
        public void ElementClickBy(string value, int id, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var lookedElement = this.lookedElement;
            // The scope is cleared after use, so the click does not narrow the search made by the
            // next call.
            this.lookedElement = null;
            var childList = lookedElement.FindAllChildren();
            // An id past the last child throws IndexOutOfRangeException, and by then the scope has
            // already been cleared.
            childList[id].Click();
        }

        /// <summary>
        /// Like ElementClickBy, but the child at index id becomes the scope for the next search
        /// instead of being clicked, which lets a caller step down into children that have no id or
        /// name.
        /// </summary>
        public void ElementFindBy(string value, int id, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var lookedElement = this.lookedElement;
            this.lookedElement = null;
            var childList = lookedElement.FindAllChildren();
            this.lookedElement = childList[id];
        }

        /// <summary>
        /// Double-click form of ElementClickBy, with the same scope handling and child indexing.
        /// </summary>
        public void ElementDoubleClickBy(string value, int id, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var lookedElement = this.lookedElement;
            this.lookedElement = null;
            var childList = lookedElement.FindAllChildren();
            childList[id].DoubleClick();
        }

        /// <summary>
        /// Right-click form of ElementClickBy, with the same scope handling and child indexing.
        /// </summary>
        public void ElementRightClickBy(string value, int id, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var lookedElement = this.lookedElement;
            this.lookedElement = null;
            var childList = lookedElement.FindAllChildren();
            childList[id].RightClick();
        }


        /// <summary>
        /// The return is false when the search ends in a NullReferenceException or in the retry
        /// timeout, which is recognized by its exact message text; any other exception is passed
        /// on. A change to that message in the retry helper would stop the match.
        /// </summary>
        public bool ElementExist(string value, int repeatingTime = 0)
        {
            try
            {
                FindElementBy(value, repeatingTime);
                // A found element is dropped from the scope, so checking existence does not narrow
                // later searches.
                lookedElement = null;
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// True unless the element reports IsOffscreen. An element that is not found ends in the
        /// find's exception rather than in false.
        /// </summary>
        public bool ElementIsVisible(string value, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var element = lookedElement;
            lookedElement = null;

            if (element.IsOffscreen) return false;
            return true;
        }

        /// <summary>
        /// Checks the child at index id of the found element the same way; an index past the last
        /// child throws.
        /// </summary>
        public bool ElementIsVisible(string value, int id, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var element = lookedElement;
            lookedElement = null;
            var arr = element.FindAllChildren();
            if (arr[id].IsOffscreen) return false;
            return true;
        }

        /// <summary>
        /// Returns the Name property of the found element and clears the scope.
        /// </summary>
        public string GetElementName(string value, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var element = lookedElement;
            lookedElement = null;
            return element.Name;
        }

        /// <summary>
        /// Returns the name of the child at index id of the found element, indexed from 0.
        /// </summary>
        public string GetElementName(string value, int id, int repeatingTime = 0)
        {
            FindElementBy(value, repeatingTime);
            var element = lookedElement;
            lookedElement = null;
            var arr = element.FindAllChildren();
            return arr[id].Name;
        }

        /// <summary>
        /// Drops any scope left by an earlier find, so the next search starts from the main window.
        /// </summary>
        public void SetNull()
        {
            lookedElement = null;
        }

        /// <summary>
        /// Searches the stored window instead of lookedElement, first by name and then by
        /// automation id. The scope is still cleared so that a leftover one does not carry into
        /// later searches.
        /// </summary>
        private MenuItem MenuItemFindByName(string menuItemName, int repeatingTime = 0)
        {
            MenuItem menuItem = null;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                // The null-conditional calls turn a missing stored window into a null result,
                // which then reaches the refresh below instead of throwing.
                menuItem = window?.FindFirstDescendant(cf => cf.ByName(menuItemName))?.AsMenuItem();
                if (menuItem == null)
                    menuItem = window?.FindFirstDescendant(cf => cf.ByAutomationId(menuItemName))?.AsMenuItem();
                if (menuItem == null)
                {
                    // Refreshing the window before throwing lets the next retry search a newly
                    // shown main window, for example after a dialog replaced it or when none was
                    // shown yet.
                    window = app.GetMainWindow(automation);
                    throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(menuItemName));
                }
            }, TimeSpan.FromMilliseconds(repeatingTime));
            return menuItem;
        }

        /// <summary>
        /// Acts through the item's invoke pattern, whereas the click methods below send mouse
        /// input.
        /// </summary>
        public void MenuItemInvokeByName(string menuItemName, int repeatingTime = 0)
        {
            var menuItem = MenuItemFindByName(menuItemName, repeatingTime);
            menuItem.Invoke();
        }

        public void MenuItemClickByName(string menuItemName, int repeatingTime = 0)
        {
            var menuItem = MenuItemFindByName(menuItemName, repeatingTime);
            menuItem.Click();
        }

        public void MenuItemDoubleClickByName(string menuItemName, int repeatingTime = 0)
        {
            var menuItem = MenuItemFindByName(menuItemName, repeatingTime);
            menuItem.DoubleClick();
        }

        public void MenuItemRightClickByName(string menuItemName, int repeatingTime = 0)
        {
            var menuItem = MenuItemFindByName(menuItemName, repeatingTime);
            menuItem.RightClick();
        }

        /// <summary>
        /// Any exception from the search gives false, including ones other than absence; unlike the
        /// other Exist methods, nothing is rethrown here.
        /// </summary>
        public bool MenuItemExist(string menuItemid, int repeatingTime = 0)
        {
            try
            {
                MenuItemFindByName(menuItemid, repeatingTime);
            }
            catch (Exception ex)
            {
                if (ex is NullReferenceException)
                {
                    return false;
                }

                if (ex.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// True unless the found menu item is offscreen. A missing item ends in the search's
        /// exception.
        /// </summary>
        public bool MenuItemIsVisible(string menuItemid, int repeatingTime = 0)
        {
            var menuItem = MenuItemFindByName(menuItemid, repeatingTime);
            if (menuItem.IsOffscreen) return false;
            return true;
        }


        /// <summary>
        /// Searches the scope or the main window by name only and wraps the first match as a
        /// button.
        /// </summary>
        private Button ButtonFindByName(string name, int repeatingTime = 0)
        {
            Button button = null;
            var element = lookedElement;
            // Copied and cleared before the retry, so every attempt searches the same parent, and
            // the scope is gone even if the search fails; the other find helpers follow the same
            // pattern.
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                button = parent.FindFirstDescendant(cf => cf.ByName(name)).AsButton();

                if (button == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return button;
        }

        public void ButtonInvokeByName(string name, int repeatingTime = 0)
        {
            var button = ButtonFindByName(name, repeatingTime);
            button.Invoke();
        }

        /// <summary>
        /// Public counterpart that searches by automation id only and returns the button, so
        /// callers can act on it directly.
        /// </summary>
        public Button ButtonFindByAutomationID(string name, int repeatingTime = 0)
        {
            Button button = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                button = parent.FindFirstDescendant(cf => cf.ByAutomationId(name)).AsButton();
                if (button == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return button;
        }


        public void ButtonInvokeByAutomationID(string name, int repeatingTime = 0)
        {
            var button = ButtonFindByAutomationID(name, repeatingTime);
            button.Invoke();
        }

        /// <summary>
        /// Tries the automation id first and then the name. The check box, text box, radio button,
        /// combo box, tree, list and list item searches use the same order, while the tree item,
        /// label, progress and menu item searches try the name first.
        /// </summary>
        private Button ButtonFindBy(string name, int repeatingTime = 0)
        {
            Button button = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                // The null-conditional keeps a missing id match from throwing, so control passes
                // on to the name query.
                button = parent.FindFirstDescendant(cf => cf.ByAutomationId(name))?.AsButton();
                if (button == null)
                {
                    button = parent.FindFirstDescendant(cf => cf.ByName(name))?.AsButton();
                }

                if (button == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return button;
        }

        /// <summary>
        /// Sends a mouse click to the found button.
        /// </summary>
        public void ButtonClickBy(string name, int repeatingTime = 0)
        {
            var button = ButtonFindBy(name, repeatingTime);
            button.Click();
        }

        public void ButtonDoubleClickBy(string name, int repeatingTime = 0)
        {
            var button = ButtonFindBy(name, repeatingTime);
            button.DoubleClick();
        }

        /// <summary>
        /// Uses the invoke pattern rather than mouse input.
        /// </summary>
        public void ButtonInvokeBy(string name, int repeatingTime = 0)
        {
            var button = ButtonFindBy(name, repeatingTime);
            button.Invoke();
        }


        public void ButtonClickByName(string name, int repeatingTime = 0)
        {
            var button = ButtonFindByName(name, repeatingTime);
            button.Click();
        }

        public void ButtonClickByAutomationID(string name, int repeatingTime = 0)
        {
            var button = ButtonFindByAutomationID(name, repeatingTime);
            button.Click();
        }

        /// <summary>
        /// Returns the button's IsEnabled value. A missing button ends in the search's exception,
        /// not in false.
        /// </summary>
        public bool ButtonIsEnabled(string value, int repeatingTime = 0)
        {
            var button = ButtonFindBy(value, repeatingTime);
            if (button.IsEnabled)
            {
                return true;
            }
            else return false;
        }


        public bool ButtonExist(string value, int repeatingTime = 0)
        {
            try
            {
                // Only the search runs; the button it finds is discarded.
                ButtonFindBy(value, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// True unless the button reports IsOffscreen.
        /// </summary>
        public bool ButtonIsVisible(string value, int repeatingTime = 0)
        {
            var button = ButtonFindBy(value, repeatingTime);
            if (button.IsOffscreen) return false;
            return true;
        }


        /// <summary>
        /// Public search by name only, returning the match as a check box.
        /// </summary>
        public CheckBox CheckBoxFindByName(string name, int repeatingTime = 0)
        {
            CheckBox checkBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                checkBox = parent.FindFirstDescendant(cf => cf.ByName(name)).AsCheckBox();
                if (checkBox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return checkBox;
        }


        public void CheckBoxClickByName(string name, int repeatingTime = 0)
        {
            var checkBox = CheckBoxFindByName(name, repeatingTime);
            checkBox.Click();
        }

        /// <summary>
        /// Same as CheckBoxFindByName, but by automation id.
        /// </summary>
        public CheckBox CheckBoxFindByAutomationID(string name, int repeatingTime = 0)
        {
            CheckBox checkBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                checkBox = parent.FindFirstDescendant(cf => cf.ByAutomationId(name)).AsCheckBox();
                if (checkBox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return checkBox;
        }


        public void CheckBoxClickByAutomationID(string name, int repeatingTime = 0)
        {
            var checkBox = CheckBoxFindByAutomationID(name, repeatingTime);
            checkBox.Click();
        }

        /// <summary>
        /// Private search used by the click, existence and checked-state members, trying the id
        /// first and the name second.
        /// </summary>
        private CheckBox CheckBoxFindBy(string name, int repeatingTime = 0)
        {
            CheckBox checkBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                checkBox = parent.FindFirstDescendant(cf => cf.ByAutomationId(name))?.AsCheckBox();
                if (checkBox == null)
                {
                    checkBox = parent.FindFirstDescendant(cf => cf.ByName(name))?.AsCheckBox();
                }

                if (checkBox == null)
                    throw new ElementNotFoundException(
                        ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return checkBox;
        }


        /// <summary>
        /// Sends a mouse click. The resulting state is not checked here, so CheckBoxIsChecked can
        /// be used to confirm it.
        /// </summary>
        public void CheckBoxClickBy(string name, int repeatingTime = 0)
        {
            var checkBox = CheckBoxFindBy(name, repeatingTime);
            checkBox.Click();
        }

        public void CheckBoxDoubleClickBy(string name, int repeatingTime = 0)
        {
            var checkBox = CheckBoxFindBy(name, repeatingTime);

            checkBox.DoubleClick();
        }


        public bool CheckBoxExist(string name, int repeatingTime = 0)
        {
            try
            {
                CheckBoxFindBy(name, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// IsChecked is a nullable bool, so both false and the indeterminate null state give false
        /// here; only a checked box gives true.
        /// </summary>
        public bool CheckBoxIsChecked(string name, int repeatingTime = 0)
        {
            var checkBox = CheckBoxFindBy(name, repeatingTime);
            if (checkBox.IsChecked != true) return false;
            return true;
        }


        /// <summary>
        /// Public search by name only. Unlike TextBoxFind, it does not store the result for
        /// InsertToTextBox.
        /// </summary>
        public TextBox TextBoxFindByName(string name, int repeatingTime = 0)
        {
            TextBox textBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                textBox = parent.FindFirstDescendant(cf => cf.ByName(name)).AsTextBox();
                if (textBox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return textBox;
        }

        /// <summary>
        /// Automation id counterpart of TextBoxFindByName.
        /// </summary>
        public TextBox TextBoxFindByAutomationID(string name, int repeatingTime = 0)
        {
            TextBox textBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                textBox = parent.FindFirstDescendant(cf => cf.ByAutomationId(name)).AsTextBox();
                if (textBox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(name));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return textBox;
        }


        public void TextBoxClickByName(string name, int repeatingTime = 0)
        {
            var textBox = TextBoxFindByName(name, repeatingTime);
            textBox.Click();
        }

        public void TextBoxClickByAutomationID(string name, int repeatingTime = 0)
        {
            var textBox = TextBoxFindByAutomationID(name, repeatingTime);
            textBox.Click();
        }

        /// <summary>
        /// Private id-then-name search shared by TextBoxFind, the click methods, and the existence
        /// and visibility checks.
        /// </summary>
        private TextBox TextBoxFindBy(string value, int repeatingTime = 0)
        {
            TextBox textBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                textBox = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsTextBox();
                if (textBox == null)
                {
                    textBox = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsTextBox();
                }

                if (textBox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return textBox;
        }

        /// <summary>
        /// Stores the found text box for a following InsertToTextBox or ReadFromTextBox, which is
        /// how text is written or read after a search by value.
        /// </summary>
        public void TextBoxFind(string value, int repeatingTime = 0)
        {
            textBoxGeneral = TextBoxFindBy(value, repeatingTime);
        }

        /// <summary>
        /// Takes the element at index id from the last FindAllChildrenBy or FindAllDescendentsBy
        /// result as the text box, then clears that array, so a second call needs a new collection
        /// search. Example: after FindAllChildrenBy("field") finds two, 1 takes the second.
        /// </summary>
        public void TextBoxFindBy(int id)
        {
            var arr = elementArrayGeneral;
            elementArrayGeneral = null;
            textBoxGeneral = arr[id].AsTextBox();
        }

        /// <summary>
        /// Clears any stored text box so that a later InsertToTextBox cannot act on an older one,
        /// then clicks the box just found.
        /// </summary>
        public void TextBoxClickBy(string name, int repeatingTime = 0)
        {
            var textBox = TextBoxFindBy(name, repeatingTime);
            this.textBoxGeneral = null;
            textBox.Click();
        }

        public void TextBoxDoubleClickBy(string name, int repeatingTime = 0)
        {
            var textBox = TextBoxFindBy(name, repeatingTime);
            textBoxGeneral = null;
            textBox.DoubleClick();
        }

        /// <summary>
        /// Sets the Text of the text box stored by TextBoxFind or TextBoxFindBy(int) and then
        /// clears it, so each stored box serves one insert or read only.
        /// </summary>
        public void InsertToTextBox(string text)
        {
            var textBox = textBoxGeneral;
            textBoxGeneral = null;
            textBox.Text = text;
        }

        /// <summary>
        /// Reads the stored text box's text and clears it, so a read after an insert needs a new
        /// find between the two.
        /// </summary>
        public string ReadFromTextBox()
        {
            var textBox = textBoxGeneral;
            textBoxGeneral = null;
            return textBox.Text;
        }

        public bool TextBoxExist(string name, int repeatingTime = 0)
        {
            try
            {
                TextBoxFindBy(name, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// True unless the text box is offscreen.
        /// </summary>
        public bool TextBoxIsVisible(string name, int repeatingTime = 0)
        {
            var textBox = TextBoxFindBy(name, repeatingTime);
            if (textBox.IsOffscreen) return false;
            return true;
        }

        /// <summary>
        /// Private id-then-name radio button search used by the click, checked and existence
        /// members.
        /// </summary>
        private RadioButton RadioButtonFindBy(string value, int repeatingTime = 0)
        {
            RadioButton radioButton = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                radioButton = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsRadioButton();
                if (radioButton == null)
                {
                    radioButton = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsRadioButton();
                }

                if (radioButton == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return radioButton;
        }


        public void RadioButtonClickBy(string value, int repeatingTime = 0)
        {
            var radioButton = RadioButtonFindBy(value, repeatingTime);
            radioButton.Click();
        }

        public void RadioButtonDoubleClickBy(string value, int repeatingTime = 0)
        {
            var radioButton = RadioButtonFindBy(value, repeatingTime);

            radioButton.DoubleClick();
        }

        /// <summary>
        /// Returns the radio button's IsChecked value. A missing button ends in the search's
        /// exception.
        /// </summary>
        public bool RadioIsChecked(string value, int repeatingTime = 0)
        {
            var radioButton = RadioButtonFindBy(value, repeatingTime);
            if (radioButton.IsChecked)
            {
                return true;
            }
            else return false;
        }

        public bool RadioButtonExist(string value, int repeatingTime = 0)
        {
            try
            {
                RadioButtonFindBy(value, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        public bool RadioButtonIsVisible(string value, int repeatingTime = 0)
        {
            var radioButton = RadioButtonFindBy(value, repeatingTime);
            if (radioButton.IsOffscreen) return false;
            return true;
        }


        /// <summary>
        /// Name-only search behind RadioButtonClickByName.
        /// </summary>
        private RadioButton RadioButtonFindByName(string value, int repeatingTime = 0)
        {
            RadioButton radioButton = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                radioButton = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsRadioButton();
                if (radioButton == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return radioButton;
        }


        public void RadioButtonClickByName(string value, int repeatingTime = 0)
        {
            var radioButton = RadioButtonFindByName(value, repeatingTime);
            radioButton.Click();
        }

        /// <summary>
        /// Automation-id-only search behind RadioButtonClickByAutoID.
        /// </summary>
        private RadioButton RadioButtonFindByAutoID(string value, int repeatingTime = 0)
        {
            RadioButton radioButton = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                radioButton = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsRadioButton();
                if (radioButton == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return radioButton;
        }

        public void RadioButtonClickByAutoID(string value, int repeatingTime = 0)
        {
            var radioButton = RadioButtonFindByAutoID(value, repeatingTime);
            radioButton.Click();
        }

        /// <summary>
        /// Unlike the other searches, each query here also requires the ComboBox control type, so
        /// an element of another type with the same name or id is skipped.
        /// </summary>
        private ComboBox ComboBoxFindBy(string value, int repeatingTime = 0)
        {
            ComboBox combobox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                combobox = parent.FindFirstDescendant(cf => (cf.ByAutomationId(value))
                    .And(cf.ByControlType(ControlType.ComboBox)))?.AsComboBox();
                if (combobox == null)
                {
                    combobox = parent.FindFirstDescendant(cf => (cf.ByName(value))
                        .And(cf.ByControlType(ControlType.ComboBox)))?.AsComboBox();
                }

                if (combobox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return combobox;
        }


        /// <summary>
        /// Selects an item by its zero-based index.
        /// </summary>
        public void ComboBoxSelectBy(string value, int id, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            combobox.Select(id);
        }

        /// <summary>
        /// Selects the item whose text equals itemId.
        /// </summary>
        public void ComboBoxSelectBy(string value, string itemId, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            combobox.Select(itemId);
        }

        public void ComboBoxClickBy(string value, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            combobox.Click();
        }

        /// <summary>
        /// Clicks the item at zero-based index id of the combo box's Items.
        /// </summary>
        public void ComboBoxClickBy(string value, int id, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            // Items is read only after the find succeeds; an index past the last item throws.
            var item = combobox.Items[id];
            item.Click();
        }

        public void ComboBoxDoubleClickBy(string value, int id, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            var item = combobox.Items[id];
            item.DoubleClick();
        }

        /// <summary>
        /// Opens the combo box's drop-down list.
        /// </summary>
        public void ComboBoxExpand(string value, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            combobox.Expand();
        }

        public bool ComboBoxExist(string value, int repeatingTime = 0)
        {
            try
            {
                ComboBoxFindBy(value, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// True unless the combo box reports IsOffscreen.
        /// </summary>
        public bool ComboBoxIsVisible(string value, int repeatingTime = 0)
        {
            var combobox = ComboBoxFindBy(value, repeatingTime);
            if (combobox.IsOffscreen) return false;
            return true;
        }

        /// <summary>
        /// Searches by name first and then by automation id, the reverse order of TreeFind, and
        /// wraps the match as a tree item.
        /// </summary>
        public TreeItem TreeItemFindBy(string value, int repeatingTime = 0)
        {
            TreeItem treeItem = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                treeItem = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsTreeItem();
                if(treeItem == null)
                {
                    treeItem = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsTreeItem();
                }

                if (treeItem == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return treeItem;
        }

        public void TreeItemClickBy(string value, int repeatingTime = 0)
        {
            var treeItem = TreeItemFindBy(value, repeatingTime);
            treeItem.Click();
        }

        public void TreeItemDoubleClickBy(string value, int repeatingTime = 0)
        {
            var treeItem = TreeItemFindBy(value, repeatingTime);
            treeItem.DoubleClick();
        }

        /// <summary>
        /// Finds a tree by id and then by name. Besides returning it, keeps it in treeGeneral for a
        /// following VerticalScrollBy.
        /// </summary>
        public Tree TreeFind(string value, int repeatingTime = 0)
        {
            Tree tree = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                tree = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsTree();
                if (tree == null)
                {
                    tree = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsTree();
                }

                if (tree == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));
            // When the wait ends in an exception this line is skipped, and any tree stored earlier
            // stays in place.
            this.treeGeneral = tree;
            return tree;
        }

        /// <summary>
        /// Same search as TreeFind, for callers that only need the tree stored.
        /// </summary>
        public void TreeFindBy(string value, int repeatingTime = 0)
        {
            TreeFind(value, repeatingTime);
        }

        /// <summary>
        /// Clicks the descendant at index id of the found tree and clears the stored tree first.
        /// Unlike most methods here, repeatingTime has no default.
        /// </summary>
        public void TreeClickBy(string value, int id, int repeatingTime)
        {
            var tree = TreeFind(value, repeatingTime);
            this.treeGeneral = null;
            // FindAllDescendants runs with no condition, so every element below the tree counts
            // toward id, including nested items.
            var treeItem = tree.FindAllDescendants()[id].AsTreeItem();
            treeItem.Click();
        }

        public bool TreeItemExist(string value, int repeatingTime = 0)
        {
            try
            {
                TreeItemFindBy(value, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// Finds a list by id and then by name, returning it and keeping it in listBoxGeneral for a
        /// following VerticalScrollBy.
        /// </summary>
        public ListBox ListFindBy(string value, int repeatingTime = 0)
        {
            ListBox listBox = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                listBox = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsListBox();
                if (listBox == null)
                {
                    listBox = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsListBox();
                }

                if (listBox == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));
            listBoxGeneral = listBox;
            return listBox;
        }

        /// <summary>
        /// Private id-then-name search for a single list item anywhere beneath the scope.
        /// </summary>
        private ListBoxItem ListItemFindBy(string value, int repeatingTime = 0)
        {
            ListBoxItem listBoxItem = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                listBoxItem = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsListBoxItem();
                if (listBoxItem == null)
                {
                    listBoxItem = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsListBoxItem();
                }

                if (listBoxItem == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return listBoxItem;
        }

        public void ListItemClickBy(string value, int repeatingTime = 0)
        {
            var listBoxItem = ListItemFindBy(value, repeatingTime);
            listBoxItem.Click();
        }

        public void ListItemDoubleClickBy(string value, int repeatingTime = 0)
        {
            var listBoxItem = ListItemFindBy(value, repeatingTime);
            listBoxItem.DoubleClick();
        }

        /// <summary>
        /// Clicks the direct child at index id of the found list. The list stays in listBoxGeneral,
        /// since this method does not clear it.
        /// </summary>
        public void ListClickBy(string value, int id, int repeatingTime = 0)
        {
            var list = ListFindBy(value, repeatingTime);
            // Direct children only, so items of nested lists do not count toward id.
            var listBoxItem = list.FindAllChildren()[id].AsListBoxItem();
            listBoxItem.Click();
        }

        /// <summary>
        /// ListItemFindBy throws when nothing matches, so an absent item reaches the caller as that
        /// exception rather than as false.
        /// </summary>
        public bool ListItemExist(string value, int repeatingTime = 0)
        {
            var listBoxItem = ListItemFindBy(value, repeatingTime);
            if (listBoxItem != null)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Indexes the found list's direct children; an id past the last child throws
        /// IndexOutOfRangeException rather than returning false.
        /// </summary>
        public bool ListItemExist(string value, int id, int repeatingTime = 0)
        {
            var list = ListFindBy(value, repeatingTime);
            var listItem = list.FindAllChildren()[id].AsListBoxItem();
            if (listItem != null)
            {
                return true;
            }
            else return false;
        }

        public bool ListExist(string value, int repeatingTime = 0)
        {
            try
            {
                ListFindBy(value, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// Double-click form of ListClickBy, with the same zero-based indexing of the list's direct
        /// children.
        /// </summary>
        public void ListDoubleClickBy(string value, int id, int repeatingTime = 0)
        {
            var list = ListFindBy(value, repeatingTime);
            var listItem = list.FindAllChildren()[id].AsListBoxItem();
            listItem.DoubleClick();
        }

        /// <summary>
        /// Tries the name first and then the automation id, and wraps the match as a label.
        /// </summary>
        private Label LabelFindBy(string value, int repeatingTime = 0)
        {
            Label label = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                label = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsLabel();
                if (label == null)
                {
                    label = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsLabel();
                }

                if (label == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return label;
        }


        public void LabelClickBy(string value, int repeatingTime = 0)
        {
            var label = LabelFindBy(value, repeatingTime);
            label.Click();
        }

        public void LabelDoubleClickBy(string value, int repeatingTime = 0)
        {
            var label = LabelFindBy(value, repeatingTime);
            label.DoubleClick();
        }

        /// <summary>
        /// Returns the found label's Name property.
        /// </summary>
        public string LabelGetName(string value, int repeatingTime = 0)
        {
            var label = LabelFindBy(value, repeatingTime);
            return label.Name;
        }

        public bool LabelExist(string value, int repeatingTime = 0)
        {
            try
            {
                LabelFindBy(value, repeatingTime);
            }
            catch (Exception e)
            {
                if (e is NullReferenceException)
                {
                    return false;
                }

                if (e.Message == "Timeout occurred in retry")
                {
                    return false;
                }

                throw;
            }

            return true;
        }

        public bool LabelIsVisible(string value, int repeatingTime = 0)
        {
            var label = LabelFindBy(value, repeatingTime);
            if (label.IsOffscreen) return false;
            return true;
        }

        /// <summary>
        /// Tries the name first and then the automation id, and wraps the match as a progress bar.
        /// </summary>
        private ProgressBar ProgressFindBy(string value, int repeatingTime = 0)
        {
            ProgressBar progress = null;
            var element = lookedElement;
            lookedElement = null;
            Retry.WhileException(() =>
            {
                var parent = element ?? app.GetMainWindow(automation);
                progress = parent.FindFirstDescendant(cf => cf.ByName(value))?.AsProgressBar();
                if (progress == null)
                {
                    progress = parent.FindFirstDescendant(cf => cf.ByAutomationId(value))?.AsProgressBar();
                }

                if (progress == null) throw new ElementNotFoundException(ExceptionMessagesProvider.CreateMessage(value));
            }, TimeSpan.FromMilliseconds(repeatingTime));

            return progress;
        }
       

        /// <summary>
        /// Blocks until the progress bar's Value equals its Maximum exactly, reading it every
        /// repeatingTime milliseconds; the same number also bounds the search. Example: with 500,
        /// the bar is read about twice a second.
        /// </summary>
        public void ProgressWaitBy(string value, int repeatingTime = 0)
        {
            var progress = ProgressFindBy(value, repeatingTime);
            while(progress.Value != progress.Maximum)
            {
                System.Threading.Thread.Sleep(repeatingTime);
            }
        }

        /// <summary>
        /// Picks scroll bar id among the direct children of the tree stored by TreeFind or, failing
        /// that, the list stored by ListFindBy, and scrolls it one step of the chosen kind. Both
        /// stored controls are cleared on entry, so each find serves one scroll only.
        /// </summary>
        public void VerticalScrollBy(int id, EnumProviderScrollBarsVertical type)
        {
            var listBox = listBoxGeneral;
            var tree = treeGeneral;
            listBoxGeneral = null;
            treeGeneral = null;
            VerticalScrollBar verticalScrollBar = null;
            AutomationElement[] automationElements = null;
            try
            {
                // With no stored tree, this call throws NullReferenceException, which sends
                // control to the list branch; when both are stored, the tree is used.
                automationElements = tree.FindAllChildren();
            }
            catch (Exception)
            {
                try
                {
                    automationElements = listBox.FindAllChildren();
                }
                catch (Exception)
                {
                    // Reached when the list query fails as well, as when neither a tree nor a list
                    // was stored.
                    throw new ElementNotFoundException("Error: Before Finding ScrollBar, you must find tree or list, in which scrollbar is nested !");
                }
            }
            // The index counts every direct child, not only scroll bars, so id must give the
            // scroll bar's position among all children.
            verticalScrollBar = automationElements[id].AsVerticalScrollBar();
            // Normal steps use the bar's small increment and large steps its large one. A value
            // outside these four cases does nothing.
            switch (type)
            {
                case EnumProviderScrollBarsVertical.NormalUp:
                    verticalScrollBar.ScrollUp();
                    break;
                case EnumProviderScrollBarsVertical.LargeUp:
                    verticalScrollBar.ScrollUpLarge();
                    break;
                case EnumProviderScrollBarsVertical.NormalDown:
                    verticalScrollBar.ScrollDown();
                    break;
                case EnumProviderScrollBarsVertical.LargeDown:
                    verticalScrollBar.ScrollDownLarge();
                    break;
            }
        }

        /// <summary>
        /// Captures the whole screen, not only the application's window, writes it to location, and
        /// disposes of the image once it is saved.
        /// </summary>
        public void CaptureScreenshot(string location)
        {
            using (var image = Capture.Screen())
            {
                image.ToFile(location);
            }
        }

        /// <summary>
        /// Moves the cursor at once to the screen coordinates x, y.
        /// </summary>
        public void MouseJump(int x, int y)
        {
            Mouse.Position = new Point(x, y);
        }

        public void MouseSlowMoveBy(int x, int y)
        {
        }

        /// <summary>
        /// Turns the mouse wheel by x at the cursor's current position.
        /// </summary>
        public void MouseScroll(int x)
        {
            Mouse.Scroll(x);
        }

        /// <summary>
        /// Clicks the left button at the cursor's current position.
        /// </summary>
        public void MouseClick()
        {
            Mouse.Click();
        }


        /// <summary>
        /// Types the character through keyboard input into whatever window has the focus.
        /// </summary>
        public void KeyBoardType(char c)
        {
            Keyboard.Type(c);
        }

        /// <summary>
        /// Keys in the order of EnumProviderPressSpecialKeys, whose values run from 0 without a gap.
        /// </summary>
        private static readonly VirtualKeyShort[] specialKeys =
        {
            VirtualKeyShort.ENTER, VirtualKeyShort.SPACE, VirtualKeyShort.ESCAPE, VirtualKeyShort.SHIFT,
            VirtualKeyShort.CONTROL, VirtualKeyShort.ALT, VirtualKeyShort.BACK, VirtualKeyShort.TAB,
            VirtualKeyShort.UP, VirtualKeyShort.DOWN, VirtualKeyShort.LEFT, VirtualKeyShort.RIGHT,
            VirtualKeyShort.DELETE,
        };

        /// <summary>
        /// Types one special key through keyboard input into whatever window has the focus.
        /// </summary>
        public void KeyBoardTypeSpecialKeys(EnumProviderPressSpecialKeys keys)
        {
            // The enum value is used as the array index: 0 gives ENTER and 12 gives DELETE, and a
            // value outside 0 to 12 throws IndexOutOfRangeException.
            Keyboard.Type(specialKeys[(int)keys]);
        }
    }
}
