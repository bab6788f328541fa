// Stand-in for FlaUI and Windows UI Automation: the automation elements and their typed views,
// each a view of a live Windows Forms control, menu item, list, combo or tree item, or window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FlaUI.Core.AutomationElements.Scrolling;
using FlaUI.Core.Conditions;

namespace FlaUI.Core.AutomationElements.Infrastructure
{
    public class AutomationElement
    {
        internal readonly object Target;
        internal readonly Control Host;

        internal AutomationElement(object target)
        {
            Target = target;
            Host = Model.Owner(target);
        }

        public AutomationElement(AutomationElement element)
        {
            Target = element.Target;
            Host = element.Host;
        }

        internal T Run<T>(Func<T> function)
        {
            return Desktop.Run(Host, function);
        }

        internal void Act(Action action)
        {
            Desktop.Act(Host, action);
        }

        public string Name => Run(() => Model.Name(Target));

        public bool IsEnabled => Run(() => Model.IsEnabled(Target));

        public bool IsOffscreen => Run(() => Model.IsOffscreen(Target));

        public AutomationElement FindFirstDescendant(Func<ConditionFactory, ConditionBase> condition)
        {
            var match = condition(new ConditionFactory());
            return Run(() => Descendants(Target).FirstOrDefault(match.Matches));
        }

        public AutomationElement[] FindAllChildren()
        {
            return Run(() => Model.Children(Target).Select(Wrap).ToArray());
        }

        public AutomationElement[] FindAllChildren(Func<ConditionFactory, ConditionBase> condition)
        {
            var match = condition(new ConditionFactory());
            return Run(() => Model.Children(Target).Select(Wrap).Where(match.Matches).ToArray());
        }

        public AutomationElement[] FindAllDescendants()
        {
            return Run(() => Descendants(Target).ToArray());
        }

        public AutomationElement[] FindAllDescendants(Func<ConditionFactory, ConditionBase> condition)
        {
            var match = condition(new ConditionFactory());
            return Run(() => Descendants(Target).Where(match.Matches).ToArray());
        }

        private static IEnumerable<AutomationElement> Descendants(object target)
        {
            foreach (var child in Model.Children(target))
            {
                yield return Wrap(child);
                foreach (var descendant in Descendants(child)) yield return descendant;
            }
        }

        internal static AutomationElement Wrap(object target)
        {
            return target is Form ? new Window(target) : new AutomationElement(target);
        }

        public void Click()
        {
            Act(() => Model.Click(Target));
        }

        public void DoubleClick()
        {
            Act(() => Model.DoubleClick(Target));
        }

        public void RightClick()
        {
            Act(() => Model.RightClick(Target));
        }

        public Button AsButton() => new Button(this);
        public CheckBox AsCheckBox() => new CheckBox(this);
        public ComboBox AsComboBox() => new ComboBox(this);
        public Label AsLabel() => new Label(this);
        public ListBox AsListBox() => new ListBox(this);
        public ListBoxItem AsListBoxItem() => new ListBoxItem(this);
        public MenuItem AsMenuItem() => new MenuItem(this);
        public ProgressBar AsProgressBar() => new ProgressBar(this);
        public RadioButton AsRadioButton() => new RadioButton(this);
        public TextBox AsTextBox() => new TextBox(this);
        public Tree AsTree() => new Tree(this);
        public TreeItem AsTreeItem() => new TreeItem(this);
        public VerticalScrollBar AsVerticalScrollBar() => new VerticalScrollBar(this);
    }
}

namespace FlaUI.Core.AutomationElements
{
    using FlaUI.Core.AutomationElements.Infrastructure;

    public class Button : AutomationElement
    {
        public Button(AutomationElement element) : base(element) { }

        public void Invoke() => Click();
    }

    public class MenuItem : AutomationElement
    {
        public MenuItem(AutomationElement element) : base(element) { }

        public void Invoke() => Click();
    }

    public class CheckBox : AutomationElement
    {
        public CheckBox(AutomationElement element) : base(element) { }

