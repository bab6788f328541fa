/*
 * Scrolls the vertical scroll bar picked by id by one EnumProviderScrollBarsVertical step, then
 * returns a new handler for chaining.
 */
namespace FWHandler
{
    public class ScrollBarsHandler
    {
        #region
        private IFWScrollBars controller;

        public ScrollBarsHandler(IFWScrollBars controller)
        {
            this.controller = controller;
        }
        #endregion

        public ScrollBarsHandler Scroll( int id, EnumProviderScrollBarsVertical type)
        { controller.VerticalScrollBy(id,type);return new ScrollBarsHandler(controller); }

    }
}
