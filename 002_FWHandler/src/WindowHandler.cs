/*
 * Combines window-level operations through an IFWWindows controller with ready-made handlers for
 * common control kinds. The child handlers are built over FlaUIHandler.Instance, apart from the
 * controller passed in. Element methods come as a name-only form and a form that also takes an int
 * id. Finders and actions return a new WindowHandler over the same controller for chaining, while
 * getters and window commands return values or nothing.
 */
namespace FWHandler
{
    public class WindowHandler
    {
        /// <summary>
        /// These are instance initializers, so every new WindowHandler, including each one returned
        /// by Find or Click, builds seven new child handlers.
        /// </summary>
        public ButtonHandler Button { get; } = new ButtonHandler(FlaUIHandler.Instance);
        public CheckBoxHandler CheckBox { get; } = new CheckBoxHandler(FlaUIHandler.Instance);
        public TextBoxHandler TextBox { get; } = new TextBoxHandler(FlaUIHandler.Instance);
        public LabelHandler Label { get; } = new LabelHandler(FlaUIHandler.Instance);
        public RadioButtonHandler RadioButton { get; } = new RadioButtonHandler(FlaUIHandler.Instance);
        public ListItemHandler ListItem { get; } = new ListItemHandler(FlaUIHandler.Instance);
        public TreeItemHandler TreeItem { get; } = new TreeItemHandler(FlaUIHandler.Instance);

        private IFWWindows controller;

        public WindowHandler(IFWWindows controller)
        {
            this.controller = controller;
        }


        /// <summary>
        /// With one int, Find(name, 5) binds here with 5 as repeatingTime; pass both ints to reach
        /// the id overload.
        /// </summary>
        public WindowHandler Find(string name, int repeatingTime = 0)
        { controller.FindElementBy(name, repeatingTime); return new WindowHandler(controller); }

        /// <summary>
        /// FindChildrens and FindDescendants go to the controller's all-children and
        /// all-descendants searches.
        /// </summary>
        public WindowHandler FindChildrens(string name, int repeatingTime = 0)
        { controller.FindAllChildrenBy(name, repeatingTime); return new WindowHandler(controller); }

        public WindowHandler FindDescendants(string name, int repeatingTime = 0)
        { controller.FindAllDescendentsBy(name, repeatingTime); return new WindowHandler(controller); }

        /// <summary>
        /// Takes only an id, with no name or timing.
        /// </summary>
        public WindowHandler SelectSpecificId(int id)
        { controller.SelectSpecificId(id);return new WindowHandler(controller); }

        public WindowHandler Click(string name ,int id , int repeatingTime = 0)
        { controller.ElementClickBy(name,id, repeatingTime); return new WindowHandler(controller); }

        public WindowHandler Find(string name, int id, int repeatingTime = 0)
        { controller.ElementFindBy(name, id, repeatingTime); return new WindowHandler(controller); }

        public WindowHandler DoubleClick(string name, int id , int repeatingTime = 0)
        { controller.ElementDoubleClickBy(name,id, repeatingTime); return new WindowHandler(controller); }

        public WindowHandler RightClick(string name ,int id, int repeatingTime = 0)
        { controller.ElementRightClickBy(name,id,repeatingTime); return new WindowHandler(controller); }

        public bool ElementExists(string value, int repeatingTime = 0)
        { if (controller.ElementExist(value, repeatingTime)) { return true; } else return false; }

        public bool ElementIsVisible(string value, int repeatingTime = 0)
        { if (controller.ElementIsVisible(value, repeatingTime)) { return true; } else return false; }

        /// <summary>
        /// Needs both ints; ElementIsVisible(v, 5) binds to the name-only overload above with 5 as
        /// repeatingTime.
        /// </summary>
        public bool ElementIsVisible(string value, int id, int repeatingTime = 0)
        { if (controller.ElementIsVisible(value, id, repeatingTime)) { return true; } else return false; }

        public string ElementGetName(string value, int repeatingTime = 0)
        { return controller.GetElementName(value, repeatingTime); }
        
        /// <summary>
        /// The same overload rule holds: one int after value reaches the name-only form.
        /// </summary>
        public string ElementGetName(string value, int id, int repeatingTime = 0)
        { return controller.GetElementName(value, id, repeatingTime); }

        public string GetWindowName(int timing = 0) { return controller.GetWindowName(timing); }

        /// <summary>
        /// Width and height are returned as double, as the controller gives them.
        /// </summary>
        public double GetWidth() { return controller.GetWidth(); }

        public double GetHeight() { return controller.GetHeight(); }

        public void Maximize() { controller.WindowMaximize(); }

        /// <summary>
        /// Minimaze forwards to WindowMinimaze.
        /// </summary>
        public void Minimaze() { controller.WindowMinimaze(); }

    }

}
