/*
 * Wraps an IFWLabels controller for clicking labels, reading their name and checking presence or
 * visibility. Click actions return a new LabelHandler for chaining, and queries return the
 * controller's value unchanged.
 */
namespace FWHandler
{
    public class LabelHandler
    {
        #region
        private IFWLabels controller;

        public LabelHandler(IFWLabels controller)
        {
            this.controller = controller;
        }
        #endregion

        public LabelHandler Click(string value, int repeatingTime = 0)
        { controller.LabelClickBy(value, repeatingTime); return new LabelHandler(controller); }

        public LabelHandler DoubleClick(string value, int repeatingTime = 0)
        { controller.LabelDoubleClickBy(value, repeatingTime); return new LabelHandler(controller); }

        /// <summary>
        /// Returns the controller's string for the element as is, with no null or empty check here.
        /// </summary>
        public string ElementName(string value, int repeatingTime = 0)
        { return controller.LabelGetName(value, repeatingTime); }

        public bool IsVisible(string value, int repeatingTime = 0)
        { if (controller.LabelIsVisible(value, repeatingTime)) { return true; } else return false; }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.LabelExist(value, repeatingTime)) { return true; } else return false; }
    }
}
