namespace FWHandler
{
    /// <summary>
    /// Uses the same IFWLists controller type as ListHandler.
    /// </summary>
    public class ListItemHandler
    {
        #region
        private IFWLists controller;

        public ListItemHandler(IFWLists controller)
        {
            this.controller = controller;
        }
        #endregion

        /// <summary>
        /// The id overloads take an int before repeatingTime and need both ints: Click(value, 5)
        /// binds to the overload below, with 5 as repeatingTime.
        /// </summary>
        public ListItemHandler Click(string value, int id, int repeatingTime = 0)
        { controller.ListClickBy(value, id, repeatingTime);return new ListItemHandler(controller); }

        public ListItemHandler DoubleClick(string value, int id, int repeatingTime = 0)
        { controller.ListDoubleClickBy(value, id, repeatingTime); return new ListItemHandler(controller); }

        /// <summary>
        /// Reached with a lone string, or with one int, which is repeatingTime.
        /// </summary>
        public ListItemHandler Click(string value, int repeatingTime = 0)
        { controller.ListItemClickBy(value,repeatingTime); return new ListItemHandler(controller); }
        public ListItemHandler DoubleClick(string value, int repeatingTime = 0)
        { controller.ListItemDoubleClickBy(value,repeatingTime);return new ListItemHandler(controller); }
        public bool ListItemExist(string value, int repeatingTime = 0)
        { if (controller.ListItemExist(value,repeatingTime)) { return true; } else return false; }
        /// <summary>
        /// Needs both ints; with one int the overload without an id is picked.
        /// </summary>
        public bool ListItemExist(string value, int id, int repeatingTime = 0)
        { if (controller.ListItemExist(value, id, repeatingTime)) { return true; } else return false; }




    }
}
