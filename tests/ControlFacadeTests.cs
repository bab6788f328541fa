/*
 * Drives the FWHandler facades against one OwnForm, opened once for the fixture on a UI thread of
 * its own, and checks each effect through Read, which runs the read on that thread. The form and
 * its click counters are shared by every test, so a test reads a counter before acting and
 * compares against that value plus its own clicks. Several facades act on what an earlier call
 * found or scoped, such as ListExists, Window.Find or FindDescendants, so the order of calls
 * inside a test matters. The last two tests cover a missing element: Exist checks give false, and
 * actions throw once their wait has passed.
 */
using System;
using System.Diagnostics;
using System.IO;
using FWHandler;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// The facades of ATF.cs, as the suites call them, against a form of the tests' own.
    /// </summary>
    [TestFixture]
    public class ControlFacadeTests
    {
        /// <summary>
        /// Opened in Open and closed in Shut, once for the whole fixture, so state left by one test
        /// is seen by the next.
        /// </summary>
        private OwnForm form;

        [OneTimeSetUp]
        public void Open()
        {
            form = OwnForm.Open();
        }

        [OneTimeTearDown]
        public void Shut()
        {
            form.Shut();
        }

        [Test]
        public void ButtonClicksInvokesAndTellsEnabled()
        {
            var before = form.Read(() => form.OkClicks);
            // Three presses: twice by the id ok, then once by the text OK. The +3 below expects
            // each press to reach the form's own Ok and not Inner, which has the same name.
            FWHandler.Button.Click("ok").Invoke("ok").ClickByName("OK");
            Assert.AreEqual(before + 3, form.Read(() => form.OkClicks));
            Assert.IsTrue(FWHandler.Button.IsEnabled("ok"));
            Assert.IsFalse(FWHandler.Button.IsEnabled("off"));
        }

        [Test]
        public void CheckBoxAndRadioButtonChange()
        {
            // The state is read first because an earlier test may already have toggled the box.
            var was = form.Read(() => form.Check.Checked);
            FWHandler.CheckBox.Click("check");
            Assert.AreEqual(!was, form.Read(() => form.Check.Checked));
            Assert.AreEqual(!was, FWHandler.CheckBox.IsChecked("check"));

            FWHandler.RadioButton.Click("radio2");
            Assert.IsTrue(FWHandler.RadioButton.IsChecked("radio2"));
            // One is Radio's text, and both radio buttons sit directly on the form, so choosing
            // One clears radio2.
            FWHandler.RadioButton.ClickByName("One");
            Assert.IsTrue(form.Read(() => form.Radio.Checked));
            Assert.IsFalse(FWHandler.RadioButton.IsChecked("radio2"));
        }

        [Test]
        public void ComboBoxSelectsByIndexTextAndItem()
        {
            // The items are Red, Green and Blue, so index 2 is Blue.
            FWHandler.ComboBox.Select("combo", 2);
            Assert.AreEqual("Blue", form.Read(() => form.Combo.SelectedItem));
            FWHandler.ComboBox.Select("combo", "Green");
            Assert.AreEqual("Green", form.Read(() => form.Combo.SelectedItem));
            FWHandler.ComboBox.Click("combo", 0, 0);
            Assert.AreEqual("Red", form.Read(() => form.Combo.SelectedItem));
        }

        [Test]
        public void InputTypesKeysAndUsesTheMouse()
        {
            // Trace: a, then b, then Backspace leaves a; c gives ac, ArrowLeft puts the caret
            // between a and c, and x lands there, giving axc. The text is emptied first because
            // other tests write to it.
            FWHandler.TextBox.Find("text").Text = "";
            FWHandler.TextBox.Click("text");
            Input.KeyBoardType('a').KeyBoardType('b')
                .KeyBoardSpecialType(EnumProviderPressSpecialKeys.Backspace).KeyBoardType('c')
                .KeyBoardSpecialType(EnumProviderPressSpecialKeys.ArrowLeft).KeyBoardType('x');
            Assert.AreEqual("axc", form.Read(() => form.Text1.Text));

            var clicks = form.Read(() => form.OkClicks);
            // Enter in the single-line box fires the form's AcceptButton, which is Ok, and the
            // mouse click at a point 5 pixels inside Ok adds a second click.
            Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
            var ok = form.Read(() => form.Ok.PointToScreen(new System.Drawing.Point(5, 5)));
            Input.MouseJump(ok.X, ok.Y).MouseClick();
            Assert.AreEqual(clicks + 2, form.Read(() => form.OkClicks));

            form.Read(() => form.LongList.TopIndex = 10);
            var list = form.Read(() => form.LongList.PointToScreen(new System.Drawing.Point(5, 5)));
            // Starting from TopIndex 10, a scroll of -3 is expected to move the first shown line
            // down by three, to 13.
            Input.MouseJump(list.X, list.Y).MouseScroll(-3);
            Assert.AreEqual(13, form.Read(() => form.LongList.TopIndex));
        }

        [Test]
        public void LabelListAndTreeItems()
        {
            Assert.AreEqual("Hello", FWHandler.Label.ElementName("label"));
            Assert.IsTrue(FWHandler.Label.IsVisible("Hello"));

            ListItem.Click("list", 1, 0);
            Assert.AreEqual(1, form.Read(() => form.List.SelectedIndex));
            ListItem.Click("Item 2");
            Assert.AreEqual(2, form.Read(() => form.List.SelectedIndex));
            Assert.IsTrue(ListItem.ListItemExist("list", 0, 0));

            // Leaf 1 can be reached because the form expands the tree when it is shown. Tree.Click
            // with index 0 then picks Root, the only top node.
            FWHandler.TreeItem.Click("Leaf 1");
            Assert.AreEqual("Leaf 1", form.Read(() => form.Tree.SelectedNode.Text));
            FWHandler.Tree.Click("tree", 0);
            Assert.AreEqual("Root", form.Read(() => form.Tree.SelectedNode.Text));
        }

        [Test]
        public void ProgressBarWaitReturnsWhenFull()
        {
            // Fill adds one every 30 ms, from 0 up to the maximum of 5, so Wait is expected to
            // return only once the bar is full.
            form.Fill();
            FWHandler.ProgressBar.Wait("progress", 20);
            Assert.AreEqual(5, form.Read(() => form.Progress.Value));
        }

        [Test]
        public void ScrollBarScrollsTheListOrTreeFoundBefore()
        {
            form.Read(() => form.LongList.TopIndex = 0);
            FWHandler.List.ListExists("longlist");
            // ListExists leaves longlist as the element that ScrollBarsHandler then scrolls. A
            // page down from the top is expected to move more than one line.
            FWHandler.List.ScrollBarsHandler.Scroll(0, EnumProviderScrollBarsVertical.LargeDown);
            Assert.Greater(form.Read(() => form.LongList.TopIndex), 1);

            form.Read(() => form.LongTree.TopNode = form.LongTree.Nodes[0]);
            // Here the tree is found by Find, and one normal step down moves the top node from
            // Node 0 to Node 1.
            FWHandler.Tree.Find("longtree").ScrollBarsHandler.Scroll(0, EnumProviderScrollBarsVertical.NormalDown);
            Assert.AreEqual("Node 1", form.Read(() => form.LongTree.TopNode.Text));
        }

        [Test]
        public void TextBoxFoundByIdOrByIndex()
        {
            FWHandler.TextBox.Find("text").Text = "by id";
            Assert.AreEqual("by id", FWHandler.TextBox.Find("text").Text);
            FWHandler.Window.FindDescendants("text");
            FWHandler.TextBox.Find(0).Text = "by index";
            Assert.AreEqual("by index", form.Read(() => form.Text1.Text));
        }

        [Test]
        public void WindowScopeServesExactlyOneLookup()
        {
            var ok = form.Read(() => form.OkClicks);
            var inner = form.Read(() => form.InnerClicks);
            // The panel scope makes ok resolve to Inner, which has the same name as the form's Ok.
            // The unscoped call after it must reach Ok again.
            FWHandler.Window.Find("panel").Button.Click("ok");
            Assert.AreEqual(inner + 1, form.Read(() => form.InnerClicks));
            FWHandler.Button.Click("ok");
            Assert.AreEqual(ok + 1, form.Read(() => form.OkClicks));

            // Both boxes are named box and each holds a label named name, so index 1 of the scoped
            // search is the Second box, while an unscoped search finds First.
            Assert.AreEqual("Second", FWHandler.Window.FindDescendants("box").SelectSpecificId(1).Label.ElementName("name"));
            Assert.AreEqual("First", FWHandler.Label.ElementName("name"));
            // By name, where no automation id matches.
            Assert.AreEqual("Second", FWHandler.Window.FindChildrens("Second box").SelectSpecificId(0).Label.ElementName("name"));
            Assert.AreEqual("First", FWHandler.Window.FindDescendants("First box").SelectSpecificId(0).Label.ElementName("name"));
        }

        [Test]
        public void MenuItemOfTheAttachedWindowIsClicked()
        {
            var before = form.Read(() => form.CountClicks);
            FWHandler.MenuItem.Click("Count");
            Assert.AreEqual(before + 1, form.Read(() => form.CountClicks));
        }

        [Test]
        public void WindowActsOnChildrenByIndex()
        {
            var inner = form.Read(() => form.InnerClicks);
            // All three calls act on child 0 of the panel, which is Inner. The double click is
            // expected to add more than one click, and only right-button clicks count toward
            // InnerRightClicks, which no other test makes.
            FWHandler.Window.Click("panel", 0).DoubleClick("panel", 0).RightClick("panel", 0);
            Assert.Greater(form.Read(() => form.InnerClicks), inner + 1);
            Assert.AreEqual(1, form.Read(() => form.InnerRightClicks));
            Assert.AreEqual("Inner", FWHandler.Window.ElementGetName("panel", 0, 0));
            Assert.IsTrue(FWHandler.Window.ElementIsVisible("panel", 0, 0));
        }

        [Test]
        public void WindowNameSizeAndState()
        {
            var process = Process.GetCurrentProcess();
            App.AppAttachNewWindow(process.ProcessName, process.MainWindowTitle, 5000);
            Assert.AreEqual("Own form", FWHandler.Window.GetWindowName());
            Assert.AreEqual(form.Read(() => form.Width), FWHandler.Window.GetWidth());
            Assert.AreEqual(form.Read(() => form.Height), FWHandler.Window.GetHeight());

            // The window manager answers a little later.
            FWHandler.Window.Maximize();
            // After(3000, 50) polls every 50 ms for up to 3 s.
            Assert.That(() => FWHandler.Window.GetWidth(), Is.GreaterThanOrEqualTo(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width).After(3000, 50));
            FWHandler.Window.Minimaze();
            Assert.That(() => form.Read(() => form.WindowState), Is.EqualTo(System.Windows.Forms.FormWindowState.Minimized).After(3000, 50));
            // Minimizing the window makes its controls count as not visible. The state is then set
            // back to Normal so later tests see the form.
            Assert.IsFalse(FWHandler.Window.ElementIsVisible("ok"));
            form.Read(() => form.WindowState = System.Windows.Forms.FormWindowState.Normal);
        }

        [Test]
        public void CaptureScreenWritesTheFormatTheExtensionNames()
        {
            var png = Path.Combine(Path.GetTempPath(), "capture.png");
            var jpg = Path.Combine(Path.GetTempPath(), "capture.jpg");
            // The first bytes of each file are compared, checking that the format written follows
            // the extension of the path.
            CaptureScr.CaptureScreen(png);
            CaptureScr.CaptureScreen(jpg);
            CollectionAssert.AreEqual(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, Head(png, 4));
            CollectionAssert.AreEqual(new byte[] { 0xFF, 0xD8 }, Head(jpg, 2));
        }

        private static byte[] Head(string path, int count)
        {
            var head = new byte[count];
            // Bytes that are not read stay zero, so a file shorter than count fails the
            // comparison.
            using (var file = File.OpenRead(path)) file.Read(head, 0, count);
            return head;
        }

        [Test]
        public void ExistChecksAreFalseForAMissingElement()
        {
            Assert.IsFalse(FWHandler.Button.Exist("missing"));
            Assert.IsFalse(FWHandler.CheckBox.Exist("missing"));
            Assert.IsFalse(FWHandler.ComboBox.Exist("missing"));
            Assert.IsFalse(FWHandler.Label.Exist("missing"));
            Assert.IsFalse(FWHandler.List.ListExists("missing"));
            Assert.IsFalse(FWHandler.MenuItem.Exist("missing"));
            Assert.IsFalse(FWHandler.RadioButton.Exist("missing"));
            Assert.IsFalse(FWHandler.TextBox.Exist("missing"));
            Assert.IsFalse(FWHandler.TreeItem.Exist("missing"));
            Assert.IsFalse(FWHandler.Window.ElementExists("missing"));
        }

        [Test]
        public void ActionsOnAMissingElementThrowOnceTheirTimeHasPassed()
        {
            var watch = Stopwatch.StartNew();
            // 300 is the wait in milliseconds; the TimeoutException comes no sooner than that and
            // wraps an ElementNotFoundException.
            var error = Assert.Throws<TimeoutException>(() => FWHandler.Button.Click("missing", 300));
            Assert.GreaterOrEqual(watch.ElapsedMilliseconds, 300);
            Assert.IsInstanceOf<ElementNotFoundException>(error.InnerException);
            // The item check has no catch of its own: a missing item throws rather than gives false.
            Assert.Throws<TimeoutException>(() => ListItem.ListItemExist("missing"));
        }
    }
}
