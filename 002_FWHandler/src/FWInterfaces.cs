/*
 * Declares the contracts the handler classes call through: application control, buttons, screen
 * capture and check boxes. Each contract is a set of void actions and bool queries, keyed by an
 * element name or value plus an optional timing argument. Any controller that implements these
 * interfaces can be passed to the matching handler.
 */
namespace FWHandler
{
    /// <summary>
    /// Marks the controller that the handlers are built over; it declares no members.
    /// </summary>
    public interface IFWController
    {
    }

    public interface IFWApps
    {
        /// <summary>
        /// The defaults declared here take effect only when a caller omits the argument while
        /// calling through the interface type. The handlers always pass every argument explicitly.
        /// </summary>
        void AppInicialize(string wayToApp, int timing = 0);

        void AttachNewWindow(string newApp, int timing = 0);

        void AttachNewWindow(string newApp, string processWindowName, int timing = 0);

        /// <summary>
        /// With a window string, with a window string and a process window name, or with timing
        /// alone.
        /// </summary>
        void AttachNewWindow(int timing = 0);

        void FindNewWindow(int timing = 0);

        void AppClose(int timing = 0);

        void AppKill();

        void SetForeground();

    }

    public interface IFWButtons
    {

        void ButtonInvokeByName(string name, int repeatingTime = 0);

        void ButtonInvokeByAutomationID(string name, int repeatingTime = 0);

        void ButtonClickByName(string name, int repeatingTime = 0);
        
        void ButtonClickByAutomationID(string name, int repeatingTime = 0);

        void ButtonInvokeBy(string name, int repeatingTime = 0);

        void ButtonClickBy(string name, int repeatingTime = 0);

        /// <summary>
        /// These bool members are the queries that ButtonHandler returns straight to its callers.
        /// </summary>
        bool ButtonIsEnabled(string value, int repeatingTime = 0);

        void ButtonDoubleClickBy(string name, int repeatingTime = 0);

        bool ButtonExist(string value, int repeatingTime = 0);

        bool ButtonIsVisible(string value, int repeatingTime = 0);

    }

    public interface IFWCapture
    {
        void CaptureScreenshot(string location);
    }

    public interface IFWCheckBoxs
    {
        void CheckBoxClickByName(string name, int repeatingTime = 0);

        void CheckBoxClickByAutomationID(string name, int repeatingTime = 0);

        void CheckBoxClickBy(string name, int repeatingTime = 0);

        void CheckBoxDoubleClickBy(string name, int repeatingTime = 0);

        bool CheckBoxExist(string name, int repeatingTime = 0);

        /// <summary>
        /// CheckBoxHandler.IsChecked reports this result unchanged.
        /// </summary>
        bool CheckBoxIsChecked(string name, int repeatingTime = 0);

    }
}
