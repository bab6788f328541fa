// Stand-in for FlaUI and Windows UI Automation: the desktop that the stand-in drives is made of the
// Windows Forms windows that programs in this process show. This file holds the UI-thread access
// and the order in which windows came up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace FlaUI.Core
{
    internal static class Desktop
    {
        private static readonly Dictionary<Form, long> order = new Dictionary<Form, long>();
        private static long counter;
        private static readonly ConditionalWeakTable<Control, Thread> threads = new ConditionalWeakTable<Control, Thread>();

        /// <summary>
        /// The open, visible windows of the process, each numbered the first time it is seen.
        /// </summary>
        internal static List<Form> Forms()
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    var forms = System.Windows.Forms.Application.OpenForms.Cast<Form>()
                        .Where(f => !f.IsDisposed && f.Visible).ToList();
                    lock (order)
                    {
                        foreach (var gone in order.Keys.Where(f => f.IsDisposed).ToList()) order.Remove(gone);
                        foreach (var form in forms.Where(f => !order.ContainsKey(f))) order[form] = ++counter;
                    }
                    foreach (var form in forms.Where(f => !f.InvokeRequired)) threads.GetValue(form, f => Thread.CurrentThread);
                    return forms;
                }
                catch (InvalidOperationException) when (attempt < 10)
                {
                    // The collection changed while another UI thread opened or closed a window.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Makes the window the one that the keyboard reaches.
        /// </summary>
        internal static void Activate(Form form)
        {
            Forms();
            lock (order) order[form] = ++counter;
        }

        /// <summary>
        /// The window activated last, or opened last: a dialog opened after a click is on top.
        /// </summary>
        internal static Form ActiveForm()
        {
            var forms = Forms().Where(f => f.WindowState != FormWindowState.Minimized);
            lock (order) return forms.OrderByDescending(f => order[f]).FirstOrDefault();
        }

        /// <summary>
        /// The UI thread of the control's window, once known.
        /// </summary>
        internal static Thread ThreadOf(Control host)
        {
            var form = host as Form ?? host.FindForm();
            if (form == null) return null;
            if (threads.TryGetValue(form, out var thread)) return thread;
            thread = Ask(form, () => Thread.CurrentThread, null);
            return threads.GetValue(form, f => thread);
        }

        /// <summary>
        /// Runs the function on the UI thread of the control and returns its result.
        /// </summary>
        internal static T Run<T>(Control host, Func<T> function)
        {
            return Ask(host, function, ThreadOf(host));
        }

        private static T Ask<T>(Control host, Func<T> function, Thread thread)
        {
            if (!host.InvokeRequired) return function();
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEvent(false);
            host.BeginInvoke((MethodInvoker)(() =>
            {
                try { result = function(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            Wait(host, thread, done);
            if (error != null) throw error;
            return result;
        }

        internal static void Run(Control host, Action action)
        {
            Run<object>(host, () => { action(); return null; });
        }

        /// <summary>
        /// Hands the action to the UI thread and returns once that thread has handled it; a modal
        /// dialog that the action opens is not waited for.
        /// </summary>
        internal static void Act(Control host, Action action)
        {
            if (!host.InvokeRequired)
            {
                action();
                return;
            }
            Exception error = null;
            host.BeginInvoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            Idle(host);
            // A dialog that closes hands back to its caller only a little later; the windows must
            // stay the same for a moment.
            for (int round = 0; round < 20 && !host.IsDisposed; round++)
            {
                var before = Forms();
                Thread.Sleep(50);
                Idle(host);
                if (Forms().SequenceEqual(before)) break;
            }
            if (error != null) throw error;
        }

        /// <summary>
        /// Waits until the UI thread's message loop, or the loop of a dialog it opened, has nothing
        /// more to do.
        /// </summary>
        private static void Idle(Control host)
        {
            var done = new ManualResetEvent(false);
            try
            {
                host.BeginInvoke((MethodInvoker)(() =>
                {
                    var thread = Thread.CurrentThread;
                    EventHandler idle = null;
                    idle = (sender, e) =>
                    {
                        if (Thread.CurrentThread != thread) return;
                        System.Windows.Forms.Application.Idle -= idle;
                        done.Set();
                    };
                    System.Windows.Forms.Application.Idle += idle;
                }));
            }
            catch (InvalidOperationException)
            {
                // The window has closed meanwhile.
                return;
            }
            Wait(host, ThreadOf(host), done);
        }

        private static void Wait(Control host, Thread thread, WaitHandle done)
        {
            var started = DateTime.Now;
            while (!done.WaitOne(50))
            {
                // A window that closed, or a program that ended, handles nothing more.
                if ((host.IsDisposed || thread?.IsAlive == false) && !done.WaitOne(200)) return;
                if (DateTime.Now - started > TimeSpan.FromSeconds(60))
                    throw new TimeoutException("The UI thread did not answer");
            }
        }
    }
}
