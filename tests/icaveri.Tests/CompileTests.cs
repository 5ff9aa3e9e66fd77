/*
 * Runs whole compile-and-simulate cycles of the form against example/counter. Tb wraps a body in a
 * testbench, Set builds the config lines for one test set, and Counter puts the testbench and
 * counter.v into that set's folder. Each test writes its sets, opens the form, clicks buttons and
 * pumps messages until the output box reports an outcome. Stop answers the modal confirm box from
 * a timer, and Vvps counts live vvp processes to tell whether a run was killed.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace icaveri.Tests
{
    public class CompileTests
    {
        /// <summary>A testbench for example/counter; body goes into its initial block.</summary>
        public static string Tb(string body)
        {
            // The body runs at time 0, before reset is released 20 ns later, so any delay in the
            // body delays the release too; with no delay, the ten rising edges from 25 to 115 ns
            // fall between release and the display at 120 ns, matching the expected count of 10.
            return "`timescale 1ns/1ns\nmodule tb;\nreg clk = 0;\nreg rst = 1;\nwire [7:0] q;\ncounter counter(.clk(clk), .rst(rst), .q(q));\n"
                + "always #5 clk = ~clk;\ninitial begin\n" + body + "\n#20 rst = 0;\n#100 $display(\"count = %d\", q);\n$finish;\nend\nendmodule\n";
        }

        public static string Set(string name)
        {
            // The name serves as both set name and folder, so each set works in Dir/name with the
            // same two Verilog files and w.gtkw.
            return "PJ, " + name + "\nWD, " + name + "\nVV, counter.v tb.v\nGW, w.gtkw\n";
        }

        public static void Counter(Harness h, string wd, string tb)
        {
            h.Write(wd + "/tb.v", tb);
            File.Copy(Path.Combine(Harness.Root, "example/counter/counter.v"), Path.Combine(h.Dir, wd, "counter.v"), true);
        }

        /// <summary>Clicks button_stop and answers its confirm box with the button captioned answer.</summary>
        static void Stop(Harness h, string answer)
        {
            // The confirm box is modal, so the click below returns only after the box closes; this
            // timer is started first and ticks inside the box's message loop, finds the form
            // titled Question and clicks the button with the matching caption.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Text != "Question") continue;
                    timer.Stop();
                    foreach (Control c in f.Controls)
                    {
                        if (c is Button && c.Text == answer) ((Button)c).PerformClick();
                    }
                    return;
                }
            };
            timer.Start();
            h.Click("button_stop");
            timer.Dispose();
        }

        /// <summary>The running vvp processes (Mono names a process by its full path).</summary>
        static int Vvps()
        {
            return Process.GetProcesses().Count(p => Path.GetFileName(p.ProcessName) == "vvp");
        }

        [Fact]
        public void Simulate_FinishesWithDump_AndPassesTheDumpFormatFlag_PastCommentsAndMuchStderr()
        {
            using (var h = new Harness("simulate"))
            {
                Counter(h, "fst", Tb("$dumpfile(\"test.fst\");\n$dumpvars;"));
                // Comments around the reset and a commented-out $stop must not trigger the $stop
                // refusal, and 10000 stderr writes check that heavy stderr output still reaches
                // Finish.
                Counter(h, "vcd", Tb("rst = 1; /* held */\n$dumpfile(\"test.vcd\");\n$dumpvars;\n/*\n$stop;\n*/\n"
                    + "repeat (10000) $fdisplay(32'h8000_0002, \"warning\");"));
                h.Open(Set("fst") + Set("vcd"));

                h.Click("button_iv");
                Assert.True(h.Pump(() => h.Out.Contains("Finish.")), h.Out);
                // Open keeps the default vcd format, yet this set's command line carries -fst, so
                // the flag follows the file named in $dumpfile.
                Assert.Contains("vvp.exe a.out -fst\r\n", h.Out);
                Assert.Contains("count =  10", h.Out);
                Assert.Contains("Dump[test.fst]", h.Out);
                Assert.True(File.Exists(Path.Combine(h.Dir, "fst/test.fst")));
                Assert.StartsWith("Dump : test.fst ", h.Get<Label>("label_dm").Text);

                h.Get<ComboBox>("comboBox1").SelectedIndex = 1;
                h.Click("button_iv");
                Assert.True(h.Pump(() => h.Out.Contains("Finish.")), h.Out);
                Assert.Contains("vvp.exe a.out\r\n", h.Out);
                Assert.Contains("[STDERR]\r\nwarning\n", h.Out);
                Assert.True(File.Exists(Path.Combine(h.Dir, "vcd/test.vcd")));
            }
        }

        [Fact]
        public void Stop_CancelLeavesSimulationRunning_OkKillsIt()
        {
            using (var h = new Harness("stop"))
            {
                // Without $dumpvars, vvp makes no dump file.
                Counter(h, "long", Tb("$dumpfile(\"test.vcd\");\nrepeat (10) #1000000000;"));
                h.Open(Set("long"));
                h.Click("button_iv");
                // A visible stop button means the run is under way; the clock toggling every 5 ns
                // through 10^10 ns of delay keeps vvp busy through both answers.
                Assert.True(h.Pump(() => h.Get<Button>("button_stop").Visible), h.Out);

                Stop(h, "Cancel");
                Assert.DoesNotContain("Abort signal", h.Out);
                // The count covers every vvp on the machine, so the test needs no other one
                // running.
                Assert.Equal(1, Vvps());

                Stop(h, "OK");
                Assert.True(h.Pump(() => h.Out.Contains("Finish.")), h.Out);
                Assert.Contains("Abort signal to Process.\r\n", h.Out);
                Assert.Equal(0, Vvps());
            }
        }

        [Fact]
        public void Compile_SyntaxErrorAborts_AndStopInTestbenchIsRefused()
        {
            using (var h = new Harness("refuse"))
            {
                Counter(h, "bad", Tb("$dumpfile(\"test.vcd\");\n$dumpvars;\nrst = 0 oops;"));
                Counter(h, "stop", Tb("$dumpfile(\"test.vcd\");\n$dumpvars;\nif (rst) $stop;"));
                h.Open(Set("bad") + Set("stop"));

                h.Click("button_iv");
                Assert.Contains("[STDERR]\r\ntb.v:", h.Out);
                Assert.EndsWith("Abort.", h.Out);
                // A failed compile must never reach the simulation step.
                Assert.DoesNotContain("vvp", h.Out);
                Assert.False(h.Get<Button>("button_stop").Visible);

                h.Get<ComboBox>("comboBox1").SelectedIndex = 1;
                h.Click("button_iv");
                // The $stop is refused before compiling, so no a.out is written.
                Assert.Equal("Error is left yet in Test-bench.\r\n", h.Out.Substring(h.Out.IndexOf("Error is")));
                Assert.False(File.Exists(Path.Combine(h.Dir, "stop/a.out")));
            }
        }
    }
}
