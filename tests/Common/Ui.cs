using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived STA thread, as a host program's UI thread would, and
    /// holds the suite loader's mutex there the way the launcher does while its loader runs.
    /// </summary>
    public static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        public const string LoaderMutexName = @"Local\{940C17F2-C171-4e07-8E8F-D879B042D63D}";
        public static Mutex Loader;

        static Ui()
        {
            // The sample installation and its settings are in place before any code under test runs.
            Directory.CreateDirectory(Sample.Dir);
            var thread = new Thread(() => { foreach (var work in Work.GetConsumingEnumerable()) work(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void LoaderRuns(bool runs)
        {
            if (runs && Loader == null) Loader = new Mutex(false, LoaderMutexName);
            if (!runs && Loader != null) { Loader.Dispose(); Loader = null; }
        }

        /// <summary>Pumps messages until the condition holds or about three seconds pass.</summary>
        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 60 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A click on a control that has no PerformClick, such as a picture used as a button.</summary>
        public static void Click(Control control)
        {
            Assert.True(control.Visible && control.Enabled);
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        [DllImport("user32.dll", EntryPoint = "PostMessageW")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string className, string windowName);
    }
}
