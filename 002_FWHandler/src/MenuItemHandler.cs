/*
 * Wraps an IFWMenus controller for invoking, clicking, double-clicking and right-clicking menu
 * items by name, and for checking whether one exists or is visible. Each action returns a new
 * MenuItemHandler over the same controller so calls chain.
 */
namespace FWHandler
{
    public class MenuItemHandler
    {
        #region controller

        private IFWMenus controller;

        public MenuItemHandler(IFWMenus controller)
        {
            this.controller = controller;
        }

        #endregion

        /// <summary>
        /// Invoke goes to MenuItemInvokeByName, a separate controller call from the click methods
        /// below.
        /// </summary>
        public MenuItemHandler Invoke(string name, int repeatingTime = 0)
        { controller.MenuItemInvokeByName(name, repeatingTime); return new MenuItemHandler(controller); }

        public MenuItemHandler Click(string name, int repeatingTime = 0)
        { controller.MenuItemClickByName(name, repeatingTime); return new MenuItemHandler(controller); }

        public MenuItemHandler DoubleClick(string name, int repeatingTime = 0)
        { controller.MenuItemDoubleClickByName(name, repeatingTime); return new MenuItemHandler(controller); }

        public MenuItemHandler RightClick(string name, int repeatingTime = 0)
        { controller.MenuItemRightClickByName(name, repeatingTime); return new MenuItemHandler(controller); }

        /// <summary>
        /// The controller's boolean is returned unchanged; repeatingTime is passed through as
        /// given.
        /// </summary>
        public bool Exist(string name, int repeatingTime = 0)
        { if (controller.MenuItemExist(name, repeatingTime)) { return true; } else { return false; } }

        public bool IsVisible(string name, int repeatingTime = 0)
        { if (controller.MenuItemIsVisible(name, repeatingTime)) { return true; } else { return false; } }
    }
}
