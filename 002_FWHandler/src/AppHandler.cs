/*
 * Forwards application lifecycle calls to the IFWApps controller given at construction: start,
 * attach to a window, find a window, bring it to the foreground, close and kill. Each method
 * returns nothing and passes its arguments on unchanged, so the effect of timing is decided by the
 * controller.
 */
namespace FWHandler
{
    public class AppHandler
    {
        #region controller
        private IFWApps controller;

        public AppHandler(IFWApps controller)
        {
            this.controller = controller;
        }

        #endregion

        public void AppStart(string url, int timing = 0) { controller.AppInicialize(url, timing); }

        public void AppClose(int timing = 0) { controller.AppClose(timing); }

        public void AppAttachNewWindow(string newWin, int timing = 0) { controller.AttachNewWindow(newWin, timing); }

        /// <summary>
        /// The three AttachNewWindow overloads map one-to-one onto the controller's overloads with
        /// the same parameters.
        /// </summary>
        public void AppAttachNewWindow(string newWin, string processWindowName, int timing = 0) { controller.AttachNewWindow(newWin, processWindowName, timing); }

        public void AppAttachNewWindow(int timing = 0) { controller.AttachNewWindow(timing); }

        public void FindNewWindow(int timing = 0) { controller.FindNewWindow(timing); }

        public void SetForeground() { controller.SetForeground(); }

        public void AppKill()
        { controller.AppKill(); }
       
    }
}
