using System;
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
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icaveri_cfg.txt");
            string dir = Path.Combine(Path.GetTempPath(), "icaveri_start");
            Directory.CreateDirectory(Path.Combine(dir, "a"));
            File.WriteAllText(cfg, "DD, " + dir + "\nPJ, first\nWD, a\nVV, x.v\nVV, tb.v\nGW, a.gtkw\nPJ, second\nWD, b\nVV, y.v\nGW, b.gtkw\n");
            using (var f = new Form1())
            {
                var box = (ComboBox)f.Controls.Find("comboBox1", true)[0];
                Assert.Equal(new object[] { "first", "second" }, new object[] { box.Items[0], box.Items[1] });
                string info = f.Controls.Find("textBox1", true)[0].Text;
                Assert.Contains("Working Dir   : " + Path.Combine(dir, "a") + Path.DirectorySeparatorChar, info);
                Assert.Contains("Verilog files : x.v tb.v", info);
            }
            File.Delete(cfg);
            using (var f = new Form1())
            {
                Assert.Contains("ERROR: config file  is  none.", f.Controls.Find("textBox_out", true)[0].Text);
            }
        }
    }
}
