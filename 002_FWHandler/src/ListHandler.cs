/*
 * Answers whether a list exists through an IFWLists controller and offers scroll-bar control.
 */
namespace FWHandler
{
    public class ListHandler
    {
        #region
        private IFWLists controller;

        public ListHandler(IFWLists controller)
        {
            this.controller = controller;
        }
        #endregion

        public bool ListExists(string value, int repeatingTime = 0)
        { if (controller.ListExist(value, repeatingTime)) { return true; } else return false; }

        /// <summary>
        /// Each read builds a new ScrollBarsHandler over FlaUIHandler.Instance, not over this
        /// handler's controller.
        /// </summary>
        public ScrollBarsHandler ScrollBarsHandler { get { return new ScrollBarsHandler(FlaUIHandler.Instance); } }

    }     
}
