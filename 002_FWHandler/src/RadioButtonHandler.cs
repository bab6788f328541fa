/*
 * Wraps an IFWRadioButtons controller for clicking radio buttons and asking whether one is
 * checked, visible or present. Clicks return a new RadioButtonHandler over the same controller for
 * chaining; queries return the controller's boolean unchanged.
 */
namespace FWHandler
{
    public class RadioButtonHandler
    {
        #region controller

        private IFWRadioButtons controller;

        public RadioButtonHandler(IFWRadioButtons controller)
        {
            this.controller = controller;
        }

        #endregion

        public RadioButtonHandler Click(string value, int repeatingTime = 0)
        { controller.RadioButtonClickBy(value, repeatingTime); return new RadioButtonHandler(controller); }

        public RadioButtonHandler DoubleClick(string value, int repeatingTime = 0)
        { controller.RadioButtonDoubleClickBy(value, repeatingTime); return new RadioButtonHandler(controller); }

        /// <summary>
        /// ClickByName and ClickByAutoId go to the name and automation-ID lookups, while Click and
        /// DoubleClick use the controller's ...By methods.
        /// </summary>
        public RadioButtonHandler ClickByName(string value, int repeatingTime = 0)
        { controller.RadioButtonClickByName(value, repeatingTime);  return new RadioButtonHandler(controller); }

        public RadioButtonHandler ClickByAutoId(string value, int repeatingTime = 0)
        { controller.RadioButtonClickByAutoID(value, repeatingTime);return new RadioButtonHandler(controller); }

        /// <summary>
        /// Forwards to RadioIsChecked, whose name differs from the other RadioButton... members.
        /// </summary>
        public bool IsChecked(string value, int repeatingTime = 0)
        { if (controller.RadioIsChecked(value, repeatingTime)) { return true; } else return false; }

        public bool IsVisible(string value, int repeatingTime = 0)
        { if (controller.RadioButtonIsVisible(value, repeatingTime)) { return true; } else return false; }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.RadioButtonExist(value, repeatingTime)) { return true; } else return false; }
    }
}
