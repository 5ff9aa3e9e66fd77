/*
 * Checks what the form shows at startup from the config file and when a test set is chosen. Every
 * test rewrites the one config file beside the test exe, and some change PATH or the UI culture,
 * so the assembly attribute below turns off parallel running.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace icaveri.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ListsTestSetsFromConfig_OrSaysItIsMissing()
        {
            using (var h = new Harness("start"))
            {
                h.Write("a/x.v", "");
                // The first set names x.v, which exists, and tb.v, which does not; the second
                // set's folder b is never made, so both errors are expected while only the first
                // set's info is shown.
                h.Open("PJ, first\nWD, a\nVV, x.v\nVV, tb.v\nGW, a.gtkw\nPJ, second\nWD, b\nVV, y.v\nGW, b.gtkw\n");
                var box = h.Get<ComboBox>("comboBox1");
                Assert.Equal(new object[] { "first", "second" }, new object[] { box.Items[0], box.Items[1] });
                string info = h.Get<TextBox>("textBox1").Text;
                Assert.Contains("Working Dir   : " + h.Dir + "/a/\r\n", info);
                Assert.Contains("Verilog files : x.v tb.v\r\n", info);
                Assert.Contains("b' is not exist.", h.Out);
                Assert.Contains("ERROR: 'tb.v' is none.", h.Out);
                Assert.DoesNotContain("'x.v' is none", h.Out);
            }
            File.Delete(Harness.CfgFile);
            // With the config file deleted, the constructor alone reports its absence, without
            // Show.
            using (var f = new Form1())
            {
                Assert.Contains("ERROR: config file  is  none.", f.Controls.Find("textBox_out", true)[0].Text);
            }
        }

        [Fact]
        public void Config_ReportsDuplicateNamesAndInvalidFormat_AndNeedsGwToCloseASet()
        {
            using (var h = new Harness("rules"))
            {
                // Three PJ lines give only two entries; the 'late' set has no GW line, and bogus
                // is passed as the DF value.
                h.Open("PJ, dup\nWD, d1\nVV, t.v\nGW, g\nPJ, dup\nWD, d2\nVV, t.v\nGW, g\nPJ, late\nWD, d3\nVV, t.v\n", "bogus");
                Assert.Equal(2, h.Get<ComboBox>("comboBox1").Items.Count);
                Assert.Contains("cfg-error: Same PJ name 'dup' is found.", h.Out);
                Assert.Contains("[cfg] 'bogus' is invalid.", h.Out);
            }
        }

        [Fact]
        public void ChooseTestSet_ShowsItsFiles_ListFileAndIncludeTargets()
        {
            using (var h = new Harness("choose"))
            {
                h.Write("two/list.f", "sub.v\n# comment\nnolist.v\n");
                h.Write("two/sub.v", ""); h.Write("two/main.v", ""); h.Write("two/inc.vh", "");
                h.Write("two/tb2.v", "`include \"inc.vh\"\nmodule tb;\ninitial $dumpfile(\"t.vcd\");\nendmodule\n");
                // Set two mixes a list file, a plain file and a missing one; list.f names sub.v, a
                // comment line and a file that does not exist.
                h.Open("PJ, one\nWD, one\nVV, tb.v\nGW, one.gtkw\nPJ, two\nWD, two\nVV, -flist.f main.v gone.v\nVV, tb2.v\nGW, two.gtkw\n");

                h.Get<ComboBox>("comboBox1").SelectedIndex = 1;
                string info = h.Get<TextBox>("textBox1").Text;
                Assert.Contains("Working Dir   : " + h.Dir + "/two/", info);
                Assert.Contains("Verilog files : -flist.f main.v gone.v tb2.v", info);
                Assert.Contains("GTKWave config: two.gtkw", info);
                // Expected order: the list's files, then the VV files, then the testbench's
                // include, with the list file last; the missing gone.v is still listed.
                var files = new[] { "sub.v", "main.v", "gone.v", "inc.vh", "list.f" };
                for (int i = 0; i < files.Length; i++)
                {
                    Assert.Equal(files[i], h.Get<Button>("button_f" + i).Text);
                    Assert.Equal(files[i], h.Get<ComboBox>("combo_f").Items[i]);
                }
                Assert.False(h.Get<Button>("button_f5").Visible);
                Assert.Equal("tb2.v", h.Get<Button>("button_ft").Text);
                Assert.Contains("Ignored file : [nolist.v] in list.f.", h.Out);
                Assert.Contains("ERROR: 'gone.v' is none.", h.Out);
                // The dump name comes from the testbench's $dumpfile, and t.vcd was never made.
                Assert.Equal("Dump : t.vcd is none yet.", h.Get<Label>("label_dm").Text);
            }
        }
    }
}
