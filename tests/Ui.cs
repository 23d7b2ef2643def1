using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace daldaDex.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program runs its forms;
    /// Answer() acts on the next modal form the code under test opens.
    /// </summary>
    static class Ui
    {
        private static Control marshal;
        private static IAsyncResult late;

        public static void Run(Action action)
        {
            lock (typeof(Ui))
            {
                if (marshal == null)
                {
                    var ready = new ManualResetEvent(false);
                    Exception failed = null;
                    var thread = new Thread(() =>
                    {
                        try
                        {
                            var control = new Control();
                            control.CreateControl();
                            var handle = control.Handle;
                            marshal = control;
                        }
                        catch (Exception e) { failed = e; }
                        ready.Set();
                        if (failed == null) Application.Run();
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                    if (failed != null) throw new Exception("no UI thread: " + failed.Message, failed);
                }
            }
            if (late != null && !late.IsCompleted) throw new TimeoutException("the UI thread is still busy with an earlier test");
            Exception error = null;
            var call = marshal.BeginInvoke((MethodInvoker)(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2)))
            {
                late = call;
                throw new TimeoutException("the UI thread was busy for 2 minutes");
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Polls condition on the UI thread until it holds or the time is up; true if it held.</summary>
        public static bool WaitFor(Func<bool> condition, double seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                var held = false;
                Run(() => held = condition());
                if (held) return true;
                if (DateTime.Now > end) return false;
                Thread.Sleep(100);
            }
        }

        /// <summary>A field of the owner's (of the class, where owner is a Type), public or not, on its type or a base type.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner as Type ?? owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner is Type ? null : owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Posts a window message (a click, a key) to the control; the message loop dispatches it as it does a user's input,
        /// through Mono's XplatUI (the tests run under Mono).
        /// </summary>
        public static void Post(Control control, int message, int wParam, int lParam)
        {
            var forms = typeof(Control).Assembly;
            var msg = forms.GetType("System.Windows.Forms.Msg");
            forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, message), (IntPtr)wParam, (IntPtr)lParam });
        }

        /// <summary>When a form of type T shows, hands it to answer (on the UI thread).</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }
    }
}
