// Stand-in for FlaUI and Windows UI Automation: how the live Windows Forms controls show in the
// automation tree and what the mouse does on them. Everything here runs on the control's UI thread.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FlaUI.Core.Definitions;

namespace FlaUI.Core
{
    /// <summary>
    /// An item of a list box or combo box.
    /// </summary>
    internal sealed class ItemRef
    {
        internal ListControl Owner;
        internal int Index;
    }

    /// <summary>
    /// The vertical scroll bar of a scrollable list box or tree view.
    /// </summary>
    internal sealed class ScrollRef
    {
        internal Control Owner;
    }

    internal static class Model
    {
        internal static IEnumerable<object> Children(object target)
        {
            switch (target)
            {
                case Form form:
                    return FormChildren(form);
                case ListBox list:
                    return ScrollBar(list, list.Items.Count * list.ItemHeight > list.ClientSize.Height)
                        .Concat(Items(list, list.Items.Count));
                case ComboBox combo:
                    return Items(combo, combo.Items.Count);
                case TreeView tree:
                    return ScrollBar(tree, VisibleNodes(tree.Nodes).Count() > tree.VisibleCount)
                        .Concat(tree.Nodes.Cast<object>());
                case ToolStrip strip:
                    return strip.Items.Cast<ToolStripItem>().Where(i => i.Available).ToList();
                case Control control:
                    return control.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                case ToolStripMenuItem item when item.HasDropDownItems && item.DropDown.Visible:
                    return item.DropDownItems.Cast<ToolStripItem>().Where(i => i.Available).ToList();
                case TreeNode node when node.IsExpanded:
                    return node.Nodes.Cast<object>().ToList();
                default:
                    return new object[0];
            }
        }

        /// <summary>
        /// A window's controls, then the windows it owns; the first window of its UI thread also
        /// holds the other windows of that thread, as the main window of a program does.
        /// </summary>
        private static IEnumerable<object> FormChildren(Form form)
        {
            var forms = Desktop.Forms().Where(f => !f.InvokeRequired).ToList();
            var main = forms.FirstOrDefault(f => f.Owner == null);
            var children = form.Controls.Cast<Control>().Where(c => c.Visible).Cast<object>().ToList();
            children.AddRange(forms.Where(f => f != form
                && (f.Owner == form || (form == main && (f.Owner == null || !f.Owner.Visible)))));
            return children;
        }

        private static IEnumerable<object> ScrollBar(Control owner, bool scrollable)
        {
            return scrollable ? new object[] { new ScrollRef { Owner = owner } } : new object[0];
        }

        private static IEnumerable<object> Items(ListControl owner, int count)
        {
            return Enumerable.Range(0, count).Select(i => (object)new ItemRef { Owner = owner, Index = i }).ToList();
        }

