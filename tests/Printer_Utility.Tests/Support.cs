using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common_Method;
using Printer_Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Printer_Utility.Tests
{
    /// <summary>The printer stand-in, started on free loopback ports; what it prints is kept.</summary>
    public sealed class StandIn : IDisposable
    {
        public readonly int Port = FreePort();
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public StandIn(string args = "")
        {
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath), "PrinterStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " " + args) {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            Ui.WaitFor(() => CanConnect(Port), 20);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static bool CanConnect(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        /// <summary>Waits until the stand-in has printed text.</summary>
        public bool Printed(string text)
        {
            return Ui.WaitFor(() => Output.Contains(text), 10);
        }

        /// <summary>Writes NVRAM records (id, text, id, text, ...) into the printer as another program would.</summary>
        public void SetNvram(params object[] records)
        {
            string text = "";
            for (int i = 0; i < records.Length; i += 2)
                text += records[i] + "," + ((string)records[i + 1]).Length + "," + records[i + 1] + ";";
            using (TcpClient c = new TcpClient("127.0.0.1", Port)) {
                byte[] b = Encoding.ASCII.GetBytes("\u001B\u001Bsetnvrs " + records.Length / 2 + " " + text + "\r\n");
                c.GetStream().Write(b, 0, b.Length);
            }
            Assert.True(Printed("nvram " + records[records.Length - 2] + " = " + records[records.Length - 1]), Output);
        }

        public void Dispose()
        {
            Kill(process);
        }

        public static void Kill(Process p)
        {
            try { p.Kill(); } catch (InvalidOperationException) { }
            p.WaitForExit(5000);
        }
    }

    /// <summary>Drives the real windows: fields by name, message pumping, modal dialogs.</summary>
    public static class Ui
    {
        static Ui()
        {
            string home = Path.Combine(Path.GetTempPath(), "printer_utility_tests_" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }

        /// <summary>A main window on fresh settings, with the port chosen as the user does.</summary>
        public static FormMain NewForm(string port, string address, bool freshSettings = true)
        {
            if (freshSettings && File.Exists(Setting.FileName)) File.Delete(Setting.FileName);
            FormMain form = new FormMain();
            form.Show();
            Get<ComboBox>(form, "comboBox_Port").SelectedItem = port;
            if (address != null) Get<ComboBox>(form, "comboBox_Address").Text = address;
            Pump();
            return form;
        }

        /// <summary>A new empty folder.</summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "printer_utility_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Get<T>(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType) {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static T Page<T>(FormMain form) where T : PageBase
        {
            TabControl tabs = Get<TabControl>(form, "tabControl_Main");
            foreach (TabPage tab in tabs.TabPages)
                if (tab.Controls[0] is T) { tabs.SelectedTab = tab; return (T)tab.Controls[0]; }
            throw new InvalidOperationException(typeof(T).Name);
        }

        public static void Pump()
        {
            Application.DoEvents();
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition()) {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs action; each modal window it opens is handed to answer (which closes it or fills it)
        /// and is listed in the result with its title.
        /// </summary>
        public static List<Form> Answer(Action action, Action<Form> answer)
        {
            List<Form> seen = new List<Form>();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (!before.Contains(f) && !seen.Contains(f) && f.Visible) { seen.Add(f); answer(f); }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); }
            return seen;
        }

        /// <summary>Calls a protected event method of the control, such as OnLeave.</summary>
        public static void Call(Control control, string method, params object[] args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
            Pump();
        }

        /// <summary>A drag entering the list and dropped at the screen point.</summary>
        public static void Drop(ListView lv, IDataObject data, System.Drawing.Point screen)
        {
            DragEventArgs e = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.None);
            Call(lv, "OnDragEnter", e);
            Call(lv, "OnDragDrop", e);
        }

        /// <summary>Clicks a button or a menu entry of owner by its field name.</summary>
        public static void Click(object owner, string name)
        {
            object control = Get<object>(owner, name);
            if (control is Button) ((Button)control).PerformClick();
            else ((ToolStripMenuItem)control).PerformClick();
            Pump();
        }

        /// <summary>
        /// What a click showed: how its progress form ended (OK, with no lines, when it closed itself
        /// before it was seen), the form's lines, and the text of the last message box.
        /// </summary>
        public sealed class Outcome
        {
            public DialogResult Result = DialogResult.OK;
            public string[] Lines = new string[0];
            public string Message;
        }

        /// <summary>
        /// Clicks; a progress form the click opens is left to finish its work, and closed when an
        /// error left it open; a message box is answered Yes when it asks, else closed.
        /// </summary>
        public static Outcome Run(object owner, string name)
        {
            Outcome outcome = new Outcome();
            Answer(() => Click(owner, name), f => {
                if (!(f is ProgressForm)) {
                    outcome.Message = MessageText(f);
                    Button yes = Get<Button[]>(f, "buttons").FirstOrDefault(b => b != null && b.Text.Contains("Yes"));
                    if (yes != null) yes.PerformClick(); else f.Close();
                    return;
                }
                WaitFor(() => !f.Visible || Get<Button>(f, "button_Cancel").Text == "Close", 60);
                outcome.Lines = Get<ListBox>(f, "listBox_Steps").Items.Cast<string>().ToArray();
                if (f.Visible) f.Close();
                outcome.Result = f.DialogResult;
            });
            return outcome;
        }

        /// <summary>The work ended without an error line and showed no message box.</summary>
        public static void AssertOk(Outcome outcome)
        {
            Assert.True(DialogResult.OK == outcome.Result && null == outcome.Message, outcome.Message ?? String.Join("\n", outcome.Lines));
        }

        /// <summary>Clicks, then types the file name into the file dialog the click opens.</summary>
        public static void ChooseFile(object owner, string name, string path)
        {
            Answer(() => Click(owner, name), dialog => ChooseFile(dialog, path));
        }

        /// <summary>Types the file name into a file dialog and accepts it.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
            walk(dialog);
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
        }

        /// <summary>The text of a message box window.</summary>
        public static string MessageText(Form box)
        {
            return Get<string>(box, "msgbox_text");
        }
    }
}
