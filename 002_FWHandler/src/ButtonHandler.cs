/*
 * Wraps an IFWButtons controller in a chainable API for invoking, clicking and querying buttons.
 * Each action method calls the matching controller method and returns a new ButtonHandler over the
 * same controller, so in Click(a).Click(b) both calls reach one shared controller. The handler
 * keeps no state besides that reference. The three query methods hand back the controller's
 * boolean unchanged.
 */
namespace FWHandler
{
    public class ButtonHandler
    {
        #region controller
        private IFWButtons controller;

        public ButtonHandler(IFWButtons controller)
        {
            this.controller = controller;
        }

        #endregion

        /// <summary>
        /// The returned handler is built from this handler's controller reference, so chained calls
        /// act through the same controller.
        /// </summary>
        public ButtonHandler InvokeByName(string name, int repeatingTime = 0)
        {
            controller.ButtonInvokeByName(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        public ButtonHandler InvokeByAutoID(string name, int repeatingTime = 0)
        {
            controller.ButtonInvokeByAutomationID(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        /// <summary>
        /// Invoke and Click without a suffix go to the controller's ...By methods; how those match
        /// the element from name is up to the controller.
        /// </summary>
        public ButtonHandler Invoke(string name, int repeatingTime = 0)
        {
            controller.ButtonInvokeBy(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        public ButtonHandler ClickByName(string name, int repeatingTime = 0)
        {
            controller.ButtonClickByName(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        public ButtonHandler ClickByAutoID(string name, int repeatingTime = 0)
        {
            controller.ButtonClickByAutomationID(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        public ButtonHandler Click(string name, int repeatingTime = 0)
        {
            controller.ButtonClickBy(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        public ButtonHandler DoubleClick(string name, int repeatingTime = 0)
        {
            controller.ButtonDoubleClickBy(name, repeatingTime);
            return new ButtonHandler(controller);
        }

        /// <summary>
        /// Returns true exactly when the controller reports true; repeatingTime is passed through
        /// as given.
        /// </summary>
        public bool IsEnabled(string value, int repeatingTime = 0)
        { if (controller.ButtonIsEnabled(value,repeatingTime)) { return true; } else return false; }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.ButtonExist(value, repeatingTime)) { return true; } else return false; }

        public bool IsVisible(string value, int repeatingTime = 0)
        { if (controller.ButtonIsVisible(value, repeatingTime)) { return true; } else return false; }

    }
}
