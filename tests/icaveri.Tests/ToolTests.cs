/*
 * Exercises the form's tool buttons on files written into a temporary folder: wave viewer launch,
 * testbench and .gtkw repair, editor hand-offs, jumping from an error line, folder and console
 * launch, port analysis, grep and help. External programs are recorder scripts, so each test
 * checks the calls log, the output box or the rewritten files. Body closes a testbench module with
 * a dump block, and Set declares a set w working in folder w.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace icaveri.Tests
{
    public class ToolTests
    {
        const string Body = "initial begin\n$dumpfile(\"test.vcd\");\n$dumpvars;\nend\nendmodule\n";
        const string CleanTb = "module tb;\n" + Body;
        const string Set = "PJ, w\nWD, w\nVV, a.v\nVV, tb.v\nGW, w.gtkw\n";

        [Fact]
        public void GtkWave_NeedsDump_ThenWritesGtkwAndStartsViewerInWorkingDir()
        {
            using (var h = new Harness("gtkwave"))
            {
                h.Write("w/tb.v", CleanTb);
                // The viewer is looked for under the IV folder, so pointing IV at Dir/iv makes
                // this recorder the one launched.
                h.Recorder("iv/gtkwave/bin/gtkwave.exe");
                h.Open(Set, "vcd", h.Dir + "/iv");
                h.Click("button_wv");
                Assert.EndsWith("No dump-file.\r\n", h.Out);

                h.Write("w/test.vcd", "");
                h.Click("button_wv");
                Assert.Contains("gtkw file was maked.", h.Out);
                // The written .gtkw holds absolute paths to the dump and to itself.
                Assert.Equal("[dumpfile] \"" + h.Dir + "/w/test.vcd\"\n[savefile] \"" + h.Dir + "/w/w.gtkw\"\n", File.ReadAllText(h.Dir + "/w/w.gtkw"));
                // The viewer runs in the working folder with the .gtkw name as its only argument.
                Assert.Equal(h.Dir + "/w w.gtkw\n", h.WaitCalls("w.gtkw"));
            }
        }

        [Fact]
        public void AutoUpd_RewritesTestbenchAndStaleGtkw_LeavesCleanTestbench()
        {
            using (var h = new Harness("autoupd"))
            {
                // The $dumpfile here sits in a block comment, so the testbench counts as having
                // none, and its $stop must be replaced.
                string stop = "module tb;\n/*\n$dumpfile(\"old.vcd\");\n*/\ninitial begin\n  #10 $stop;\nend\nendmodule\n";
                h.Write("s/tb.v", stop);
                h.Write("w/tb.v", CleanTb);
                h.Write("w/w.gtkw", "[dumpfile] \"/old/test.vcd\"\n[savefile] \"/old/w.gtkw\"\n");
                h.Open("PJ, s\nWD, s\nVV, tb.v\nGW, s.gtkw\n" + Set, "fst");

                h.Click("button_ag");
                // $stop becomes $finish() with the old call kept after //, a dump block in the fst
                // format given to Open is added before endmodule, and the original goes to
                // tb.v.bak.
                Assert.Equal("module tb;\n/*\n$dumpfile(\"old.vcd\");\n*/\ninitial begin\n  #10 $finish();//$stop;\nend\ninitial begin\n   $dumpfile(\"test.fst\");\n   $dumpvars;\n   end\n\nendmodule\n",
                    File.ReadAllText(h.Dir + "/s/tb.v"));
                Assert.Equal(stop, File.ReadAllText(h.Dir + "/s/tb.v.bak"));
                Assert.Contains("Modified 'tb.v'.", h.Out);
                h.Click("button_iv");
                Assert.True(h.Pump(() => h.Out.Contains("Finish.")), h.Out);

                h.Get<ComboBox>("comboBox1").SelectedIndex = 1;
                h.Click("button_ag");
                // The stale .gtkw gets current paths, each followed by a [*] line keeping the old
                // value, plus a .bak copy; the clean testbench is left alone with no backup, and
                // the button hides.
                Assert.Equal("[dumpfile] \"" + h.Dir + "/w/test.vcd\"\n[*]\"/old/test.vcd\"\n[savefile] \"" + h.Dir + "/w/w.gtkw\"\n[*]\"/old/w.gtkw\"\n",
                    File.ReadAllText(h.Dir + "/w/w.gtkw"));
                Assert.True(File.Exists(h.Dir + "/w/w.gtkw.bak"));
                Assert.Equal(CleanTb, File.ReadAllText(h.Dir + "/w/tb.v"));
                Assert.False(File.Exists(h.Dir + "/w/tb.v.bak"));
                Assert.False(h.Get<Button>("button_ag").Visible);
            }
        }

        [Fact]
        public void EditFiles_HandsThemToEditor_AndTimerPicksUpTestbenchSave()
        {
            using (var h = new Harness("edit"))
            {
                h.Write("w/a.v", ""); h.Write("w/w.gtkw", "");
                string tb = h.Write("w/tb.v", CleanTb);
                h.Open(Set);
                h.Click("button_f0");
                h.Get<ComboBox>("combo_f").SelectedIndex = 0;
                h.Click("button_crd");
                h.Click("button_fg");
                h.Click("button_ft");
                // Each recorder is its own process, so lines arrive in any order; five calls plus
                // the empty string after the last newline make six parts, and sorting puts that
                // empty string first.
                h.Pump(() => h.Calls.Split('\n').Length == 6);
                string[] calls = h.Calls.Split('\n');
                Array.Sort(calls);
                string wd = h.Dir + "/w ";
                Assert.Equal(new[] { "", wd + "a.v", wd + "a.v", wd + "a.v", wd + "tb.v", wd + "w.gtkw" }, calls);

                File.WriteAllText(tb, "module tb;\ninitial $stop;\n" + Body);
                // The later write time makes sure the form's timer sees the testbench as changed.
                File.SetLastWriteTime(tb, DateTime.Now.AddSeconds(5));
                Assert.True(h.Pump(() => h.Out.Contains("tb.v:2: '$stop()' found.")), h.Out);
            }
        }

        [Fact]
        public void JumpToError_OpensEditorAtTheClickedLine_OtherLinesStartNothing()
        {
            using (var h = new Harness("jump"))
            {
                h.Write("w/tb.v", "module tb;\ninitial begin\n$dumpfile(\"test.vcd\");\nx = = 1;\nend\nendmodule\n");
                h.Open("PJ, w\nWD, w\nVV, tb.v\nGW, w.gtkw\n");
                h.Click("button_iv");
                var box = h.Get<TextBox>("textBox_out");
                var dbl = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);

                // The caret goes just inside each line; the [STDERR] header must start nothing,
                // which the exact log below confirms by holding only the tb.v:4 call.
                box.SelectionStart = h.Out.IndexOf("[STDERR]") + 2;
                h.Raise("textBox_out", "OnMouseDoubleClick", dbl);
                box.SelectionStart = h.Out.IndexOf("tb.v:4:") + 2;
                h.Raise("textBox_out", "OnMouseDoubleClick", dbl);
                // The editor gets -g with the full path and the line number.
                Assert.Equal(h.Dir + "/w -g " + h.Dir + "/w/tb.v:4\n", h.WaitCalls("tb.v:4"));
            }
        }

        [Fact]
        public void OpenWdAndCmd_HandTheWorkingFolderOn()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            using (var h = new Harness("folder"))
            {
                h.Recorder("bin/cmd.exe");
                // The recorder named cmd.exe goes first on PATH so the console launch finds it;
                // PATH is restored afterwards.
                Environment.SetEnvironmentVariable("PATH", h.Dir + "/bin:" + path);
                h.Write("proj/tb.v", CleanTb);
                h.Open("PJ, proj\nWD, proj\nVV, tb.v\nGW, w.gtkw\n");
                h.Click("button_folder");
                h.WaitCalls(" proj\n");
                h.Click("button_cmd");
                // The folder button runs from Dir with the folder name as argument; the console
                // runs in the working folder with no arguments.
                Assert.Equal(h.Dir + " proj\n" + h.Dir + "/proj \n", h.WaitCalls("/proj \n"));
            }
            Environment.SetEnvironmentVariable("PATH", path);
        }

        [Fact]
        public void PortAnalyzer_GivesDeclarationsAndInstances_AndSampleShowsConfigBlock()
        {
            using (var h = new Harness("ports"))
            {
                // body_ports declares ports in its body plus a function input that must not become
                // a port, hdr_ports declares them in the header, and tb is expected to be passed
                // over as a testbench.
                string v = h.Write("m.v", "module body_ports(a, b, y);\ninput a;\ninput [3:0] b;\noutput y;\nfunction f;\ninput z;\nbegin f = z; end\nendfunction\nassign y = a;\nendmodule\n"
                    + "module hdr_ports (\n    input clk,\n    output reg [7:0] q\n);\nendmodule\nmodule tb;\nendmodule\n");
                h.Open("RTL\nmodule s(input a);\nEND\n");
                // ana_file is private, so it is called by reflection.
                typeof(Form1).GetMethod("ana_file", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(h.Form, new object[] { v });
                // Inputs become reg and outputs wire with their widths, followed by an instance
                // connecting each port to a same-named signal.
                Assert.Equal("// body_ports\r\nreg  a;\r\nreg  [3:0] b;\r\nwire  y;\r\n\r\nbody_ports body_ports(\r\n   .a(a),\r\n   .b(b),\r\n   .y(y)\r\n);\r\n"
                    + "// hdr_ports\r\nreg  clk;\r\nwire  [7:0] q;\r\n\r\nhdr_ports hdr_ports(\r\n   .clk(clk),\r\n   .q(q)\r\n);\r\n"
                    + "module tb;(testbench) is passed.\r\n", h.Get<TextBox>("textBox_ana").Text);

                h.Click("button_sample");
                Assert.Equal("module s(input a);\r\n", h.Get<TextBox>("textBox_ana").Text);
                h.Click("button_acls");
                Assert.Equal("", h.Get<TextBox>("textBox_ana").Text);
            }
        }

        [Fact]
        public void FileGrep_SearchesAllFilesOrTheNamedModules()
        {
            using (var h = new Harness("grep"))
            {
                h.Write("w/a.v", "module alpha(x);\nwire sig;\nendmodule\nmodule beta_part(y);\nwire sig;\nendmodule\n");
                h.Write("w/tb.v", "module tb;\nreg sig;\n" + Body);
                h.Open(Set);
                var text = h.Get<TextBox>("textBox_grep");
                var mod = h.Get<TextBox>("textBox_grepm");
                Func<string, string, string> grep = (t, m) =>
                {
                    h.Click("button_cls");
                    text.Text = t; mod.Text = m;
                    h.Click("button_grep");
                    return h.Out;
                };
                // With *, every file is searched, and lines inside a.v's modules are tagged with
                // the module name.
                Assert.Equal(">grep  'sig'\r\na.v:2:[alpha]wire sig;\r\na.v:5:[beta_part]wire sig;\r\ntb.v:2:reg sig;\r\n", grep("sig", "*"));
                Assert.Equal(">grep  'sig'   in alpha\r\na.v:2:[alpha]wire sig;\r\n", grep("sig", "alpha"));
                // *part* matches module names containing part, and the pattern stays in the box.
                Assert.Equal(">grep  'sig'   in include(part)\r\na.v:5:[beta_part]wire sig;\r\n", grep("sig", "*part*"));
                Assert.Equal("*part*", mod.Text);
                // An empty module field searches everything, and no match prints none.
                Assert.Equal(">grep  'nothing'\r\n  none.\r\n", grep("nothing", ""));

                h.Click("button_cls");
                text.Text = "sig"; mod.Text = "alpha";
                h.Raise("textBox_grep", "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(">grep  'sig'   in alpha\r\na.v:2:[alpha]wire sig;\r\n", h.Out);
            }
        }

        [Fact]
        public void Help_IsEnglish_OrJapaneseUnderJaJp()
        {
            using (var h = new Harness("help"))
            {
                h.Open("");
                h.Click("button_help");
                Assert.StartsWith("Icaveri Help\r\n  Icaveri  is  launcher software", h.Out);
                Assert.Equal("AutoUpd", h.Get<Button>("button_ag").Text);
                h.Click("button_cls");
                Assert.Equal("", h.Out);
            }
            var culture = Thread.CurrentThread.CurrentUICulture;
            // The culture is set before the form is made so captions and help come out in
            // Japanese, and restored in finally so later tests get English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            try
            {
                using (var h = new Harness("help_ja"))
                {
                    h.Open("");
                    h.Click("button_help");
                    Assert.Contains("Icaveri は、Verilog設計のためのWindows用ソフトウェアです", h.Out);
                    Assert.Equal("cfg編集", h.Get<Button>("button_cfg").Text);
                    Assert.Equal("自動修正", h.Get<Button>("button_ag").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
