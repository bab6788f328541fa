/*
 * Builds a form holding one of each control that the facade tests drive, runs it with
 * Application.Run on a background STA thread, and hands it back once it has been shown and
 * attached. Its controls live on that thread, so tests reach them only through Read, Fill and
 * Shut, which go through Invoke. The public counters grow with each click and are never reset,
 * which is why tests compare against a value they read first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// A form of the tests' own with the controls that Notepad has no use for, shown on a UI
    /// thread of its own; the tests attach to it as this process's window.
    /// </summary>
    public class OwnForm : Form
    {
        public readonly Button Ok = new Button { Name = "ok", Text = "OK", Location = new Point(10, 10) };
        /// <summary>
        /// Named ok like Ok, so only a lookup scoped to the panel tells the two apart.
        /// </summary>
        public readonly Button Inner = new Button { Name = "ok", Text = "Inner" };
        public readonly CheckBox Check = new CheckBox { Name = "check", Text = "Check", Location = new Point(100, 10) };
        public readonly RadioButton Radio = new RadioButton { Name = "radio", Text = "One", Location = new Point(200, 10) };
        public readonly ComboBox Combo = new ComboBox { Name = "combo", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 40) };
        public readonly TextBox Text1 = new TextBox { Name = "text", Location = new Point(150, 40) };
        public readonly ListBox List = new ListBox { Name = "list", Location = new Point(10, 70), Height = 80 };
        /// <summary>
        /// Forty items do not fit in 80 pixels, so this list can be scrolled.
        /// </summary>
        public readonly ListBox LongList = new ListBox { Name = "longlist", Location = new Point(150, 70), Height = 80 };
        public readonly TreeView Tree = new TreeView { Name = "tree", Location = new Point(300, 70), Height = 80 };
        public readonly TreeView LongTree = new TreeView { Name = "longtree", Location = new Point(450, 70), Height = 80 };
        public readonly ProgressBar Progress = new ProgressBar { Name = "progress", Maximum = 5, Location = new Point(10, 160) };
        public readonly ToolStripMenuItem Count = new ToolStripMenuItem("Count");
        public int OkClicks;
        public int CountClicks;
        public int InnerClicks;
        public int InnerRightClicks;

        private OwnForm()
        {
            Text = "Own form";
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(50, 50, 650, 400);
            Ok.Click += (sender, e) => OkClicks++;
            Count.Click += (sender, e) => CountClicks++;
            Inner.Click += (sender, e) => InnerClicks++;
            // Adds one only for the right button, so left clicks leave the count unchanged.
            Inner.MouseClick += (sender, e) => InnerRightClicks += e.Button == MouseButtons.Right ? 1 : 0;
            Combo.Items.AddRange(new object[] { "Red", "Green", "Blue" });
            List.Items.AddRange(new object[] { "Item 0", "Item 1", "Item 2" });
            LongList.Items.AddRange(Enumerable.Range(0, 40).Select(i => (object)("Line " + i)).ToArray());
            Tree.Nodes.Add("Root").Nodes.AddRange(new[] { new TreeNode("Leaf 0"), new TreeNode("Leaf 1") });
            LongTree.Nodes.AddRange(Enumerable.Range(0, 40).Select(i => new TreeNode("Node " + i)).ToArray());
            var panel = new Panel { Name = "panel", Location = new Point(10, 200), Size = new Size(120, 40) };
            panel.Controls.Add(Inner);
            Controls.AddRange(new Control[]
            {
                Ok, new Button { Name = "off", Text = "Off", Enabled = false, Location = new Point(10, 300) },
                Check, Radio, new RadioButton { Name = "radio2", Text = "Two", Location = new Point(300, 10) },
                Combo, Text1, new Label { Name = "label", Text = "Hello", Location = new Point(300, 40) },
                List, LongList, Tree, LongTree, Progress, panel, Box("First", 150), Box("Second", 300),
                new MenuStrip { Dock = DockStyle.Bottom, Items = { Count } },
            });
            AcceptButton = Ok;
            // The tree is expanded once the form is shown, so Leaf 0 and Leaf 1 appear as children
            // of Root.
            Shown += (sender, e) => Tree.ExpandAll();
        }

        private static Panel Box(string text, int x)
        {
            // Both boxes share the name box and each holds a label named name, so only the
            // accessible name tells them apart.
            var box = new Panel { Name = "box", AccessibleName = text + " box", Location = new Point(x, 200), Size = new Size(120, 40) };
            box.Controls.Add(new Label { Name = "name", Text = text });
            return box;
        }

        /// <summary>
        /// Shows a new form on its own UI thread and attaches the facades to this process.
        /// </summary>
        public static OwnForm Open()
        {
            OwnForm form = null;
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // The form is made on the new thread, so that thread owns its window and runs its
                // message loop.
                form = new OwnForm();
                form.Shown += (sender, e) => shown.Set();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive after the tests end.
            thread.IsBackground = true;
            thread.Start();
            // Waits up to ten seconds for Shown; after that it goes on regardless.
            shown.WaitOne(10000);
            FWHandler.App.AppAttachNewWindow(5000);
            return form;
        }

        /// <summary>
        /// Fills the progress bar step by step, as a running task would.
        /// </summary>
        public void Fill()
        {
            Invoke((MethodInvoker)(() =>
            {
                Progress.Value = 0;
                // Ticks every 30 ms, so the bar goes from 0 to its maximum of 5 in about 150 ms.
                // The timer keeps running, and Math.Min holds the value at 5.
                var timer = new System.Windows.Forms.Timer { Interval = 30 };
                timer.Tick += (sender, e) => Progress.Value = Math.Min(Progress.Maximum, Progress.Value + 1);
                timer.Start();
            }));
        }

        public T Read<T>(Func<T> read)
        {
            // Invoke runs the delegate on the form's thread and waits for it. Tests also pass
            // assignments here, and the value returned is the one assigned.
            return (T)Invoke(read);
        }

        public void Shut()
        {
            // Closing the form ends Application.Run, so its thread finishes.
            Invoke((MethodInvoker)Close);
        }
    }
}
