using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Curelog_Viewer.Tests
{
    /// <summary>
    /// Every window of the tests lives on one thread, as the program's windows do.
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Thread thread;

        static Ui()
        {
            thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            if (Thread.CurrentThread == thread)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                error.Throw();
        }

        /// <summary>
        /// Starts Program.Main on this thread as the start command does, on a system of the given
        /// culture, and returns its window; the window's message loop goes on with the work.
        /// </summary>
        public static Form1 Main(string culture)
        {
            work.Add(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Not before the window is shown: Main handles messages before it makes one.
                        Action action;
                        if (Application.OpenForms.OfType<Form1>().Any(f => f.Visible) && work.TryTake(out action))
                            action();
                    };
                    timer.Start();
                    AppDomain.CurrentDomain.ExecuteAssembly(typeof(Form1).Assembly.Location);
                }
            });
            Form1 form = null;
            Run(() => form = Application.OpenForms.OfType<Form1>().Single());
            return form;
        }

        /// <summary>
        /// Handles the thread's messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the next modal dialog of the given kind with the step, which closes it.
        /// </summary>
        public static void Answer(Func<Form, bool> kind, Action<Form> step)
        {
            Run(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && kind(f));
                    if (dialog == null)
                        return;
                    timer.Dispose();
                    step(dialog);
                };
                timer.Start();
            });
        }

        public static void Answer(Func<Form, bool> kind, DialogResult result)
        {
            Answer(kind, dialog => Close(dialog, result));
        }

        /// <summary>
        /// OK is given as the user gives it, with the dialog's own accept button.
        /// </summary>
        public static void Close(Form dialog, DialogResult result)
        {
            if (result == DialogResult.OK && dialog.AcceptButton != null)
                dialog.AcceptButton.PerformClick();
            else
                dialog.DialogResult = result;
        }

        /// <summary>
        /// Gives the window the input focus, as the desktop does for the window a user clicks: X
        /// has no window manager here, and Form.Activate alone makes no window active.
        /// </summary>
        public static void Focus(Form form)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, form.Handle, 2, IntPtr.Zero);
            XCloseDisplay(display);
            WaitFor(() => Form.ActiveForm == form, 10);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        public static bool MessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        public static bool FileDialog(Form f) { return !(f is CureLog) && !(f is AxisSettings) && !(f is Info) && !MessageBox(f); }
    }

    /// <summary>
    /// The program's own members, reached as its controls reach them.
    /// </summary>
    static class Member
    {
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Raises a click handler as its control does.
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        public static string StatusText
        {
            get { return Get<ToolStripStatusLabel>(SGlobals._statusLabelBottom, "tSSL_Status").Text; }
        }
    }

    /// <summary>
    /// The main window as Program.Main starts it.
    /// </summary>
    static class App
    {
        public static Form1 Start(string culture)
        {
            Form1 form = null;
            Ui.Run(() =>
            {
                Properties.Settings.Default.Reset();
                Program.SetCurrentCulture(culture);
                // A new process of the program starts with these.
                SGlobals.NumberOfChannels = 0;
                SGlobals.chNames = null;
                SGlobals._messdat.Clear();
                SGlobals.mesIndexe = null;
                SGlobals._steuerungDatenlogger = new steuerungDatenlogger();
                SGlobals._statusLabelBottom = new StatusLabelBottom();
                form = new Form1();
                form.Show();
            });
            return form;
        }

        /// <summary>
        /// Waits until every measurement of the device is loaded.
        /// </summary>
        public static void Loaded(Form1 form)
        {
            Ui.Run(() => Ui.WaitFor(() => form.b_Speichern.Enabled, 120));
        }

        public static void Stop(Form1 form)
        {
            Ui.Run(() =>
            {
                SGlobals._steuerungDatenlogger.disconnect();
                BackgroundWorker worker = Member.Get<BackgroundWorker>(form, "bW_loadMeas");
                Ui.WaitFor(() => !worker.IsBusy);
                form.Dispose();
            });
        }

        /// <summary>
        /// Answers the next axis dialog as a user does: a radio button, a limit typed, then OK or
        /// another button.
        /// </summary>
        public static void AnswerAxisDialog(string radioButton, string textBox, string text, DialogResult result = DialogResult.OK)
        {
            Ui.Answer(f => f is AxisSettings, f =>
            {
                Member.Get<RadioButton>(f, radioButton).Checked = true;
                if (textBox != null)
                    Member.Get<TextBox>(f, textBox).Text = text;
                Ui.Close(f, result);
            });
        }

        /// <summary>
        /// A tick set by the user: the table's own click handler follows it.
        /// </summary>
        public static void Tick(Form1 form, params int[] rows)
        {
            MeasurmentTabel table = Member.Get<MeasurmentTabel>(form, "_measurmentTabel");
            for (int i = 0; i < table.dGV_MeasSelection.Rows.Count; i++)
                table.dGV_MeasSelection[1, i].Value = rows.Contains(i);
            Member.Call(table, "dGV_MeasSelection_CellContentClick", table.dGV_MeasSelection, new DataGridViewCellEventArgs(1, rows.Length > 0 ? rows[0] : 0));
        }

        /// <summary>
        /// A protocol as the program writes it on Windows, lines ending CR LF: a ramp per channel.
        /// </summary>
        public static string Protocol(string serial, string[] channels, double offset, int points)
        {
            List<string> lines = new List<string> { "ref.csv", "Protocol date (dd.mm.yyyy); 01.12.2026", "Software version number; 1.0.0.0", "",
                "*************** Curlog Info ***************", "Serial number;" + serial, "Firmware version;V1.7.0", "Type number;CL",
                "Currently set sampling rate;10 sps", "Number of existing measurements;1", "Number of channels;" + channels.Length, "" };
            foreach (string channel in channels)
                lines.AddRange(new[] { "Channel;" + channel, "Measuring range;0-2000mW/cm²" });
            string perChannel = string.Concat(channels.Select(c => "9.5;"));
            lines.AddRange(new[] { "", "", "*************** Measurement Nr. 1 ***************]", "Sampling rate; 10", "Quantity of measuring points; " + points,
                "Peak [mW/cm²];" + perChannel, "Dose [mJ/cm²];" + perChannel, "Start time / Meas. Lenth; 10:20:30;" + (points / 10.0).ToString(CultureInfo.InvariantCulture) + " s",
                "Date of measurement (dd.mm.yyyy); 01.12.2026", "Adjusted offset; " + offset.ToString(CultureInfo.InvariantCulture), "", "",
                "Start measurement:", "*****************************************************", "Time [s];" + string.Concat(channels.Select(c => "CH " + c + " [mW/cm²];")) + "Summe [mW/cm²]" });
            for (int i = 0; i < points; i++)
                lines.Add((i / 10.0).ToString(CultureInfo.InvariantCulture) + ";" + string.Concat(channels.Select((c, j) => i * (j + 1) + ";")) + i * channels.Length * (channels.Length + 1) / 2 + ";");
            return string.Join("\r\n", lines) + "\r\n";
        }

        /// <summary>
        /// An empty folder: Mono's file dialogs can hang on closing while they draw thumbnails of
        /// the images in the folder they show.
        /// </summary>
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        public static string[] SeriesNames(Form1 form)
        {
            return Member.Get<MeasumentDisplay>(form, "_measumentDisplayAkt").chart1.Series.Select(s => s.Name).ToArray();
        }
    }

    /// <summary>
    /// The CureLog stand-in of stubs/device, serving a data file on a pseudo-terminal.
    /// </summary>
    sealed class Device : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string Sample = File.ReadAllText(Path.Combine(Root, "stubs", "device", "sample.json"));
        public static readonly string TwoChannels = File.ReadAllText(Path.Combine(Root, "tests", "data", "two_channels.json"));
        public static readonly string OneChannel = File.ReadAllText(Path.Combine(Root, "tests", "data", "one_channel.json"));

        private readonly Process process;
        private readonly List<string> lines = new List<string>();
        private readonly string file = Path.GetTempFileName();

        public Device(string data)
        {
            File.WriteAllText(file, data);
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "device", "curelog_device.py") + "\" \"" + file + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (lines) lines.Add(e.Data);
            };
            process.BeginOutputReadLine();
            Stopwatch watch = Stopwatch.StartNew();
            while (Commands.Length == 0 && watch.Elapsed.TotalSeconds < 10)
                Thread.Sleep(20);
            Port = Commands[0];
        }

        /// <summary>
        /// The link of the device's port.
        /// </summary>
        public string Port { get; private set; }

        /// <summary>
        /// The port, then every command the device has answered.
        /// </summary>
        public string[] Commands
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public void Dispose()
        {
            // SIGTERM lets the device remove its link.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
            File.Delete(file);
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }

    /// <summary>
    /// A process of the program: an application domain of its own, whose entry is the program and
    /// whose configuration is its own Curelog_Viewer.exe.config. Mono keeps the user's settings
    /// under XDG_DATA_HOME, which the test gives.
    /// </summary>
    static class ProgramProcess
    {
        /// <summary>
        /// Runs the steps in a new process of the program. A failure comes back as its text, because
        /// xunit's own exceptions cannot leave the domain.
        /// </summary>
        public static void Run(string dataHome, CrossAppDomainDelegate steps)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("Curelog_Viewer.exe", null,
                new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "Curelog_Viewer.exe.config") });
            string before = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            try
            {
                domain.SetData("steps", steps);
                domain.DoCallBack(RunSteps);
                string error = (string)domain.GetData("error");
                if (error != null)
                    throw new Xunit.Sdk.XunitException(error);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", before);
                AppDomain.Unload(domain);
            }
        }

        private static void RunSteps()
        {
            try
            {
                ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("steps"))();
            }
            catch (Exception e)
            {
                AppDomain.CurrentDomain.SetData("error", e.ToString());
            }
            finally
            {
                // The user closes the window, and the program ends.
                Ui.Run(Application.Exit);
                Ui.Run(() => { });
            }
        }
    }
}