        /// <summary>
        /// The target is cast to a Windows Forms check box, so on any other control this throws
        /// InvalidCastException in this stub, where FlaUI reads the toggle state of any element
        /// that offers one.
        /// </summary>
        public bool? IsChecked => Run<bool?>(() =>
        {
            var state = ((System.Windows.Forms.CheckBox)Target).CheckState;
            return state == CheckState.Indeterminate ? (bool?)null : state == CheckState.Checked;
        });
    }

    public class RadioButton : AutomationElement
    {
        public RadioButton(AutomationElement element) : base(element) { }

        public bool IsChecked => Run(() => ((System.Windows.Forms.RadioButton)Target).Checked);
    }

    public class TextBox : AutomationElement
    {
        public TextBox(AutomationElement element) : base(element) { }

        public string Text
        {
            get { return Run(() => ((Control)Target).Text); }
            set { Run(() => ((Control)Target).Text = value); }
        }
    }

    public class Label : AutomationElement
    {
        public Label(AutomationElement element) : base(element) { }
    }

    public class ComboBox : AutomationElement
    {
        public ComboBox(AutomationElement element) : base(element) { }

        private System.Windows.Forms.ComboBox Combo => (System.Windows.Forms.ComboBox)Target;

        public AutomationElement[] Items => FindAllChildren();

        public void Select(int index) => Run(() => Combo.SelectedIndex = index);

        public void Select(string text) => Run(() => Combo.SelectedIndex = Combo.FindStringExact(text));

        public void Expand() => Run(() => Combo.DroppedDown = true);
    }

    public class ListBox : AutomationElement
    {
        public ListBox(AutomationElement element) : base(element) { }
    }

    public class ListBoxItem : AutomationElement
    {
        public ListBoxItem(AutomationElement element) : base(element) { }
    }

    public class Tree : AutomationElement
    {
        public Tree(AutomationElement element) : base(element) { }
    }

    public class TreeItem : AutomationElement
    {
        public TreeItem(AutomationElement element) : base(element) { }
    }

    public class ProgressBar : AutomationElement
    {
        public ProgressBar(AutomationElement element) : base(element) { }

        public double Value => Run(() => (double)((System.Windows.Forms.ProgressBar)Target).Value);

        public double Maximum => Run(() => (double)((System.Windows.Forms.ProgressBar)Target).Maximum);
    }

    public class Window : AutomationElement
    {
        internal Window(object form) : base(form) { }

        private Form Form => (Form)Target;

        public string Title => Run(() => Form.Text);

        public double ActualWidth => Run(() => (double)Form.Width);

        public double ActualHeight => Run(() => (double)Form.Height);

        public TitleBar TitleBar => new TitleBar(this);

        public void SetForeground() => Act(() =>
        {
            Desktop.Activate(Form);
            Form.Activate();
        });

        internal void SetState(FormWindowState state) => Act(() => Form.WindowState = state);
    }

    public class TitleBar
    {
        public TitleBar(Window window)
        {
            // Both buttons always exist here and set the window state directly, even on a window
            // without those boxes, while FlaUI looks the buttons up in the title bar and gives
            // null when one is absent.
            MaximizeButton = new TitleBarButton(() => window.SetState(FormWindowState.Maximized));
            MinimizeButton = new TitleBarButton(() => window.SetState(FormWindowState.Minimized));
        }

        public TitleBarButton MaximizeButton { get; }

        public TitleBarButton MinimizeButton { get; }
    }

    public class TitleBarButton
    {
        private readonly Action invoke;

        internal TitleBarButton(Action invoke)
        {
            this.invoke = invoke;
        }

        public void Invoke() => invoke();
    }
}

namespace FlaUI.Core.AutomationElements.Scrolling
{
    using FlaUI.Core.AutomationElements.Infrastructure;

    public class VerticalScrollBar : AutomationElement
    {
        public VerticalScrollBar(AutomationElement element) : base(element) { }

        public void ScrollUp() => Act(() => Model.Scroll(Host, -1));

        public void ScrollDown() => Act(() => Model.Scroll(Host, 1));

        public void ScrollUpLarge() => Act(() => Model.Scroll(Host, -Model.Page(Host)));

        public void ScrollDownLarge() => Act(() => Model.Scroll(Host, Model.Page(Host)));
    }
}
