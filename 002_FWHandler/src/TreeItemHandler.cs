/*
 * Clicks tree items and checks their existence through an IFWTrees controller, returning a new
 * handler from Click for chaining.
 */
namespace FWHandler
{
    public class TreeItemHandler
    {
        #region
        private IFWTrees controller;

        public TreeItemHandler(IFWTrees controller)
        {
            this.controller = controller;
        }
        #endregion

        public TreeItemHandler Click(string value, int repeatingTime = 0)
        { controller.TreeItemClickBy(value, repeatingTime);  return new TreeItemHandler(controller); }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.TreeItemExist(value, repeatingTime)) { return true; } else return false; }
    }
}
