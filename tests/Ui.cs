using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FilesProcessor.Tests
{
    // Drives the program's forms as a user would: handlers are clicked through their own methods,
    // and every message box or dialog that opens meanwhile is answered from a timer.
    static class Ui
    {
        public static readonly string Registry = Path.Combine(Path.GetTempPath(), "fps-registry-" + Guid.NewGuid().ToString("N"));

        static Ui()
        {
            // As start.sh sets them up: the program folder on PATH (for sc.exe) and MONO_PATH,
            // and Windows' two Run keys; the machine registry and the service records are this
            // run's own.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
            Environment.SetEnvironmentVariable("SERVICE_RECORDS_DIR", Path.Combine(Registry, "services"));
            Environment.SetEnvironmentVariable("PATH", Application.StartupPath + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("MONO_PATH", Application.StartupPath);
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").Close();
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").Close();
        }

        // Runs act; each message box is answered with the button 'answer' and its text is
        // returned; any other dialog that opens is handed once to 'dialog'.
        public static List<string> Run(Action act, string answer = "OK", Action<Form> dialog = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Cast(Application.OpenForms))
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        if (!seen.Add(f)) continue;
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        foreach (Control c in f.Controls)
                            if (c is Button && c.Text.Replace("&", "") == answer) ((Button)c).PerformClick();
                    }
                    else if (f.Modal && dialog != null && seen.Add(f))
                    {
                        dialog(f);
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static List<Form> Cast(FormCollection forms)
        {
            List<Form> list = new List<Form>();
            foreach (Form f in forms) list.Add(f);
            return list;
        }

        public static T Ctl<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Calls a form's own event handler, as its button or menu would.
        public static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // A fresh, empty program folder state and licence folder for one test.
        public static string Fresh()
        {
            foreach (Form f in Cast(Application.OpenForms)) f.Close();
            foreach (string f in new[] { "FPSGlb.CFG", "FPSPrf.CFG", "FPSlgtmp.FPT" })
                File.Delete(Path.Combine(Application.StartupPath, f));
            string dir = Path.Combine(Path.GetTempPath(), "fps-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return dir;
        }

        // FPSCtrl's Main, as the window starts it.
        public static void Controller(params string[] args)
        {
            Type.GetType("FilesProcessorControler.Program, FPSCtrl").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        public static string[] Services()
        {
            return System.ServiceProcess.ServiceController.GetServices().Select(s => s.ServiceName).ToArray();
        }

        public static bool Wait(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return done();
        }
    }
}
