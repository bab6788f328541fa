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
        /// The id overloads take an int before repeatingTime, so Click(value, 5) binds to this
        /// overload, not to repeatingTime.
        /// </summary>
        public ListItemHandler Click(string value, int id, int repeatingTime = 0)
        { controller.ListClickBy(value, id, repeatingTime);return new ListItemHandler(controller); }

        public ListItemHandler DoubleClick(string value, int id, int repeatingTime = 0)
        { controller.ListDoubleClickBy(value, id, repeatingTime); return new ListItemHandler(controller); }

        /// <summary>
        /// Reached only with a lone string, or with a named repeatingTime argument.
        /// </summary>
        public ListItemHandler Click(string value, int repeatingTime = 0)
        { controller.ListItemClickBy(value,repeatingTime); return new ListItemHandler(controller); }
        public ListItemHandler DoubleClick(string value, int repeatingTime = 0)
        { controller.ListItemDoubleClickBy(value,repeatingTime);return new ListItemHandler(controller); }
        public bool ListItemExist(string value, int repeatingTime = 0)
        { if (controller.ListItemExist(value,repeatingTime)) { return true; } else return false; }
        /// <summary>
        /// An int second argument picks this overload over the one without an id.
        /// </summary>
        public bool ListItemExist(string value, int id, int repeatingTime = 0)
        { if (controller.ListItemExist(value, id, repeatingTime)) { return true; } else return false; }




    }
}
