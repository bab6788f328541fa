/*
 * Forwards a screenshot request and its target path to an IFWCapture controller, adding no checks
 * of its own.
 */
namespace FWHandler
{
    public class CaptureHandler
    {
    #region controller
        private IFWCapture controller;

        public CaptureHandler(IFWCapture controller)
        {
            this.controller = controller;
        }

        #endregion

        public void CaptureScreen(string path) { controller.CaptureScreenshot(path); }

    }
}
