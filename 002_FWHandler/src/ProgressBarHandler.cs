/*
 * Forwards a wait on the progress bar matched by value to an IFWProgressBar controller, then
 * returns a new handler over it for chaining.
 */
namespace FWHandler
{
    public class ProgressBarHandler
    {
        #region
        private IFWProgressBar controller;

        public ProgressBarHandler(IFWProgressBar controller)
        {
            this.controller = controller;
        }
        #endregion

        public ProgressBarHandler WaitUntilFinish(string value, int repeatingTime = 0)
        { controller.ProgressWaitBy(value, repeatingTime); return new ProgressBarHandler(controller); }
    }


}
