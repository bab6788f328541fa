// Stand-in for FlaUI and Windows UI Automation: programs, automation, conditions, the screen
// capture and the retry helper. Programs are .NET programs run inside this process; their
// windows are the Windows Forms windows they show.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;

namespace FlaUI.Core
{
    public abstract class AutomationBase
    {
    }

    public class Application
    {
        private static readonly System.Collections.Generic.List<Application> launched = new System.Collections.Generic.List<Application>();

        static Application()
        {
            // Programs run inside this application domain end with it.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                foreach (var app in launched.ToArray()) app.Kill();
            };
        }

        /// <summary>
        /// The UI thread of a launched program; null for the windows of this process itself.
        /// </summary>
        private readonly Thread thread;
        private readonly string name;

        private Application(Thread thread, string name)
        {
            this.thread = thread;
            this.name = name;
        }

        /// <summary>
        /// Runs the program's entry point on an STA thread of its own. A path that does not exist
        /// here is looked up by its file name in this application's base folder.
        /// </summary>
        public static Application Launch(string path)
        {
            if (!File.Exists(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Split('\\', '/').Last());
            }
            var entry = Assembly.LoadFrom(path).EntryPoint;
            var thread = new Thread(() =>
            {
                try
                {
                    entry.Invoke(null, entry.GetParameters().Length == 0 ? null : new object[] { new string[0] });
                }
                finally
                {
                    // Windows that the program left open end with it, as its process would.
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            var app = new Application(thread, Path.GetFileNameWithoutExtension(path));
            lock (launched) launched.Add(app);
            thread.Start();
            return app;
        }

        public static Application Attach(string executable)
        {
            var wanted = Path.GetFileNameWithoutExtension(executable);
            lock (launched)
            {
                return launched.LastOrDefault(a => a.thread.IsAlive && string.Equals(a.name, wanted, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException($"Unable to find process with name: {executable}");
            }
        }

        public static Application Attach(Process process)
        {
            if (process == null || process.Id != Process.GetCurrentProcess().Id)
                throw new ArgumentException("Only the windows of this process can be reached");
            return new Application(null, Path.GetFileNameWithoutExtension(process.ProcessName));
        }

        private bool HasEnded => thread != null && !thread.IsAlive;

        /// <summary>
        /// Whether the window is shown by this program's UI thread.
        /// </summary>
        private bool Owns(Form form)
        {
            var owner = Desktop.ThreadOf(form);
            lock (launched) return thread != null ? owner == thread : launched.All(a => a.thread != owner);
        }

        private Form MainForm()
        {
            return Desktop.Forms().FirstOrDefault(f => f.Owner == null && Owns(f));
        }

        /// <summary>
        /// Waits a while for a starting program to show its window; null once it has none.
        /// </summary>
        public Window GetMainWindow(AutomationBase automation)
        {
            var started = DateTime.Now;
            while (!HasEnded)
            {
                var form = MainForm();
                if (form != null) return new Window(form);
                if (DateTime.Now - started > TimeSpan.FromSeconds(5)) break;
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// Asks the main window to close, as its close button would.
        /// </summary>
        public void Close()
        {
            var form = HasEnded ? null : MainForm();
            if (form != null) Desktop.Act(form, form.Close);
        }

        /// <summary>
        /// Ends the program without asking.
        /// </summary>
        public void Kill()
        {
            if (HasEnded) return;
            foreach (var form in Desktop.Forms().Where(Owns).Reverse())
            {
                Desktop.Run(form, form.Dispose);
            }
            if (thread != null && !thread.Join(2000)) thread.Abort();
        }
    }

    public static class Capture
    {
        /// <summary>
        /// A picture of the whole screen.
        /// </summary>
        public static CaptureImage Screen()
        {
            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            var bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return new CaptureImage(bitmap);
        }
    }

    public class CaptureImage : IDisposable
    {
        private readonly Bitmap bitmap;

        internal CaptureImage(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>
        /// Writes the picture in the format that the extension names.
        /// </summary>
        public void ToFile(string path)
        {
            var extension = Path.GetExtension(path).ToLowerInvariant();
            var format = extension == ".jpg" || extension == ".jpeg" ? ImageFormat.Jpeg
                : extension == ".bmp" ? ImageFormat.Bmp
                : extension == ".gif" ? ImageFormat.Gif
                : ImageFormat.Png;
            bitmap.Save(path, format);
        }

        public void Dispose()
        {
            bitmap.Dispose();
        }
    }
}

namespace FlaUI.UIA2
{
    public class UIA2Automation : FlaUI.Core.AutomationBase
    {
    }
}

namespace FlaUI.Core.Tools
{
    public static class Retry
    {
        /// <summary>
        /// Runs the action until it returns without an exception; once the time span has passed,
        /// throws a TimeoutException with the last exception inside.
        /// </summary>
        public static void WhileException(Action action, TimeSpan timeout)
        {
            var started = DateTime.Now;
            while (true)
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception e)
                {
                    if (DateTime.Now - started >= timeout) throw new TimeoutException("Timeout occurred in retry", e);
                }
                Thread.Sleep(100);
            }
        }
    }
}

namespace FlaUI.Core.Shapes
{
    public class Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }
}

namespace FlaUI.Core.Definitions
{
    /// <summary>
    /// The control types that the callers ask for; every other control is a pane.
    /// </summary>
    public enum ControlType
    {
        Pane, ComboBox
    }
}

namespace FlaUI.Core.Conditions
{
    public class ConditionBase
    {
        private readonly Func<object, bool> predicate;

        internal ConditionBase(Func<object, bool> predicate)
        {
            this.predicate = predicate;
        }

        internal bool Matches(AutomationElement element) => predicate(element.Target);

        public ConditionBase And(ConditionBase other) => new ConditionBase(t => predicate(t) && other.predicate(t));
    }

    public class ConditionFactory
    {
        public ConditionBase ByAutomationId(string id) => new ConditionBase(t => Model.AutomationId(t) == id);

        public ConditionBase ByName(string name) => new ConditionBase(t => Model.Name(t) == name);

        public ConditionBase ByControlType(ControlType type) => new ConditionBase(t => Model.ControlType(t) == type);
    }
}
