/*
 * Wraps an IFWComboBoxes controller for clicking, selecting, expanding and querying combo boxes.
 * Actions return a new ComboBoxHandler over the same controller so calls chain. Several overloads
 * take an extra int id or a second string, and the C# overload rules decide which one a call
 * reaches.
 */
namespace FWHandler
{
    public class ComboBoxHandler
    {
        #region
        private IFWComboBoxes controller;

        public ComboBoxHandler(IFWComboBoxes controller)
        {
            this.controller = controller;
        }
        #endregion

        /// <summary>
        /// Needs both ints. A call with one int, such as Click(v, 5), binds to the overload below
        /// with 5 as repeatingTime.
        /// </summary>
        public ComboBoxHandler Click(string value, int id, int repeatingTime = 0)
        { controller.ComboBoxClickBy(value, id, repeatingTime); return new ComboBoxHandler(controller); }

        public ComboBoxHandler Click(string value, int repeatingTime = 0)
        { controller.ComboBoxClickBy(value, repeatingTime); return new ComboBoxHandler(controller); }

        public ComboBoxHandler DoubleClick(string value, int id, int repeatingTime = 0)
        { controller.ComboBoxDoubleClickBy(value, id, repeatingTime); return new ComboBoxHandler(controller); }

        public ComboBoxHandler Select(string value, int id, int repeatingTime = 0)
        { controller.ComboBoxSelectBy(value, id, repeatingTime); return new ComboBoxHandler(controller); }

        /// <summary>
        /// Select is told apart by the type of its second argument: an int id selects the overload
        /// above, a second string selects this one.
        /// </summary>
        public ComboBoxHandler Select(string value, string value2,int repeatingTime = 0)
        { controller.ComboBoxSelectBy(value,value2, repeatingTime); return new ComboBoxHandler(controller); }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.ComboBoxExist(value, repeatingTime)) { return true; } else return false; }

        public bool IsVisible(string value, int repeatingTime = 0)
        { if (controller.ComboBoxIsVisible(value, repeatingTime)) { return true; } else return false; }

        /// <summary>
        /// Expand forwards to ComboBoxExpand and returns a new handler for chaining.
        /// </summary>
        public ComboBoxHandler Expand(string value, int repeatingTime = 0)
        { controller.ComboBoxExpand(value, repeatingTime); return new ComboBoxHandler(controller); }

    }
}
