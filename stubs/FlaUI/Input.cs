// Stand-in for FlaUI and Windows UI Automation: the keyboard and the mouse. A key acts on the
// focused control of the active window as that key would; the mouse acts on the element under
// its position.
using System;
using System.Linq;
using System.Windows.Forms;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Shapes;
using FlaUI.Core.WindowsAPI;

namespace FlaUI.Core.WindowsAPI
{
    public enum VirtualKeyShort : ushort
    {
        BACK = 0x08, TAB = 0x09, ENTER = 0x0D, SHIFT = 0x10, CONTROL = 0x11, ALT = 0x12, ESCAPE = 0x1B,
        SPACE = 0x20, LEFT = 0x25, UP = 0x26, RIGHT = 0x27, DOWN = 0x28, DELETE = 0x2E
    }
}

namespace FlaUI.Core.Input
{
    public static class Keyboard
    {
        public static void Type(char character)
        {
            // Only a text box takes the character, into its selection; any other character sent to
            // another control is dropped in this stub, while FlaUI sends real key input that
            // whatever control has focus receives.
            OnFocused(control => Key(control, character));
        }

        public static void Type(VirtualKeyShort key)
        {
            OnFocused(control => Key(control, key));
        }

        private static void OnFocused(Action<Control> action)
        {
            var form = Desktop.ActiveForm();
            if (form == null) return;
            Desktop.Act(form, () =>
            {
                Control control = form;
                while (control is ContainerControl container && container.ActiveControl != null) control = container.ActiveControl;
                action(control);
            });
        }

        private static void Key(Control control, char character)
        {
            if (control is TextBoxBase box) box.SelectedText = character.ToString();
            else if (character == ' ') Key(control, VirtualKeyShort.SPACE);
        }

        private static void Key(Control control, VirtualKeyShort key)
        {
            var form = control.FindForm() ?? (Form)control;
            if (control is TextBoxBase box && Edit(box, key)) return;
            // Keys not listed here, SHIFT, CONTROL and ALT among them, do nothing in this stub and
            // hold no modifier down for the next key, unlike real key input.
            switch (key)
            {
                case VirtualKeyShort.ENTER:
                    form.AcceptButton?.PerformClick();
                    break;
                case VirtualKeyShort.ESCAPE:
                    form.CancelButton?.PerformClick();
                    break;
                case VirtualKeyShort.TAB:
                    form.SelectNextControl(control, true, true, true, true);
                    break;
                case VirtualKeyShort.SPACE:
                    if (control is ButtonBase) Model.Click(control);
                    break;
                case VirtualKeyShort.UP:
                case VirtualKeyShort.DOWN:
                case VirtualKeyShort.LEFT:
                case VirtualKeyShort.RIGHT:
                    Move(control, key == VirtualKeyShort.UP || key == VirtualKeyShort.LEFT ? -1 : 1);
                    break;
            }
        }

        /// <summary>
        /// Moves the selection of a list, combo box or tree one step.
        /// </summary>
        private static void Move(Control control, int step)
        {
            if (control is ListControl list && list.Items().Count > 0)
            {
                list.SelectedIndex = Math.Max(0, Math.Min(list.Items().Count - 1, list.SelectedIndex + step));
            }
            else if (control is TreeView tree && tree.Nodes.Count > 0)
            {
                var nodes = Model.VisibleNodes(tree.Nodes).ToList();
                var index = tree.SelectedNode == null ? 0 : nodes.IndexOf(tree.SelectedNode) + step;
                tree.SelectedNode = nodes[Math.Max(0, Math.Min(nodes.Count - 1, index))];
            }
        }

        private static System.Collections.IList Items(this ListControl list)
        {
            return list is ListBox box ? (System.Collections.IList)box.Items : ((ComboBox)list).Items;
        }

        /// <summary>
        /// A key in a text box; false for a key that the box leaves to its window.
        /// </summary>
        private static bool Edit(TextBoxBase box, VirtualKeyShort key)
        {
            var text = box.Text;
            var start = box.SelectionStart;
            var length = box.SelectionLength;
            switch (key)
            {
                case VirtualKeyShort.BACK:
                case VirtualKeyShort.DELETE:
                    if (length == 0)
                    {
                        var back = key == VirtualKeyShort.BACK;
                        if (back ? start == 0 : start == text.Length) return true;
                        var size = back ? (start > 1 && text.Substring(start - 2, 2) == "\r\n" ? 2 : 1)
                            : (text.Substring(start).StartsWith("\r\n") ? 2 : 1);
                        box.Select(back ? start - size : start, size);
                    }
                    box.SelectedText = "";
                    return true;
                case VirtualKeyShort.LEFT:
                case VirtualKeyShort.RIGHT:
                    var right = key == VirtualKeyShort.RIGHT;
                    var caret = length > 0 ? (right ? start + length : start) : Math.Max(0, Math.Min(text.Length, start + (right ? 1 : -1)));
                    box.Select(caret, 0);
                    return true;
                case VirtualKeyShort.UP:
                case VirtualKeyShort.DOWN:
                    var line = box.GetLineFromCharIndex(start) + (key == VirtualKeyShort.UP ? -1 : 1);
                    var column = start - box.GetFirstCharIndexFromLine(box.GetLineFromCharIndex(start));
                    var first = box.GetFirstCharIndexFromLine(line);
                    if (line >= 0 && first >= 0) box.Select(Math.Min(first + column, LineEnd(text, first)), 0);
                    return true;
                case VirtualKeyShort.ENTER:
                    if (!box.Multiline) return false;
                    box.SelectedText = "\r\n";
                    return true;
                case VirtualKeyShort.SPACE:
                    box.SelectedText = " ";
                    return true;
                default:
                    return false;
            }
        }

        private static int LineEnd(string text, int first)
        {
            var end = text.IndexOf("\r\n", first, StringComparison.Ordinal);
            return end < 0 ? text.Length : end;
        }
    }

    public static class Mouse
    {
        /// <summary>
        /// Setting the position only stores it for the next click or scroll here; unlike FlaUI, the
        /// system cursor does not move.
        /// </summary>
        public static Point Position { get; set; } = new Point(0, 0);

        public static void Click()
        {
            OnPointed((control, point) =>
            {
                object target = control;
                if (control is ToolStrip strip) target = (object)strip.GetItemAt(point) ?? strip;
                Model.Click(target);
            });
        }

        /// <summary>
        /// Turns the wheel: a positive value scrolls up.
        /// </summary>
        public static void Scroll(double lines)
        {
            // A fractional count is cut toward zero, so 0.5 scrolls nothing in this stub, unlike
            // FlaUI, which scales the wheel delta by the value.
            OnPointed((control, point) => Model.Scroll(control, -(int)lines));
        }

        private static void OnPointed(Action<Control, System.Drawing.Point> action)
        {
            var screen = new System.Drawing.Point((int)Position.X, (int)Position.Y);
            var active = Desktop.ActiveForm();
            foreach (var form in Desktop.Forms().OrderByDescending(f => f == active))
            {
                if (!Desktop.Run(form, () => form.Bounds.Contains(screen))) continue;
                Desktop.Act(form, () =>
                {
                    Control control = form;
                    var point = form.PointToClient(screen);
                    for (var child = control.GetChildAtPoint(point); child != null; child = control.GetChildAtPoint(point))
                    {
                        point = child.PointToClient(control.PointToScreen(point));
                        control = child;
                    }
                    action(control, point);
                });
                return;
            }
        }
    }
}
