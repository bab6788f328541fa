/*
 * Wraps an IFWCheckBoxs controller so check boxes can be clicked and queried in a chain. Each
 * action returns a new CheckBoxHandler over the same controller, and the two queries return the
 * controller's answer unchanged.
 */
namespace FWHandler
{
    public class CheckBoxHandler
    {
        #region controller

        private IFWCheckBoxs controller;

        public CheckBoxHandler(IFWCheckBoxs controller)
        {
            this.controller = controller;
        }

        #endregion

        /// <summary>
        /// Click and DoubleClick reach the controller's ...By methods, while ClickByName and
        /// ClickByAutoId go to the name and automation-ID variants.
        /// </summary>
        public CheckBoxHandler Click(string name, int repeatingTime = 0)
        { controller.CheckBoxClickBy(name, repeatingTime); return new CheckBoxHandler(controller); }

        public CheckBoxHandler DoubleClick(string name, int repeatingTime = 0)
        { controller.CheckBoxDoubleClickBy(name, repeatingTime); return new CheckBoxHandler(controller); }

        public CheckBoxHandler ClickByName(string name, int repeatingTime = 0)
        { controller.CheckBoxClickByName(name, repeatingTime); return new CheckBoxHandler(controller); }

        public CheckBoxHandler ClickByAutoId(string name, int repeatingTime = 0)
        { controller.CheckBoxClickByAutomationID(name, repeatingTime); return new CheckBoxHandler(controller); }

        /// <summary>
        /// A false result comes straight from the controller; no extra lookup is done here.
        /// </summary>
        public bool IsChecked(string value, int repeatingTime = 0)
        { if (controller.CheckBoxIsChecked(value,repeatingTime)) { return true; } else return false; }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.CheckBoxExist(value, repeatingTime)) { return true; } else return false; }
    }
}
