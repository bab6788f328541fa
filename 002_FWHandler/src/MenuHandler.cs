/*
 * Gives access to menu items: each read of MenuItemHandler returns a new handler over
 * FlaUIHandler.Instance.
 */
namespace FWHandler
{
    public class MenuHandler
    {
        public MenuItemHandler MenuItemHandler { get { return new MenuItemHandler(FlaUIHandler.Instance); } }
    }
}
