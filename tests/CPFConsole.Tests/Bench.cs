/*
 * Runs one end-to-end session of the form against a simulated float. socat links two
 * pseudo-terminals: the program's serial port opens COM1, while the test reads and writes FLOAT,
 * and console output is captured so the printed DAQ samples and handled messages can be checked.
 * The constructor must start socat, redirect Console and start the dialog timer before
 * constructing Form1, because the log file is found by comparing the folder's files before and
 * after construction. Tests then type into controls, click buttons, send messages and pump the
 * message loop until the effect appears in the captured output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mono.Unix;

namespace CPFConsole.Tests
{
    /// <summary>
    /// One session on the bench: a socat pseudo-terminal pair whose end COM1 lies in the working
    /// folder and whose end FLOAT the test plays the float on, and Form1 constructed as Main does,
    /// its log folder chosen as Personal in the folder dialog, or the dialog cancelled.
    /// </summary>
    public sealed class Bench : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public readonly Form1 Form;
        public readonly string LogPath;
        public readonly string PortDevice;
        public readonly HashSet<Form> MessageBoxes = new HashSet<Form>();
        private readonly Process socat;
        private readonly FileStream floatIn, floatOut;
        private readonly StringBuilder fromProgram = new StringBuilder();
        private readonly StringWriter output = new StringWriter();
        private readonly TextWriter console = Console.Out;
        private readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly bool cancelFolder;

        public Bench(bool cancelFolder = false)
        {
            this.cancelFolder = cancelFolder;
            ResetModel();
            // Links left by an earlier session are removed, so the wait below sees only the ones
            // this socat creates.
            File.Delete("COM1");
            File.Delete("FLOAT");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=FLOAT") { UseShellExecute = false });
            // socat creates the links after it starts, so polling keeps the FileStreams below from
            // opening a path that does not exist yet.
            while (!File.Exists("COM1") || !File.Exists("FLOAT"))
                Thread.Sleep(20);
            // This resolves the link to its pty device path, which can be compared with the paths
            // OpenFiles returns.
            PortDevice = new UnixSymbolicLinkInfo("COM1").ContentsPath;
            floatIn = new FileStream("FLOAT", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            floatOut = new FileStream("FLOAT", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(ReadFromProgram) { IsBackground = true }.Start();
            // A synchronized writer lets threads other than the UI thread print into the capture.
            Console.SetOut(TextWriter.Synchronized(output));
            dialogs.Tick += AnswerDialogs;
            dialogs.Start();
            string folder = cancelFolder ? Environment.CurrentDirectory : Home;
            string[] before = Directory.GetFiles(folder);
            Form = new Form1();
            // Single throws unless exactly one new file appeared, so construction that made no log
            // file, or several, fails the bench here.
            LogPath = Directory.GetFiles(folder).Except(before).Single();
            // Boxes closed during construction are dropped, so tests see only those raised
            // afterwards.
            MessageBoxes.Clear();
            Form.Show();
        }

        // DynamicModel keeps its state in static fields: each bench starts from a float at rest at -1.
        public static void ResetModel()
        {
            Type model = typeof(Form1).Assembly.GetType("CPFConsole.DynamicModel");
            foreach (FieldInfo field in model.GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                field.SetValue(null, field.Name == "positionFromIntegral" ? -1.0 : 0.0);
        }

        // Closes the message boxes and answers the folder dialog with Personal, as a user would.
        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
            {
                // Any open form without a TreeView is treated as a message box and closed.
                TreeView folders = open.Controls.OfType<TreeView>().FirstOrDefault();
                if (folders == null)
                {
                    MessageBoxes.Add(open);
                    open.Close();
                    continue;
                }
                // Personal is searched for only one level below the root nodes.
                TreeNode personal = folders.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                    .FirstOrDefault(n => n.Text == "Personal");
                // If the tree has no such node yet, the dialog is left open and tried again on the
                // next tick.
                if (personal == null)
                    continue;
                folders.SelectedNode = personal;
                open.Controls.OfType<Button>().First(b => b.Text == (cancelFolder ? "Cancel" : "OK")).PerformClick();
            }
        }

        private void ReadFromProgram()
        {
            byte[] buffer = new byte[512];
            try
            {
                int count;
                // The loop ends when Dispose closes floatIn; the resulting exceptions are caught
                // below.
                while ((count = floatIn.Read(buffer, 0, buffer.Length)) > 0)
                    lock (fromProgram)
                        fromProgram.Append(Encoding.ASCII.GetString(buffer, 0, count));
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        public string FromProgram
        {
            get { lock (fromProgram) return fromProgram.ToString(); }
        }

        public string Output => output.ToString();

        // The samples the DAQ stand-in printed, in order.
        public List<string> Writes => Regex.Matches(Output, @"Dev1/ao\d: -?[\d.]+ A").Cast<Match>().Select(m => m.Value).ToList();

        public string Model => Text("rtbDynamicModelAcceleration") + " " + Text("rtbDynamicModelVelocity") + " " + Text("rtbDynamicModelDepth");

        public static IEnumerable<string> OpenFiles()
        {
            // Each link in /proc/self/fd names a file this process holds open, so the pty behind
            // COM1 appears while the port is open.
            return Directory.GetFiles("/proc/self/fd").Select(fd => new UnixSymbolicLinkInfo(fd))
                .Where(link => link.Exists).Select(link => link.ContentsPath);
        }

        // A float message: "$", date, time, state and comment, then the fields 5 to count-1, field i holding "i.5".
        public static string Message(string state, string comment, int count)
        {
            // For count 9, Range(5, 4) yields "5.5", "6.5", "7.5" and "8.5". For count 5 there are
            // no fields, and the comment is followed by a bare tab.
            IEnumerable<string> fields = Enumerable.Range(5, count - 5).Select(i => i + ".5");
            return "$\t12/14/26\t08:30:00\t" + state + "\t" + comment + "\t" + string.Join("\t", fields) + "\r\n";
        }

        public T Find<T>(string name) where T : Control
        {
            // The name must match exactly one control, searched through all nested containers.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name) => Find<Control>(name).Text;

        public void Type(string name, string text) => Find<Control>(name).Text = text;

        // Brings the button's tab to the front first, as a user would: a hidden button does not click.
        public void Click(string name)
        {
            Button button = Find<Button>(name);
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
                if (parent is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            button.PerformClick();
        }

        public void Check(string name, bool on) => Find<CheckBox>(name).Checked = on;

        public void ModelTick()
        {
            // Invoking the private tick handler directly lets a test step the model one tick at a
            // time.
            typeof(Form1).GetMethod("DynamicModelTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Form, new object[] { Form, EventArgs.Empty });
        }

        public void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            floatOut.Write(bytes, 0, bytes.Length);
            floatOut.Flush();
        }

        // Sends a message and runs the form until it has handled it.
        public void Deliver(string message)
        {
            string shown = message.TrimEnd('\n');
            // The trimmed message still ends in "\r". Counting occurrences, rather than testing
            // for presence, stops an earlier identical message from satisfying the check at once.
            int before = Regex.Matches(Output, Regex.Escape(shown)).Count;
            Send(message);
            if (!Pump(() => Regex.Matches(Output, Regex.Escape(shown)).Count > before))
                throw new TimeoutException("The form did not handle " + shown);
        }

        // Runs the form's message loop until done() holds or the time is up.
        public bool Pump(Func<bool> done, int milliseconds = 3000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                // DoEvents lets the form's timers and queued messages run on this thread between
                // checks.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Since done never holds, this pumps for the whole time.
        /// </summary>
        public void Wait(int milliseconds) => Pump(() => false, milliseconds);

        public void Dispose()
        {
            // A test may already have closed the form.
            if (!Form.IsDisposed)
                Form.Close();
            dialogs.Dispose();
            Console.SetOut(console);
            // Killing socat closes both ptys; WaitForExit makes sure it has gone before the
            // streams are disposed.
            socat.Kill();
            socat.WaitForExit();
            floatIn.Dispose();
            floatOut.Dispose();
            File.Delete(LogPath);
        }
    }
}
