using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IMPServer.Tests
{
    /// <summary>
    /// Runs the program as its user does, inside the test process: the main form with its settings
    /// and presets in the test HOME (tests/run-tests.sh), modal dialogs answered by a watcher on the
    /// UI thread, and the device stand-in on a pseudo-terminal.
    /// </summary>
    static class Harness
    {
        public static readonly string TestDir = Path.GetDirectoryName(typeof(Harness).Assembly.Location);
        public static readonly string RepoRoot = Path.GetFullPath(Path.Combine(TestDir, "../../../../.."));
        public const string SettingsKey = @"Software\Selnovik\IMP-Server\1.3.0.0";

        /// <summary>Fresh settings, the shipped presets in %APPDATA%, and the given registry values.</summary>
        public static void Reset(params object[] nameValuePairs)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Selnovik", false);
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Directory.CreateDirectory(appData);
            File.Copy(Path.Combine(TestDir, "UsrMePre.org"), Path.Combine(appData, "UsrMePre.txt"), true);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                    key.SetValue((string)nameValuePairs[i], nameValuePairs[i + 1]);
        }

        public static object Setting(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                return key == null ? null : key.GetValue(name);
        }

        /// <summary>
        /// Runs test with the form started on a saved port that the device stand-in answers; the
        /// dialogs that open get answer (default Cancel).
        /// </summary>
        public static void Connected(Action<Device, IMPServerForm, Dialogs> test, Func<Form, DialogResult> answer = null)
        {
            using (Device device = new Device())
            using (Dialogs dialogs = new Dialogs(answer))
            {
                Reset("COMPort", device.Port, "DateTimeDifferenceOption", 2);
                using (IMPServerForm form = Start())
                    test(device, form, dialogs);
            }
        }

        /// <summary>Creates and shows the main form as Program.Main does, and lets Load run.</summary>
        public static IMPServerForm Start(string file = null)
        {
            IMPServerForm form = new IMPServerForm(file);
            form.Show();
            Pump();
            return form;
        }

        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo info = type.GetField(field, flags);
            return (T)(info != null ? info.GetValue(target) : type.GetProperty(field, flags).GetValue(target, null));
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "imp-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives: each one is recorded by its title and its
    /// text, then the answer function may change it and gives the result it closes with.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly Func<Form, DialogResult> answer;
        public readonly List<string> Seen = new List<string>();

        public Dialogs(Func<Form, DialogResult> answer = null)
        {
            this.answer = answer ?? (f => DialogResult.Cancel);
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (!form.Modal || !form.Visible)
                        continue;
                    Seen.Add(form.Text + ": " + AllText(form));
                    form.DialogResult = this.answer(form);
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public static string AllText(Control control)
        {
            string text = control.Text;
            foreach (Control child in control.Controls)
                text += " " + AllText(child);
            return text;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The device stand-in (stubs/run-device.sh): socat's pseudo-terminal pair, the stand-in on one
    /// end, Port the other end's path for the program. Log holds every request and reply.
    /// </summary>
    sealed class Device : IDisposable
    {
        private readonly Process process;
        public readonly string Port;
        private readonly string logFile;

        public Device()
        {
            string dir = Harness.TempDir();
            logFile = Path.Combine(dir, "device.log");
            process = Process.Start(new ProcessStartInfo("bash", Path.Combine(Harness.RepoRoot, "stubs/run-device.sh") + " " + dir + " --log " + logFile)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("ready: "))
                throw new InvalidOperationException("device stand-in did not start: " + line);
            Port = line.Substring(7);
        }

        public string Log { get { return File.Exists(logFile) ? File.ReadAllText(logFile) : ""; } }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
        }
    }
}
