/*
 * Wraps an IFWTrees controller for finding and clicking in trees, and exposes tree-item and
 * scroll-bar handlers. Find and Click return a new TreeHandler over the same controller.
 */
namespace FWHandler
{
    public class TreeHandler
    {
        #region
        private IFWTrees controller;

        /// <summary>
        /// Built once per TreeHandler, over FlaUIHandler.Instance; the ScrollBarsHandler below is
        /// built new on each read.
        /// </summary>
        public TreeItemHandler TreeItemHandler { get; } = new TreeItemHandler(FlaUIHandler.Instance);

        public TreeHandler(IFWTrees controller)
        {
            this.controller = controller;
        }
        #endregion

        public TreeHandler Find(string treeValue, int repeatingTime = 0)
        { controller.TreeFindBy(treeValue, repeatingTime); return new TreeHandler(controller); }
        
        public ScrollBarsHandler ScrollBarsHandler { get { return new ScrollBarsHandler(FlaUIHandler.Instance); } }

        /// <summary>
        /// Takes both an id and repeatingTime; Click(v, 5) has no one-int overload here, so 5 is
        /// the id.
        /// </summary>
        public TreeHandler Click(string value, int id, int repeatingTime = 0)
        { controller.TreeClickBy(value, id, repeatingTime); return new TreeHandler(controller); }


    }
}