        internal static IEnumerable<TreeNode> VisibleNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                if (node.IsExpanded)
                    foreach (var child in VisibleNodes(node.Nodes)) yield return child;
            }
        }

        internal static string Name(object target)
        {
            switch (target)
            {
                case Form form: return form.Text;
                case Control control: return control.AccessibleName ?? control.Text;
                case ToolStripItem item: return item.AccessibleName ?? item.Text?.Replace("&", "");
                case TreeNode node: return node.Text;
                case ItemRef item: return item.Owner.GetItemText(Item(item));
                case ScrollRef _: return "Vertical";
                default: return "";
            }
        }

        internal static object Item(ItemRef item)
        {
            return item.Owner is ListBox list ? list.Items[item.Index] : ((ComboBox)item.Owner).Items[item.Index];
        }

        internal static string AutomationId(object target)
        {
            switch (target)
            {
                case Control control: return control.Name;
                case ToolStripItem item: return item.Name;
                case TreeNode node: return node.Name;
                default: return "";
            }
        }

        internal static ControlType ControlType(object target)
        {
            // Every element but a combo box reports Pane in this stub, unlike UI Automation, which
            // gives each Windows Forms control a type of its own, such as Button for a button.
            return target is ComboBox ? Definitions.ControlType.ComboBox : Definitions.ControlType.Pane;
        }

        /// <summary>
        /// The control that shows the element.
        /// </summary>
        internal static Control Owner(object target)
        {
            switch (target)
            {
                case Control control: return control;
                case ToolStripItem item: return item.Owner is ToolStripDropDown drop && drop.OwnerItem != null ? Owner(drop.OwnerItem) : item.Owner;
                case TreeNode node: return node.TreeView;
                case ItemRef item: return item.Owner;
                case ScrollRef bar: return bar.Owner;
                default: return null;
            }
        }

        internal static bool IsEnabled(object target)
        {
            return target is ToolStripItem item ? item.Enabled : Owner(target).Enabled;
        }

        /// <summary>
        /// Only a hidden control or a minimized window counts as offscreen in this stub, while UI
        /// Automation also counts an element that lies outside the visible screen area.
        /// </summary>
        internal static bool IsOffscreen(object target)
        {
            var control = Owner(target);
            var form = control.FindForm() ?? control as Form;
            return !control.Visible || form?.WindowState == FormWindowState.Minimized;
        }

        /// <summary>
        /// What a left click does: a button clicks, a check box or radio button changes, a menu
        /// item opens its menu or runs its command, an item is selected; focus moves there.
        /// </summary>
        internal static void Click(object target)
        {
            // FlaUI clicks by moving the system cursor onto the element and sending real mouse
            // input, while this stub moves no cursor and acts on the controls' objects directly.
            if (!IsEnabled(target)) return;
            Focus(target);
            switch (target)
            {
                case ToolStripMenuItem item when item.HasDropDownItems:
                    item.ShowDropDown();
                    break;
                case ToolStripItem item:
                    CloseMenus(item);
                    item.PerformClick();
                    break;
                case TreeNode node:
                    node.TreeView.SelectedNode = node;
                    break;
                case ItemRef item when item.Owner is ListBox list:
                    list.ClearSelected();
                    list.SelectedIndex = item.Index;
                    break;
                case ItemRef item:
                    item.Owner.SelectedIndex = item.Index;
                    ((ComboBox)item.Owner).DroppedDown = false;
                    break;
                case Form form:
                    form.Activate();
                    break;
                case Control control:
                    Raise(control, "OnClick", EventArgs.Empty);
                    Raise(control, "OnMouseClick", Mouse(control, MouseButtons.Left, 1));
                    break;
            }
        }

        internal static void DoubleClick(object target)
        {
            Click(target);
            if (target is TreeNode node)
            {
                node.Toggle();
                return;
            }
            if (target is ToolStripItem) return;
            Click(target);
            var control = Owner(target);
            Raise(control, "OnDoubleClick", EventArgs.Empty);
            Raise(control, "OnMouseDoubleClick", Mouse(control, MouseButtons.Left, 2));
        }

        internal static void RightClick(object target)
        {
            if (!IsEnabled(target)) return;
            Focus(target);
            var control = Owner(target);
            Raise(control, "OnMouseClick", Mouse(control, MouseButtons.Right, 1));
            control.ContextMenuStrip?.Show(control, new Point(control.Width / 2, control.Height / 2));
        }

        private static void Focus(object target)
        {
            var control = Owner(target);
            var form = control.FindForm() ?? control as Form;
            if (form == null) return;
            Desktop.Activate(form);
            if (control != form && control.CanSelect) form.ActiveControl = control;
        }

        private static void CloseMenus(ToolStripItem item)
        {
            var drop = item.Owner as ToolStripDropDown;
            while (drop != null)
            {
                var ownerItem = drop.OwnerItem;
                drop.Close();
                drop = ownerItem?.Owner as ToolStripDropDown;
            }
        }

        private static MouseEventArgs Mouse(Control control, MouseButtons button, int clicks)
        {
            return new MouseEventArgs(button, clicks, control.Width / 2, control.Height / 2, 0);
        }

        internal static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { args.GetType() }, null)?.Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Moves the first shown line of a list box or tree view by the given number of lines.
        /// </summary>
        internal static void Scroll(Control owner, int lines)
        {
            if (owner is ListBox list)
            {
                list.TopIndex = Math.Max(0, Math.Min(list.Items.Count - 1, list.TopIndex + lines));
            }
            else if (owner is TreeView tree && tree.Nodes.Count > 0)
            {
                var nodes = VisibleNodes(tree.Nodes).ToList();
                var top = Math.Max(0, nodes.IndexOf(tree.TopNode ?? nodes[0]) + lines);
                tree.TopNode = nodes[Math.Min(nodes.Count - 1, top)];
            }
            else
            {
                Raise(owner, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -lines * 120));
            }
        }

        /// <summary>
        /// Lines that one page of the list box or tree view shows.
        /// </summary>
        internal static int Page(Control owner)
        {
            return owner is TreeView tree ? tree.VisibleCount : Math.Max(1, owner.ClientSize.Height / ((ListBox)owner).ItemHeight);
        }
    }
}
