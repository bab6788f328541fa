// Stand-in for Windows Notepad in Czech: a plain Windows Forms program with what the Notepad
// suite in 003_UITests drives, named with Notepad's control ids. See README.
using System;
using System.IO;
using System.Windows.Forms;

namespace Notepad
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new NotepadForm());
        }
    }

    /// <summary>
    /// A text box that reports every text it is given, as the Windows edit control does.
    /// </summary>
    public class Edit : TextBox
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                var same = value == base.Text;
                base.Text = value;
                if (same) OnTextChanged(EventArgs.Empty);
            }
        }
    }

    public class NotepadForm : Form
    {
        private readonly Edit edit = new Edit { Name = "15", Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private readonly StatusStrip status = new StatusStrip { Name = "Stavový řádek", Visible = false };
        private readonly MenuStrip menu = new MenuStrip();
        private Form find;
        private string last = "";
        private string undo = "";
        private bool dirty;
        private bool closing;

        public NotepadForm()
        {
            Text = "Bez názvu – Poznámkový blok";
            Width = 800;
            Height = 600;
            edit.TextChanged += (sender, e) =>
            {
                if (edit.Text != last)
                {
                    undo = last;
                    last = edit.Text;
                }
                dirty = true;
            };
            AddMenu("Soubor", ("Nový", New), ("Otevřít...", Open), ("Ukončit", Close));
            AddMenu("Úpravy", ("Zpět", () => edit.Text = undo), ("Vyjmout", edit.Cut), ("Kopírovat", edit.Copy),
                ("Vložit", edit.Paste), ("Odstranit", () => edit.SelectedText = ""), ("Najít...", Find),
                ("Přejít...", GoTo), ("Vybrat vše", edit.SelectAll),
                ("Čas a datum", () => edit.SelectedText = DateTime.Now.ToShortTimeString() + " " + DateTime.Now.ToShortDateString()));
            AddMenu("Zobrazení", ("Stavový řádek", () => status.Visible = !status.Visible));
            AddMenu("Nápověda", ("O programu Poznámkový blok", () => Message(this, "O produktu Poznámkový blok", "Poznámkový blok", "OK", "")));
            Controls.Add(edit);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
            ActiveControl = edit;
            FormClosing += (sender, e) => e.Cancel = !closing && !Confirm(() =>
            {
                closing = true;
                Close();
            });
        }

        private void AddMenu(string name, params (string Name, Action Run)[] items)
        {
            var top = new ToolStripMenuItem(name);
            foreach (var item in items) top.DropDownItems.Add(item.Name, null, (sender, e) => item.Run());
            menu.Items.Add(top);
        }

        /// <summary>
        /// Sets the text as loaded, with nothing left to save.
        /// </summary>
        private void SetLoaded(string text)
        {
            edit.Text = text;
            dirty = false;
        }

        private void New()
        {
            if (Confirm(New)) SetLoaded("");
        }

        private void Open()
        {
            if (!Confirm(Open)) return;
            var types = new ComboBox { Name = "1136", DropDownStyle = ComboBoxStyle.DropDownList };
            types.Items.AddRange(new object[] { "Textové dokumenty (*.txt)", "Všechny soubory (*.*)" });
            types.SelectedIndex = 0;
            AskFile("Otevřít", "1148", "Otevřít", file => SetLoaded(File.ReadAllText(file)), types);
        }

        /// <summary>
        /// Asks to save text that would be lost. True when the action may go on now; after Uložit,
        /// Save As runs the pending action once it has saved.
        /// </summary>
        private bool Confirm(Action pending)
        {
            if (!dirty || edit.Text == "") return true;
            // Notepad's prompt also offers Storno, while this one has only Uložit and Neukládat;
            // closing it any other way returns Cancel, so Confirm gives false and the action
            // stops.
            var prompt = Dialog("Poznámkový blok", new Label { Text = "Chcete uložit změny do souboru Bez názvu?", AutoSize = true },
                new Button { Name = "CommandButton_6", Text = "Uložit", DialogResult = DialogResult.Yes },
                new Button { Name = "CommandButton_7", Text = "Neukládat", DialogResult = DialogResult.No });
            var answer = prompt.ShowDialog(this);
            if (answer == DialogResult.Yes)
            {
                AskFile("Uložit jako", "1001", "Uložit", file =>
                {
                    File.WriteAllText(file, edit.Text);
                    dirty = false;
                    pending();
                });
            }
            return answer == DialogResult.No;
        }

        /// <summary>
        /// Shows an Open or Save As dialog, whose Enter hands the file name on.
        /// </summary>
        private void AskFile(string title, string boxName, string accept, Action<string> done, params Control[] more)
        {
            // Notepad opens the Windows common file dialog here, while this stub shows a plain
            // modeless form with a text box and a button, so AskFile returns before a file is
            // chosen and done runs later from the button.
            var box = new TextBox { Name = boxName, Width = 400 };
            var button = new Button { Text = accept };
            var dialog = Dialog(title, box);
            dialog.Controls[0].Controls.AddRange(more);
            dialog.Controls[0].Controls.Add(button);
            button.Click += (sender, e) =>
            {
                dialog.Close();
                done(box.Text);
            };
            dialog.AcceptButton = button;
            dialog.ActiveControl = box;
            dialog.Show(this);
        }

        private void Find()
        {
            if (find != null && !find.IsDisposed)
            {
                find.Activate();
                return;
            }
            var what = new TextBox { Name = "1152", Width = 300 };
            var next = new Button { Name = "1", Text = "Najít další" };
            var cancel = new Button { Name = "2", Text = "Storno" };
            find = Dialog("Najít", new Label { Text = "Najít:", AutoSize = true }, what, next, cancel);
            next.Click += (sender, e) =>
            {
                var start = edit.SelectionStart + edit.SelectionLength;
                // Notepad's dialog offers match case and a direction, while this stub always
                // searches forward from the end of the selection and ignores case.
                var index = what.Text == "" ? -1 : edit.Text.IndexOf(what.Text, start, StringComparison.CurrentCultureIgnoreCase);
                if (index < 0) Message(find, "Poznámkový blok", $"Nelze najít \"{what.Text}\"", "OK", "2");
                else edit.Select(index, what.Text.Length);
            };
            cancel.Click += (sender, e) => find.Close();
            find.AcceptButton = next;
            find.CancelButton = cancel;
            find.ActiveControl = what;
            find.Show(this);
        }

        private void GoTo()
        {
            var line = new TextBox { AccessibleName = "Číslo řádku:", Text = (edit.GetLineFromCharIndex(edit.SelectionStart) + 1).ToString() };
            var go = new Button { Text = "Přejít", DialogResult = DialogResult.OK };
            var dialog = Dialog("Přejít na řádek", line, go);
            dialog.AcceptButton = go;
            dialog.ActiveControl = line;
            if (dialog.ShowDialog(this) == DialogResult.OK && int.TryParse(line.Text, out var number))
            {
                var first = edit.GetFirstCharIndexFromLine(number - 1);
                // A line number past the end is ignored here, while Notepad reports that it is
                // beyond the total number of lines.
                if (first >= 0) edit.Select(first, 0);
            }
        }

        private static void Message(Form owner, string title, string text, string button, string buttonName)
        {
            Dialog(title, new Label { Text = text, AutoSize = true },
                new Button { Name = buttonName, Text = button, DialogResult = DialogResult.OK }).ShowDialog(owner);
        }

        private static Form Dialog(string title, params Control[] controls)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
            panel.Controls.AddRange(controls);
            var dialog = new Form { Text = title, AutoSize = true, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
            dialog.Controls.Add(panel);
            return dialog;
        }
    }
}
