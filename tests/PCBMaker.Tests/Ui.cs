using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PCBMaker;

namespace PCBMaker.Tests
{
    /// <summary>
    /// Test helper: all window work runs on one STA thread with a message loop, as in the program.
    /// NewMainForm builds frmMain as Program does, over a temporary copy of the repository's AppData.
    /// </summary>
    public static class Ui
    {
        private static readonly Control marshal;
        private static Exception handlerError;

        [System.Runtime.InteropServices.DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr display);

        static Ui()
        {
            // Under xvfb-run, WinForms' first connection to the new Xvfb now and then fails ("Could not
            // open display"), and WinForms opens the display only once a process. A connection made here
            // first, tried until the display answers and kept open, avoids that.
            for (int i = 0; i < 100 && XOpenDisplay(IntPtr.Zero) == IntPtr.Zero; i++) Thread.Sleep(100);
            var ready = new ManualResetEvent(false);
            Control control = null;
            Exception startError = null;
            var thread = new Thread(() =>
            {
                try
                {
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += (s, e) => { if (handlerError == null) handlerError = e.Exception; };
                    control = new Control();
                    control.CreateControl();
                }
                // Kept in a local: a static of Ui would wait for this constructor, which waits for ready.
                catch (Exception ex) { startError = ex; }
                ready.Set();
                if (startError == null) Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (startError != null) throw startError;
            marshal = control;
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            marshal.Invoke(new Action(() =>
            {
                handlerError = null;
                try { result = func(); }
                catch (Exception ex) { error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex; }
                // An exception inside an event handler of a window (e.g. in Load) fails the test too.
                error = error ?? handlerError;
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public static string RepoDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "AppData"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>A fresh copy of AppData in a temporary folder; the program's data folder points at it.</summary>
        public static string NewAppData()
        {
            string target = Path.Combine(Path.GetTempPath(), "pcbmaker-test-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(RepoDir, "AppData");
            foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(target + dir.Substring(source.Length));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                File.Copy(file, target + file.Substring(source.Length));
            frmMain.mstrAppDataDir = target;
            return target;
        }

        /// <summary>Creates and shows the real main window (call inside Run). A null dataDir takes a new AppData copy.</summary>
        public static frmMain NewMainForm(string dataDir = null)
        {
            frmMain.mstrAppDataDir = dataDir ?? NewAppData();
            var form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target is Type ? null : target, args);
        }

        /// <summary>Runs an event handler the way a click reaches it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(target is Type ? null : target, value);
        }

        /// <summary>
        /// Runs the action (inside Run) and answers every modal dialog it opens the way a user
        /// would, with the given button; returns each dialog's message text.
        /// </summary>
        public static List<string> AnswerDialogs(Action action, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs the menu handler; while its dialog of type T shows, drives it and closes it.</summary>
        public static void OpenAndDrive<T>(frmMain form, string strMenuHandler, Action<T> actDrive) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                try { actDrive(dialog); }
                finally { dialog.Close(); }
            };
            timer.Start();
            try { Click(form, strMenuHandler); }
            finally { timer.Dispose(); }
        }
    }
}
