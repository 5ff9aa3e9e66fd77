using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace icaveri.Tests
{
    /// <summary>
    /// Runs Form1 as the program does: a config beside the test exe, then new Form1() and Show().
    /// Editor, GTKWave and cmd.exe are recording scripts that append "$PWD $*" to Log.
    /// </summary>
    public class Harness : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        public static readonly string CfgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icaveri_cfg.txt");
        public readonly string Dir;
        public readonly string Log;
        public Form1 Form;

        /// <summary>
        /// Starts Mono's timer thread before the runner ends: xunit's runner calls Task.Delay as
        /// Main returns, and Mono aborts (exit 134) when that first timer is made during shutdown.
        /// </summary>
        static Harness()
        {
            System.Threading.Tasks.Task.Delay(1).Wait();
        }

        public Harness(string name)
        {
            Dir = Path.Combine(Path.GetTempPath(), "icaveri_tests", name);
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            Log = Path.Combine(Dir, "calls.log");
        }

        /// <summary>Writes a file under Dir (folders made as needed) and returns its full path.</summary>
        public string Write(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public string Recorder(string name)
        {
            string path = Write(name, "#!/bin/sh\necho \"$PWD $*\" >> " + Log + "\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        /// <summary>
        /// Starts Form1 with IV (default: the Icarus Verilog stand-in), the recording editor "code",
        /// DF and DD = Dir, then the test-set lines.
        /// </summary>
        public Form1 Open(string sets, string df = "vcd", string iv = null)
        {
            string cfg = "IV, " + (iv ?? Path.Combine(Root, "stubs/iverilog")) + "\nEE, " + Recorder("code") + "\nDF, " + df + "\nDD, " + Dir + "\n" + sets;
            File.WriteAllText(CfgFile, cfg);
            Form = new Form1();
            Form.Show();
            return Form;
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        /// <summary>Raises a control's protected On... event method, as a user's key or mouse does.</summary>
        public void Raise(string name, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { e });
        }

        public string Out { get { return Get<TextBox>("textBox_out").Text; } }

        public string Calls { get { return File.Exists(Log) ? File.ReadAllText(Log) : ""; } }

        /// <summary>Pumps the form's messages until the condition holds or 30 s have passed.</summary>
        public bool Pump(Func<bool> until)
        {
            var sw = Stopwatch.StartNew();
            while (!until())
            {
                if (sw.ElapsedMilliseconds > 30000) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Waits for a started recorder to write its line.</summary>
        public string WaitCalls(string text)
        {
            Pump(() => Calls.Contains(text));
            return Calls;
        }

        public void Dispose()
        {
            if (Form != null) Form.Dispose();
        }
    }
}
