/*
 * Runs a Verilog compile, simulate and view cycle from one window, with editing, port-analysis and
 * search helpers around it. cfg_read turns the config file beside the executable into parallel
 * per-test-set lists indexed by idx. Choosing a set calls upd_label, which rebuilds sfile, scans
 * the testbench with chk_tb and the gtkw file with chk_gtkw, and updates the buttons. A run starts
 * in button_iv_Click, which compiles with iverilog and launches vvp; timer2_Tick then polls the
 * dump size and the exit, and vp_close reports the result and clears flag_run. The auto-fix button
 * saves .bak copies, then rewrites the testbench and the gtkw file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace icaveri
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starting value of dt_tb. sfile_tb starts empty, so it differs from any non-empty
        /// testbench name, and upd_label replaces this value with the testbench's real write time
        /// the first time it sees one.
        /// </summary>
        private static DateTime Date0 = new DateTime(2015, 1, 1, 12, 0, 0);

        /// <summary>
        /// Folder of the running executable with a trailing separator, or a lone backslash when
        /// none is found; button_cfg_Click uses it as the working directory.
        /// </summary>
        private string exedir;
        /// <summary>
        /// Full path of icaveri_cfg.txt inside exedir; cfg_read and button_sample_Click read it and
        /// button_cfg_Click opens it.
        /// </summary>
        private string fcfgname;

        //Config data
        private string sIV = "";
        /// <summary>
        /// sIE, sVP and sWV hold the full paths of iverilog, vvp and gtkwave. cfg_read builds them
        /// by appending path_iv, path_vp and path_wv to sIV, after the whole config has been read.
        /// </summary>
        private string sIE = "";
        private string sVP = "";
        private string sWV = "";
        /// <summary>
        /// Editor path from the EE line. It stays empty when that file does not exist, which makes
        /// cfg_read fall back to sEEx.
        /// </summary>
        private string sEE = "";
        /// <summary>
        /// Raw DF value. Only dumpf0, which is derived from it, affects anything, and only when
        /// mod_tb inserts a dump command.
        /// </summary>
        private string sDF = "";
        /// <summary>
        /// Base folder for relative WD values. cfg_read gives it a trailing backslash so a WD name
        /// can be appended directly.
        /// </summary>
        private string sDD = "";
        /// <summary>
        /// Relative parts appended to sIV with no separator added, which is why each one begins
        /// with a backslash.
        /// </summary>
        private string path_iv = "\\bin\\iverilog.exe";
        private string path_vp = "\\bin\\vvp.exe";
        private string path_wv = "\\gtkwave\\bin\\gtkwave.exe";
        /// <summary>
        /// Fallback editor, used when no valid EE line is found.
        /// </summary>
        string sEEx = "notepad.exe";
        /// <summary>
        /// Editor that is actually launched for source files and error jumps; esoft records which
        /// kind it is, judged by its file name.
        /// </summary>
        string sEditor = "";

        /// <summary>
        /// Indexed by (int)dumpf, so its order must match dumpfmt. unknown (0) and vcd (1) both run
        /// plain a.out; fst (2) adds -fst, lxt (3) adds -lxt and lxt2 (4) adds -lxt2. a.out is the
        /// file iverilog writes when no output name is given.
        /// </summary>
        string[] args_vp = { "a.out", "a.out", "a.out -fst", "a.out -lxt", "a.out -lxt2" };

        /// <summary>
        /// Index of the selected test set in the parallel lists below. It stays -1 until cfg_read
        /// finds at least one set. Most handlers index sWD and the other lists with it directly,
        /// without checking it.
        /// </summary>
        private int idx = -1;
        /// <summary>
        /// sPJ, sWD, sVV, sDM and sGW are parallel lists. cfg_read adds one entry to each when it
        /// reaches a GW line, so a given index names the same test set in all five. sDM starts
        /// empty; upd_label fills it from the testbench's $dumpfile.
        /// </summary>
        private List<string> sPJ = new List<string>();
        private List<string> sWD = new List<string>();
        private List<string> sVV = new List<string>();
        private List<string> sDM = new List<string>();
        private List<string> sGW = new List<string>();
        /// <summary>
        /// Files shown on the edit buttons and in combo_f. upd_label rebuilds it in this order: the
        /// VV sources and the entries of any -f list file, then the `include targets found by
        /// chk_tb, then the -f list file itself. The testbench is kept apart in sfile_tb.
        /// </summary>
        private List<string> sfile = new List<string>();
        /// <summary>
        /// Last token of the VV string, treated as the testbench.
        /// </summary>
        private string sfile_tb = "";
        /// <summary>
        /// gtkw file name of the current set, copied from sGW by upd_label; when it is empty,
        /// mod_gt does nothing.
        /// </summary>
        private string sfile_fg = "";
        /// <summary>
        /// Last write time seen for the testbench; timer1_Tick re-parses the set when the file's
        /// time differs from it.
        /// </summary>
        private DateTime dt_tb = Date0;

        /// <summary>
        /// Member order matters, because the numeric value selects the vvp argument string in
        /// args_vp.
        /// </summary>
        private enum dumpfmt { unknown, vcd, fst, lxt, lxt2 };
        private enum editorsoft { other, sakura, code };
        /// <summary>
        /// dumpf0 comes from the config DF line and picks the file name that mod_tb inserts. dumpf
        /// comes from the extension in the testbench's $dumpfile and picks the vvp arguments.
        /// </summary>
        private dumpfmt dumpf0;
        private dumpfmt dumpf;

        /// <summary>
        /// Name inside the last $dumpfile("...") that chk_tb parsed, or empty when there is none.
        /// </summary>
        private string fdump = "";

        /// <summary>
        /// Set by chk_tb when the testbench has a $stop or no $dumpfile. While it is set,
        /// button_iv_Click refuses to run and mod_tb is allowed to rewrite the file.
        /// </summary>
        private Boolean flag_tberr = false;
        /// <summary>
        /// True from the start of a compile until the compile fails or vp_close finishes, so a
        /// second click on the iverilog button is ignored.
        /// </summary>
        private Boolean flag_run = false;
        /// <summary>
        /// Set when the testbench or the gtkw file is opened for editing. The next run then clears
        /// the output and calls upd_label first, so the edits are seen.
        /// </summary>
        private Boolean flag_upd = false;
        /// <summary>
        /// True when the UI culture name contains ja-JP. It selects Japanese button captions, help
        /// text and stop-dialog text.
        /// </summary>
        private Boolean flag_jp;

        /// <summary>
        /// Kind of editor, set in cfg_read from sEditor's file name. It decides the window style
        /// and the go-to-line arguments.
        /// </summary>
        private editorsoft esoft;

        /// <summary>
        /// Running vvp process, created in button_iv_Click and closed in vp_close; vpe is the
        /// pending read of its whole stderr.
        /// </summary>
        private System.Diagnostics.Process vp;
        private System.Threading.Tasks.Task<string> vpe;
        /// <summary>
        /// Last seen dump size. It is -1 from vvp's start until e_DataReceived sees vvp report the
        /// dump file opened and sets it to 0. While it is not negative, timer2_Tick only lets it
        /// grow.
        /// </summary>
        private long dsize = 0;
        /// <summary>
        /// timer2last marks that vvp has exited and the close is waiting. lenbak is textBox_out's
        /// length at the previous tick, used to see whether output is still arriving.
        /// </summary>
        private Boolean timer2last = false;
        private int lenbak = 0;

        /// <summary>
        /// Module name that ana_file is analysing and chkpio prints; empty means there is nothing
        /// to print.
        /// </summary>
        string Strmn = "";
        /// <summary>
        /// portn, portb and portd hold one entry per port: the name, the bus range text such as
        /// [7:0] (or a single space when there is none), and a direction code. The codes are 1
        /// input, 2 output, 3 inout, and 0 for a plain wire or reg name in the header.
        /// </summary>
        List<string> portn = new List<string>();
        List<string> portb = new List<string>();
        List<int> portd = new List<int>();

        /// <summary>
        /// Printed line by line by print_help when flag_jp is set; helpmsg_en is used otherwise.
        /// </summary>
        private string[] helpmsg_jp = {
            "Icaveri Help"
            ,"  Icaveri は、Verilog設計のためのWindows用ソフトウェアです"
            ,"  呼び出す外部ソフトウェアとして、下記が必要です"
            ,"    シミュレータ：IcarusVerilog for Windows"
            ,"    波形ビューワ：GTK-Wave(IcarusVerilog に同梱されている)"
            ,"    Textエディタ：VisualStudioCode または Sakura-editor"
            ,"  config設定ファイルとして、icaveri_cfg.txtがexeと同フォルダに必要です"
            ,"using Software:"
            ,"  Icarus Verilog for Windows (download) : http://bleyer.org/icarus/"
            ,"  (Icarus Verilog (Home) : http://iverilog.icarus.com/ )"
            ,"  VisualStudioCode : https://azure.microsoft.com/ja-jp/products/visual-studio-code/"
            ,"  Sakura Editor : https://sakura-editor.github.io/"
            ,"初めて設定する場合は、cfgファイルの共通設定行を確認してください（最低限IV,EE,DD）"
            ,""
            ,"DesignFlow"
            ,"・新規のtest-set設定を始める際には、cfgファイルを編集(追記)してください"
            ,"・Verilogファイル（RTL、テストベンチ）を記述"
            ,"・IcurusVerilogで、シミュレーションの実行（エラーがあれば、Verilogファイル編集に戻る）"
            ,"・GTK-Waveで、結果波形を確認（問題があれば、Verilogファイル編集に戻る）"
            ,""
            ,"機能"
            ,"・Test-set設定を、プロジェクト的に切り替える機能があります"
            ,"・各ファイルを編集（エディタ起動）するボタンがあります"
            ,"・各ソフトを起動（iverilog/gtkwave）するボタンがあります"
            ,"・IcarusVerilogのSyntaxErrorのダブルクリックで、該当行を表示できます"
            ,"・シミュレーションの実行中に中断ができます"
            ,"・GTKWaveの起動にgtkwファイルを読み込ませます（観測信号設定など）"
            ,"・下位module読み出し記述を作成するportAnalyzer機能があります"
            ,"・test-set内grep機能があり、対象module名を限定することもできます"
            ,""
        };

        private string[] helpmsg_en = {
            "Icaveri Help"
            ,"  Icaveri  is  launcher software, fot Verilog simulatioin on MS-Windowd."
            ,""
            ,"Using other software :"
            ,"    IcarusVerilog for Windows  &  GTK-Wave(include in IcarusVerilog)"
            ,"    VisualStudioCode"
            ,"  Configure file(text) : icaveri_cfg.txt"
            ,"Download link :"
            ,"  Icarus Verilog for Windows (download) : http://bleyer.org/icarus/"
            ,"  (Icarus Verilog (Home) : http://iverilog.icarus.com/ )"
            ,"  VisualStudioCode : https://azure.microsoft.com/ja-jp/products/visual-studio-code/"
            ,"  Sakura Editor : https://sakura-editor.github.io/"
            ,""
            ,""
        };

        /// <summary>
        /// Sets up the window, finds the executable's folder and config file, reads the config if
        /// it is there, and picks the caption language.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // The title shows only the major and minor parts of the assembly version.
            string s = "Icaveri v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() +
                "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() +
                "   (IcalusVerilog+GTKWave+TextEditor)";
            this.Text = s;
            // timer1 checks the testbench's write time every 800 ms while the testbench is being
            // edited; timer2 polls the running vvp every 300 ms.
            timer1.Interval = 800;
            timer2.Interval = 300;

            int i;

            string[] args = Environment.GetCommandLineArgs();
            // When the program runs under a .vshost.exe host, the name is cut back to the real
            // executable: C:\tools\icaveri.vshost.exe becomes C:\tools\icaveri.exe. The test i > 2
            // also rejects a match at the very start.
            i = args[0].LastIndexOf(".vshost.exe");
            string exename;
            if (i > 2) exename = args[0].Substring(0, i) + ".exe";
            else exename = args[0];

            // Last separator in the executable path; a position of 2 or less falls back to a lone
            // backslash as exedir.
            i = exename.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // exedir keeps the trailing separator (i + 1), so fcfgname is a simple concatenation.
            if (i > 2) { exedir = exename.Substring(0, i + 1); }
            else exedir = "\\";
            fcfgname = exedir + "icaveri_cfg.txt";

            // Without the config, cfg_read is not called, so idx stays -1 and every test-set list
            // stays empty.
            if (System.IO.File.Exists(fcfgname))
            {
                cfg_read(0);
            }
            else
            {
                textBox1.AppendText("ERROR: config file  is  none.\r\n");
                textBox_out.AppendText("ERROR: config file  is  none.\r\n");
            }
            // The stop button only appears while vvp runs.
            button_stop.Visible = false;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.IndexOf("ja-JP") >= 0)
            {
                flag_jp = true;
            }
            chg_calturetext();
        }

        /// <summary>
        /// Sets the captions of the three buttons whose text depends on the language; the
        /// constructor calls it once flag_jp is known.
        /// </summary>
        private void chg_calturetext()
        {
            if (flag_jp)
            {
                button_cfg.Text = "cfg編集";
                button_fg.Text = "gtkw編集";
                button_ag.Text = "自動修正";
            }
            else
            {
                button_cfg.Text = "ChgCfg";
                button_fg.Text = "Chg gtkw";
                button_ag.Text = "AutoUpd";
            }
        }

        /// <summary>
        /// Parses the config file into the global tool settings and the per-test-set lists, then
        /// refills comboBox1 and reselects a set. Each line is split on commas and only the first
        /// two trimmed fields count: the first is a key matched by its prefix, the second is its
        /// value. IV, EE, DF and DD are global. PJ, WD and VV build up one set, VV lines
        /// accumulate, and a GW line closes the set and stores all five values together.
        /// </summary>
        private void cfg_read(int mode)
        {
            string s1, wk1, wk2;

            //旧値の退避
            string s_pjbak;
            // The current set's name is kept so that after a re-read the same set is reselected by
            // name, even if its position in the file changed.
            if (idx >= 0) s_pjbak = sPJ[idx]; else s_pjbak = "";
            //初期化

            sIV = "";
            // Global values are reset before reading, so a key removed from the file does not keep
            // its old value; the per-set lists are rebuilt from scratch.
            sEE = "";
            sDF = "";
            sDD = "";

            sPJ.Clear();
            sWD.Clear();
            sVV.Clear();
            sDM.Clear();
            sGW.Clear();
            // There is no line break here; the editor line appended after parsing completes this
            // banner.
            textBox_out.AppendText("IcarusVerilog/gtkWave launcher [Icaveri]");

            // Values of the set being built; they are copied into the lists and reset when the
            // set's GW line arrives.
            string pj = "";
            string wd = "";
            string vv = "";

            //config読みだし
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fcfgname))
            {
                while ((s1 = sr.ReadLine()) != null)
                {
                    // Empty lines, lines starting with # and lines without a comma are ignored.
                    // Only two fields are read, so a value that contains a comma is cut at it.
                    if ((s1.Length == 0) || (s1[0] == '#')) continue;
                    string[] sary = s1.Split(',');
                    if (sary.Length <= 1) continue;

                    wk1 = sary[0].Trim();
                    wk2 = sary[1].Trim();
                    // Keys are matched with IndexOf == 0, so any first field that merely starts
                    // with IV, EE and so on is taken as that key.
                    if (wk1.IndexOf("IV") == 0)
                    {
                        // A missing IV folder is reported but still stored, so the later check of
                        // the three tool paths reports it again.
                        if (!System.IO.Directory.Exists(wk2)) { textBox_out.AppendText(string.Format("[cfg] '{0}' is not exist.\r\n", wk2)); }
                        sIV = wk2;
                    }
                    else if (wk1.IndexOf("EE") == 0)
                    {
                        // A [Local] prefix is replaced by the local application data folder.
                        // Substring(7) drops exactly the seven characters of [Local], so this
                        // works when the tag opens the value: [Local]\Programs\ed\ed.exe becomes
                        // that folder followed by \Programs\ed\ed.exe.
                        if (wk2.IndexOf("[Local]") >= 0)
                        {
                            wk2 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + wk2.Substring(7);
                        }
                        if (!System.IO.File.Exists(wk2)) { textBox_out.AppendText(string.Format("[cfg] '{0}' is not exist.\r\n", wk2)); }
                        else
                        {
                            sEE = wk2;
                        }
                    }
                    else if (wk1.IndexOf("DF") == 0)
                    {
                        // lxt2 is tested before lxt because lxt is a substring of lxt2. An
                        // unrecognised value is still stored in sDF but leaves dumpf0 unknown,
                        // which makes mod_tb insert a .lxt2 dump.
                        if (wk2.IndexOf("lxt2") >= 0) dumpf0 = dumpfmt.lxt2;
                        else if (wk2.IndexOf("lxt") >= 0) dumpf0 = dumpfmt.lxt;
                        else if (wk2.IndexOf("fst") >= 0) dumpf0 = dumpfmt.fst;
                        else if (wk2.IndexOf("vcd") >= 0) dumpf0 = dumpfmt.vcd;
                        else { dumpf0 = dumpfmt.unknown; textBox_out.AppendText(string.Format("[cfg] '{0}' is invalid.\r\n", wk2)); }
                        sDF = wk2;
                    }
                    else if (wk1.IndexOf("DD") == 0)
                    {
                        if (!System.IO.Directory.Exists(wk2)) { textBox_out.AppendText(string.Format("[cfg] '{0}' is not exist.\r\n", wk2)); }
                        sDD = wk2;
                        // A trailing backslash is added so WD names can be appended directly.
                        if (sDD.Last() != '\\') sDD = sDD + "\\";
                    }
                    else if (wk1.IndexOf("PJ") == 0) { pj = wk2; }
                    else if (wk1.IndexOf("WD") == 0)
                    {
                        // A WD value without :\ is taken as relative to sDD, so a DD line must
                        // come before the WD lines that depend on it. For example, DD C:\work and
                        // WD alu give C:\work\alu\.
                        if (wk2.IndexOf(":\\") < 0) s1 = sDD + wk2;
                        else s1 = wk2;
                        if (!System.IO.Directory.Exists(s1)) { textBox_out.AppendText(string.Format("[cfg] '{0}' is not exist.\r\n", s1)); }
                        // The trailing-backslash check looks at wk2, not s1. Either way, wd ends
                        // in "\" when the raw value did not. Each "\" then becomes the system's separator.
                        if (wk2.Last() != '\\') s1 = s1 + "\\";
                        wd = s1.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                    }
                    else if (wk1.IndexOf("VV") == 0)
                    {
                        // Several VV lines are joined with spaces in file order; upd_label treats
                        // the last token of the result as the testbench.
                        if (vv == "") vv = wk2; else vv = vv + " " + wk2;
                    }
                    else if (wk1.IndexOf("GW") == 0)
                    {
                        // A GW line only closes a set when a PJ name is pending. Otherwise nothing
                        // is stored, and the pending WD and VV values carry over to the next set.
                        if (pj != "")
                        {
                            sPJ.Add(pj); sWD.Add(wd);
                            sVV.Add(vv); sDM.Add(""); sGW.Add(wk2);
                            pj = ""; wd = ""; vv = "";
                        }
                    }

                }
            }
            // These paths are built after the whole file is read, so the IV line may appear
            // anywhere in it.
            sIE = sIV + path_iv;
            sVP = sIV + path_vp;
            sWV = sIV + path_wv;
            if (sEE != "")
            {
                sEditor = sEE;
            }
            else
            {
                sEditor = sEEx;
            }
            // The editor kind is judged from the file name only: a name containing code is checked
            // first, then sakura. Any other editor gets no go-to-line arguments.
            wk1 = System.IO.Path.GetFileName(sEditor);
            if (wk1.IndexOf("code") >= 0) { esoft = editorsoft.code; textBox_out.AppendText("   with  VisualStudio Code.\r\n"); }
            else if (wk1.IndexOf("sakura") >= 0) { esoft = editorsoft.sakura; textBox_out.AppendText("   with  Sakura Editor.\r\n"); }
            else { esoft = editorsoft.other; textBox_out.AppendText("   with  Other Editor.\r\n"); }
            // One message covers a missing file among any of the three executables.
            if ((!System.IO.File.Exists(sIE)) || (!System.IO.File.Exists(sVP)) || (!System.IO.File.Exists(sWV)))
            {
                textBox_out.AppendText("cfg-error: iverilog folder is none.\r\n");
            }

            // Duplicate names are reported but kept. Each later entry is compared with every
            // earlier one, so three sets named alu give three messages: entry 1 against 0, then
            // entry 2 against 0 and 1.
            if (sPJ.Count >= 2)
            {
                for (int j = 1; j < sPJ.Count; j++)
                {
                    for (int k = 0; k < j; k++)
                    {
                        if (sPJ[k] == sPJ[j])
                        {
                            textBox_out.AppendText(string.Format("cfg-error: Same PJ name '{0}' is found.\r\n", sPJ[j]));
                        }
                    }
                }
            }

            // m is the first position whose name equals the saved one; when none matches, the
            // first set is selected. With no sets at all, idx keeps its previous value.
            int m = -1;
            comboBox1.Items.Clear();
            for (int j = 0; j < sPJ.Count; j++)
            {
                comboBox1.Items.Add(sPJ[j]);
                if (m < 0) { if (sPJ[j] == s_pjbak) m = j; }
            }
            if (comboBox1.Items.Count > 0)
            {
                if (m >= 0) idx = m;
                else idx = 0;
                // Assigning SelectedIndex on the freshly cleared list raises
                // comboBox1_SelectedIndexChanged, which calls upd_label. idx is set first, so that
                // handler sees no change and keeps the cfg messages in textBox_out.
                comboBox1.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Reads a file list named by a -f option, relative to the working directory, and appends
        /// each listed file that exists to sfile. Blank lines and lines starting with # or - are
        /// skipped, so options inside the list are not taken as files. A missing list or a missing
        /// entry is reported and skipped.
        /// </summary>
        private void getslist(string fname)
        {
            string s1, wk1;
            string fn = sWD[idx] + fname;
            if (!System.IO.File.Exists(fn)) { textBox_out.AppendText(string.Format("ERROR: List file '{0}' is none.\r\n", fname)); return; }

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fn))
            {
                while ((s1 = sr.ReadLine()) != null)
                {
                    wk1 = s1.Trim();
                    if ((wk1.Length == 0) || (wk1[0] == '#') || (wk1[0] == '-')) continue;

                    //ファイル存在チェック
                    if (System.IO.File.Exists(sWD[idx] + wk1))
                    {
                        sfile.Add(wk1);
                    }
                    else
                    {
                        textBox_out.AppendText(string.Format(" Ignored file : [{0}] in {1}.\r\n", wk1, fname));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds everything shown for the current set. That covers the info box, sfile and
        /// sfile_tb from the VV string, the testbench scan, the recorded dump name, the edit
        /// buttons, combo_f, the dump label and the gtkwave icon. It is called on selection, after
        /// auto-fix, before a run when flag_upd is set, and when timer1 sees the testbench change.
        /// </summary>
        private void upd_label()
        {
            //TestSet情報
            textBox1.Clear();
            textBox1.AppendText(string.Format("Working Dir   : {0}\r\n", sWD[idx]));
            textBox1.AppendText(string.Format("Verilog files : {0}\r\n", sVV[idx]));
            // The string is split on single spaces, so doubled spaces give empty tokens; the loop
            // below skips those.
            string[] sary = sVV[idx].Split(' ');
            int sv = sary.Count();
            string cfgfile = "";
            sfile.Clear();
            if (sv <= 0) return;
            //VVファイル一覧とパラメータ
            for (int i = 0; i < (sv - 1); i++)  //最終のみtbとする
            {
                // Every token except the last is handled here. For VV -fsrc.f alu.v tb.v, -fsrc.f
                // makes getslist read src.f, alu.v is added to sfile, and tb.v becomes the
                // testbench.
                if (sary[i] == "") continue;
                if (sary[i][0] == '-')
                {
                    // Among options only -f matters, and the text after its two characters is the
                    // list file name. Other options are left to iverilog.
                    if (sary[i][1] == 'f')
                    {
                        cfgfile = sary[i].Substring(2);
                        getslist(cfgfile);  //ファイルリスト
                    }
                }
                else
                {
                    sfile.Add(sary[i]);
                    //存在チェック
                    if (!System.IO.File.Exists(sWD[idx] + sary[i]))
                    {
                        textBox_out.AppendText(string.Format("ERROR: '{0}' is none.\r\n", sary[i]));
                    }
                }
            }
            //sv番目: テストベンチ、強制設定
            if (sfile_tb != sary[sv - 1])
            {
                // The write time is reset only when the testbench name changes, so a plain
                // re-parse does not hide a pending change from timer1_Tick.
                sfile_tb = sary[sv - 1];
                dt_tb = System.IO.File.GetLastWriteTime(sWD[idx] + sfile_tb);
            }
            if (!System.IO.File.Exists(sWD[idx] + sfile_tb)) { textBox_out.AppendText(string.Format("ERROR: '{0}' is none.\r\n", sfile_tb)); }

            //gtkwave config file 設定
            sfile_fg = sGW[idx];
            if (!System.IO.File.Exists(sWD[idx] + sfile_fg)) { textBox_out.AppendText(string.Format("ERROR: '{0}' is none.\r\n", sfile_fg)); }

            // chk_tb runs after the VV files are in sfile, so included files follow them, and the
            // -f list file is added after that. It also sets fdump and dumpf, which the next step
            // needs.
            chk_tb();

            if (cfgfile != "")
            {
                sfile.Add(cfgfile);
            }
            // The dump name is only taken over when its extension was recognised. Otherwise sDM
            // keeps its previous value, which is empty for a new set.
            if (dumpf != dumpfmt.unknown)
            {
                sDM[idx] = fdump;
            }

            //GTWaveファイル情報
            textBox1.AppendText(string.Format("GTKWave config: {0}", sGW[idx]));

            //Verilogファイル編集ボタン
            int sf = sfile.Count;
            // Only the first twelve files get a button; the rest can still be opened from combo_f,
            // which lists all of sfile. Hidden buttons keep their old caption.
            if (sf > 0) button_f0.Text = sfile[0];
            if (sf > 1) button_f1.Text = sfile[1];
            if (sf > 2) button_f2.Text = sfile[2];
            if (sf > 3) button_f3.Text = sfile[3];
            if (sf > 4) button_f4.Text = sfile[4];
            if (sf > 5) button_f5.Text = sfile[5];
            if (sf > 6) button_f6.Text = sfile[6];
            if (sf > 7) button_f7.Text = sfile[7];
            if (sf > 8) button_f8.Text = sfile[8];
            if (sf > 9) button_f9.Text = sfile[9];
            if (sf > 10) button_fa.Text = sfile[10];
            if (sf > 11) button_fb.Text = sfile[11];
            button_ft.Text = sfile_tb;

            button_f0.Visible = sf > 0;
            button_f1.Visible = sf > 1;
            button_f2.Visible = sf > 2;
            button_f3.Visible = sf > 3;
            button_f4.Visible = sf > 4;
            button_f5.Visible = sf > 5;
            button_f6.Visible = sf > 6;
            button_f7.Visible = sf > 7;
            button_f8.Visible = sf > 8;
            button_f9.Visible = sf > 9;
            button_fa.Visible = sf > 10;
            button_fb.Visible = sf > 11;

            combo_f.Items.Clear();
            foreach (string ss in sfile)
            {
                combo_f.Items.Add(ss);
            }

            // A size of 0 makes the label show the dump's time stamp instead of a byte count.
            label_dm_update(0);
            chk_gtkw();
            chk_dump();
        }

        /// <summary>
        /// When dsize is 0 or less, shows the dump file's name with its last write time, or a
        /// not-yet note when the file does not exist. A positive dsize is shown as the growing byte
        /// count during a run.
        /// </summary>
        private void label_dm_update(long dsize)
        {
            if (dsize <= 0)
            {
                if (System.IO.File.Exists(sWD[idx] + sDM[idx]))
                {
                    DateTime dt = System.IO.File.GetLastWriteTime(sWD[idx] + sDM[idx]);
                    label_dm.Text = string.Format("Dump : {0} {1}", sDM[idx], dt);
                }
                else
                {
                    label_dm.Text = string.Format("Dump : {0} is none yet.", sDM[idx]);
                }
            }
            else
            {
                label_dm.Text = string.Format("Dump : {0}  {1} bytes", sDM[idx], dsize);
            }

        }

        /// <summary>
        /// Writes a minimal gtkw file holding only the absolute dump path and, as the save file,
        /// the gtkw file's own path: the two lines that chk_gtkw checks. button_wv_Click calls it
        /// when the gtkw file is missing.
        /// </summary>
        private void mk_gtkw()
        {
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sWD[idx] + sGW[idx]))
            {
                sw.WriteLine("[dumpfile] \"" + sWD[idx] + sDM[idx] + "\"" );
                sw.WriteLine("[savefile] \"" + sWD[idx] + sGW[idx] + "\"");
                sw.Close();
            }
        }

        /// <summary>
        /// Checks that the gtkw file's [dumpfile] line mentions the current dump name and that its
        /// [savefile] line contains the gtkw file's own full path. Lines are split on spaces and
        /// only the second token is read, with quotes trimmed. When both match, it hides the
        /// auto-fix button unless the testbench still has an error; otherwise it shows the button.
        /// A missing gtkw file only gives a message and counts as passing.
        /// </summary>
        private bool chk_gtkw()
        {
            string s1, wk1;
            string strc = "";
            string strs = "";
            string fcfg = sWD[idx] + sGW[idx];
            int fe = 0;
            int v1 = 0;
            int vc = 0;
            int vs = 0;
            if (!System.IO.File.Exists(fcfg)) { textBox_out.AppendText("[gtkw] file is none.\r\n"); return true; }
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fcfg))
            {
                while ((s1 = sr.ReadLine()) != null)
                {
                    if (s1.Length == 0) continue;
                    string[] sary = s1.Split(' ');
                    if (sary.Length <= 1) continue;

                    wk1 = sary[0].Trim();
                    // Lines starting with [*] are comments in the gtkw file. mod_gt keeps old
                    // paths under that mark, so skipping these lines stops the old paths from
                    // counting.
                    if (wk1.IndexOf("[*]") >= 0) continue;
                    if (wk1.IndexOf("[dumpfile]") >= 0)
                    {
                        // fe records whether the expected dump exists; v1 records whether the path
                        // named in the gtkw file exists.
                        if (System.IO.File.Exists(sWD[idx] + sDM[idx])) fe = 1; else fe = 0;

                        strc = sary[1].Trim(' ', '"');
                        if (System.IO.File.Exists(strc))
                        {
                            v1 = 1;
                        }
                        else
                        {
                            v1 = 0;
                        }
                        if (strc.IndexOf(sDM[idx]) >= 0)
                        {
                            vc = 1;
                        }

                        // A mismatch is only reported when the expected dump exists; before the
                        // first run, only the dump name is compared.
                        if ((fe > 0) && (vc == 0))
                        {
                            textBox_out.AppendText("[gtkw] file is incorrect?\r\n");
                            textBox_out.AppendText(" file[" + strc + "]\r\n");
                            textBox_out.AppendText(" comp[" + sDM[idx] + "]\r\n");
                        }
                    }
                    if (wk1.IndexOf("[savefile]") >= 0)
                    {
                        strs = sary[1].Trim(' ', '"');
                        if (strs.IndexOf(fcfg) >= 0)
                        {
                            vs = 1;
                        }
                        else
                        {
                            textBox_out.AppendText("[gtkw] file error\r\n");
                            textBox_out.AppendText(" file[" + strs + "]\r\n");
                            textBox_out.AppendText(" comp[" + fcfg + "]\r\n");
                        }
                    }
                }
            }
            if ((vc > 0) && (vs > 0))
            {
                if (v1 == 0) { textBox_out.AppendText("Simulation data is none, yet.\r\n"); }
                // chk_tb runs earlier in upd_label and may already have shown the button for a
                // testbench error, so the button is only hidden when that flag is clear.
                if (!flag_tberr) button_ag.Visible = false;
                return true;
            }
            else
            {
                textBox_out.AppendText("[gtkw] Please check [dumpfile] line in gtkw.\r\n");
                textBox_out.AppendText(" or push [AutoModiify] button.\r\n");
                button_ag.Visible = true;
                return false;
            }
         }

        private void chk_dump()
        {
            // The gtkwave button shows one picture when a dump is present and another when it is
            // not.
            if (!System.IO.File.Exists(sWD[idx] + sDM[idx])) button_wv.Image = icaveri.Properties.Resources.gtkwave0;
            else button_wv.Image = icaveri.Properties.Resources.gtkwave;
        }

        /// <summary>
        /// Scans the testbench for $stop calls, `include targets and $dumpfile calls. Block and
        /// line comments are cut off first, so commented-out calls are ignored. A $stop, or no
        /// $dumpfile at all, sets flag_tberr and shows the auto-fix button. Includes are appended
        /// to sfile, and the last $dumpfile sets fdump and dumpf. Messages use the file:line: form,
        /// which textBox_out_MouseDoubleClick can turn into an editor jump.
        /// </summary>
        private void chk_tb()
        {
            fdump = "";

            string s = "";
            string wk = "";
            string wk2 = "";
            bool flag_com = false;

            string inc_str = "`include";
            string dumpfile = "$dumpfile";
            string stop = "$stop";

            int lcount = 0;
            int idf = 0;
            int dumpfile_count = 0;

            flag_tberr = false;
            dumpf = dumpfmt.unknown;
            string f1 = sWD[idx] + sfile_tb;
            if (!System.IO.File.Exists(f1))
            {
                return;
            }
            using (System.IO.StreamReader sr = new System.IO.StreamReader(f1))
            {
                while (true)
                {
                    if (wk2.Length > 0)
                    {
                        s = wk2;
                        wk2 = "";
                    }
                    else
                    {
                        if ((s = sr.ReadLine()) == null) break;
                    }
                    // lcount counts every physical line, blank and comment lines included, so the
                    // reported numbers match the editor.
                    lcount++;

                    if (s.Length == 0) continue;
                    wk = s.Trim();

                    int i3 = wk.IndexOf("*/");   //終わり
                    if (flag_com)
                    {
                        if (i3 < 0) continue;
                        wk = wk.Substring(i3 + 2);
                        flag_com = false;
                    }

                    //文中の注釈(2行目以降),ひとまず続けていたら詰む
                    int i4 = wk.IndexOf("/*");  //はじまり
                    if (i4 >= 0) flag_com = (wk.IndexOf("*/", i4 + 2) < 0);
                    if (i4 == 0) continue;
                    if (i4 > 0)
                    {
                        wk = wk.Substring(0, i4);
                        wk = wk.Trim();
                    }

                    //行中の注釈
                    int i1 = wk.IndexOf("//");
                    // Text from // onwards is dropped, and a line that starts with // is skipped.
                    if (i1 == 0) continue;
                    if (i1 > 0)
                    {
                        wk = wk.Substring(0, i1);
                        wk = wk.Trim();
                    }

                    //Stop command
                    if (wk.IndexOf(stop) >= 0)
                    {
                        // Every line with $stop reports and sets the error, so several calls give
                        // several messages.
                        textBox_out.AppendText(string.Format("{0}:{1}: '$stop()' found. Please change to '$finish' for IcarusVerilog.\r\n", sfile_tb, lcount));
                        textBox_out.AppendText(" or push [AutoModiify] button.\r\n");
                        flag_tberr = true;
                        button_ag.Visible = true;
                    }

                    if (wk.IndexOf(inc_str) >= 0)
                    {
                        // The quote search starts at position 9, just past `include and one space,
                        // counted from the start of the trimmed line. For `include "defs.vh" the
                        // quotes are at 9 and 17, and defs.vh is added to sfile.
                        int i2 = wk.IndexOf("\"", inc_str.Length + 1);
                        if (i2 < 0) continue;
                        int i5 = wk.IndexOf("\"", i2 + 1);
                        if (i5 > 0)
                        {
                            s = wk.Substring(i2 + 1, i5 - i2 - 1);
                            sfile.Add(s);
                        }
                    }
                    idf = wk.IndexOf(dumpfile);
                    if (idf >= 0)
                    {
                        dumpfile_count++;
                        // The search for ( starts 8 characters after $dumpfile begins. For
                        // $dumpfile("test.lxt2"); fdump becomes test.lxt2 and dumpf becomes lxt2.
                        // .lxt2 is tested before .lxt because it contains it, and IndexOf must
                        // exceed 0, so some name has to come before the extension.
                        int i2 = wk.IndexOf("(", idf + 8);
                        if (i2 >= 0)
                        {
                            int i6 = wk.IndexOf("\"", i2 + 1);
                            if (i6 >= 0)
                            {
                                int i7 = wk.IndexOf("\"", i6 + 1);
                                if (i7 > 0)
                                {
                                    fdump = wk.Substring(i6 + 1, i7 - i6 - 1);
                                    // A name that does not contain the previously recorded dump
                                    // name is reported with its line. On the first scan of a set
                                    // nothing is recorded yet, so no message appears.
                                    if ((sDM[idx] != "") && (fdump.IndexOf(sDM[idx]) < 0))
                                    {
                                        textBox_out.AppendText(string.Format("{0}:{1}: '$dumpfile' {2}\r\n", sfile_tb, lcount, fdump));
                                    }
                                    if (fdump.IndexOf(".lxt2") > 0) dumpf = dumpfmt.lxt2;
                                    else if (fdump.IndexOf(".lxt") > 0) dumpf = dumpfmt.lxt;
                                    else if (fdump.IndexOf(".fst") > 0) dumpf = dumpfmt.fst;
                                    else if (fdump.IndexOf(".vcd") > 0) dumpf = dumpfmt.vcd;
                                }
                            }
                        }
                    }
                } //while
            }

            // Without any $dumpfile there is nothing for gtkwave to open, so this counts as a
            // testbench error.
            if (dumpfile_count == 0)
            {
                textBox_out.AppendText(string.Format("'{0}()' was not found. Please add to dump command for using of GTK-Waves.\r\n", dumpfile));
                textBox_out.AppendText(" or push [AutoModiify] button.\r\n");
                flag_tberr = true;
                button_ag.Visible = true;
            }
        }

        /// <summary>
        /// Rewrites the gtkw file so its [dumpfile] and [savefile] lines name the current dump and
        /// the gtkw file by full path. The file is first copied to .bak, then read from that copy
        /// while the original is overwritten. Each replaced line is followed by its old value under
        /// a [*] mark: [dumpfile] "old.vcd" becomes a [dumpfile] line with the full path of the
        /// current dump, then a line [*]"old.vcd". It ends with upd_label so the new content is
        /// checked at once.
        /// </summary>
        private void mod_gt()
        {
            if (sfile_fg == "") return;
            string fg = sWD[idx] + sfile_fg;
            string fd = sWD[idx] + sDM[idx];
            // Without a gtkw file the test-set is still re-parsed, so a repaired testbench counts.
            if (!System.IO.File.Exists(fg)) { upd_label(); return; }

            string s1 = sWD[idx] + sfile_fg + ".bak";
            System.IO.File.Copy(fg, s1, true);
            if (!System.IO.File.Exists(s1)) return;

            string s2;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(s1))
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fg))
                {
                    while ((s2 = sr.ReadLine()) != null)
                    {
                        string[] ss = s2.Trim().Split(' ');
                        // Existing [*] lines are copied unchanged, so old paths saved by an
                        // earlier rewrite stay in the file.
                        if (ss[0].IndexOf("[*]") == 0)
                        {
                            sw.WriteLine(s2);
                        }
                        else if ((ss[0].IndexOf("[dumpfile]") == 0) && (ss[1].IndexOf(fd) < 0))
                        {
                            sw.WriteLine(string.Format("[dumpfile] \"{0}\"", fd));
                            if (ss.Count() >= 2) sw.WriteLine("[*]" + ss[1]);
                        }
                        else if ((ss[0].IndexOf("[savefile]") == 0) && (ss[1].IndexOf(fg) < 0))
                        {
                            sw.WriteLine(string.Format("[savefile] \"{0}\"", fg));
                            if (ss.Count() >= 2) sw.WriteLine("[*]" + ss[1]);
                        }
                        else
                        {
                            sw.WriteLine(s2);
                        }
                    }
                }
            }
            upd_label();
            textBox_out.AppendText(string.Format("Modified '{0}'. \r\n", sfile_fg));

        }

        /// <summary>
        /// Repairs the testbench only when chk_tb flagged it. Every $stop in code becomes
        /// $finish();// followed by the old text. If no $dumpfile appears before the first
        /// endmodule, an initial block with $dumpfile and $dumpvars is written just above that
        /// line. The file is copied to .bak first and the original is rewritten from the copy.
        /// flag_tberr is not cleared here; the next chk_tb scan, such as the one mod_gt triggers,
        /// clears it.
        /// </summary>
        private void mod_tb()
        {
            bool com_f = false;
            if (!flag_tberr) return;
            string f1 = sWD[idx] + sfile_tb;
            if (!System.IO.File.Exists(f1)) return;

            string s1 = sWD[idx] + sfile_tb + ".bak";
            System.IO.File.Copy(f1, s1, true);
            if (!System.IO.File.Exists(s1)) return;
            string s2;
            int mcount = 0;
            int idmp = 0;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(s1))
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(f1))
                {
                    while ((s2 = sr.ReadLine()) != null)
                    {
                        //コメント行の検出(simple)すると 続けてコメントだったらおしまい
                        int i3 = s2.IndexOf("*/"); if (com_f && (i3 >= 0)) com_f = false;
                        int i4 = s2.IndexOf("/*"); if ((i4 >= 0) && (i3 < i4)) com_f = true;
                        int i1 = s2.IndexOf("//");
                        int i2 = s2.IndexOf("$stop");
                        // A $stop counts only outside block comments and before any //. For #100
                        // $stop; the line becomes #100 $finish();//$stop; so the old call stays
                        // visible as a comment.
                        if (!com_f && (i2 >= 0) && ((i1 < 0) || (i2 < i1)))
                        {
                            string ss1 = s2.Substring(0, i2); sw.Write(ss1);
                            sw.Write("$finish();//"); ss1 = s2.Substring(i2); sw.WriteLine(ss1);
                            mcount++;
                            continue;
                        }
                        i2 = s2.IndexOf("$dumpfile");
                        if (!com_f && (i2 >= 0))
                        {
                            if ((i1 < 0) || (i2 < i1))
                            {
                                idmp++;
                            }
                        }

                        i2 = s2.IndexOf("endmodule");
                        // Once idmp is non-zero no more blocks are inserted, so at most one is
                        // added, just before the first qualifying endmodule.
                        if (!com_f && (idmp == 0) && (i2 >= 0))
                        {
                            if ((i1 < 0) || (i2 < i1))
                            {
                                sw.WriteLine("initial begin");

                                // The file extension follows the config's DF choice, and is lxt2
                                // when that choice was not recognised.
                                if (dumpf0 == dumpfmt.lxt2) sw.WriteLine("   $dumpfile(\"test.lxt2\");");
                                else if (dumpf0 == dumpfmt.lxt) sw.WriteLine("   $dumpfile(\"test.lxt\");");
                                else if (dumpf0 == dumpfmt.fst) sw.WriteLine("   $dumpfile(\"test.fst\");");
                                else if (dumpf0 == dumpfmt.vcd) sw.WriteLine("   $dumpfile(\"test.vcd\");");
                                else sw.WriteLine("   $dumpfile(\"test.lxt2\");");
                                sw.WriteLine("   $dumpvars;");
                                sw.WriteLine("   end");
                                sw.WriteLine("");
                                idmp++;
                                mcount++;
                            }
                        }
                        sw.WriteLine(s2);
                    }
                }
            }
            if (mcount > 0) textBox_out.AppendText(string.Format("Modified '{0}'. \r\n", sfile_tb));
        }

        /// <summary>
        /// Port analyser: reads a Verilog file, collects each module's header ports into portn,
        /// portb and portd, and has chkpio print declarations and an instantiation. Lines starting
        /// with a backtick are skipped, comments are cut, and function bodies are skipped up to
        /// endfunction. sback holds text left over from splitting a line and is processed as the
        /// next line before more is read, so each port ends up handled on its own.
        /// </summary>
        private void ana_file(string fname)
        {
            string s1 = "", wk = "";
            bool com_f = false;
            bool mod_flag = false;
            bool task_flag = false;
            bool func_flag = false;

            int dmod;
            string stype = "";
            string swk = "";
            string sback = "";

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fname))
            {
                while (true)
                {
                    if (sback.Length > 0) { s1 = sback; sback = ""; }
                    else if ((s1 = sr.ReadLine()) == null) break;

                    if (s1.Length == 0) continue;
                    wk = s1.Trim();
                    // Compiler directives are not analysed.
                    if (wk.IndexOf("`") == 0) continue;
                    int i3 = wk.IndexOf("*/");   //注釈終わり
                    if (com_f)
                    {
                        if (i3 < 0) continue;
                        wk = wk.Substring(i3 + 2);
                        com_f = false;
                    }
                    int i4 = wk.IndexOf("/*");  //注釈開始
                    if (i4 >= 0)
                    {
                        wk = wk.Substring(0, i4);
                        com_f = true;
                    }
                    int i1 = wk.IndexOf("//");
                    if (i1 == 0) continue;
                    if (i1 > 0)
                    {
                        wk = wk.Substring(0, i1);
                        wk = wk.Trim();
                    }
                    if (func_flag)
                    {
                        if (wk.IndexOf("endfunction") >= 0) func_flag = false;
                        continue;
                    }
                    // A function header starts the skipping. The endfunction check above comes
                    // first, so the end line itself clears the flag.
                    if (wk.IndexOf("function") >= 0)
                    {
                        func_flag = true;
                        continue;
                    }

                    if (wk.IndexOf("endmodule") >= 0)
                    {
                        // endmodule prints the collected ports through chkpio(1) and ends both
                        // header and body modes.
                        chkpio(1);
                        mod_flag = false;
                        task_flag = false;
                    }
                    //module name
                    //module eqz(rst,clk,athd,dwt,q);
                    int i5 = wk.IndexOf("module");
                    // For module alu(input [7:0] a, output y); the name is alu, and the rest after
                    // ( goes to sback to be parsed as port text.
                    int i6 = wk.IndexOf("(");
                    if (i5 >= 0)
                    {
                        i5 = i5 + 6;
                        if (i6 >= i5)
                        {
                            Strmn = wk.Substring(i5, i6 - i5).Trim();
                            //portpar
                            sback = wk.Substring(i6 + 1).Trim();
                        }
                        else
                        {
                            // This branch handles a header with no ( on its line. A name ending in
                            // ;, such as module tb;, belongs to a module without ports; it is
                            // reported as a testbench and skipped.
                            Strmn = wk.Substring(i5).Trim();
                            sback = "";

                            int i7 = Strmn.IndexOf(";");
                            if (i7 >= 0)
                            {
                                textBox_ana.AppendText(string.Format("module {0}(testbench) is passed.\r\n", Strmn));
                                Strmn = "";
                                continue;
                            }
                        }
                        if (task_flag) textBox_ana.AppendText(string.Format("ERROR: module is redefined, not finished.\r\n"));

                        //定義される側
                        portn = new List<string>();  //port name
                        // Fresh lists are made for each module header, so a file with several
                        // modules prints each one separately.
                        portb = new List<string>();  //buswidthstr
                        portd = new List<int>();     //io mod
                        mod_flag = true;
                        continue;
                    }

                    //port 上段(     .ain    (ain[127:0])     )
                    if (mod_flag && (portn.Count() == 0))
                    {
                        //port上段
                        int i7 = wk.IndexOf("(");
                        // While the header has no port yet, a line holding ( is cut after it so
                        // the port text is parsed next.
                        if (i7 >= 0)
                        {
                            if (i7 + 1 >= wk.Length) continue;
                            sback = wk.Substring(i7 + 1).Trim();
                            //同じ行にio定義があるとバグる
                            continue;
                        }
                    }
                    if (mod_flag || task_flag)
                    {
                        if (!func_flag)
                        {
                            if (mod_flag)
                            {
                                // In the header, ); at the start of a line ends the port list and
                                // switches to body mode (task_flag). In body mode, input, output
                                // and inout declarations update the ports already named. When );
                                // comes later on the line, the ports before it are parsed now and
                                // ); is pushed back to end the header on the next pass.
                                int i7 = wk.IndexOf(");");
                                if (i7 == 0)
                                {
                                    mod_flag = false;
                                    task_flag = true;
                                    // chkpio(0) returns false as soon as portd has an entry, so
                                    // with ports recorded, body mode stays on and printing waits
                                    // for endmodule.
                                    if (!chkpio(0)) continue;
                                    task_flag = false;
                                    continue;
                                }
                                else if (i7 > 0)
                                {
                                    if (i7 < wk.Length) sback = wk.Substring(i7).Trim();
                                    wk = wk.Substring(0, i7).Trim();
                                }
                            }

                            //wk,sbackをクリアしながら
                            //分離するもの."," ";" ");"
                            //bu bu, bu,bu;bu,
                            int i8 = wk.IndexOf(";");
                            // Text after ; and, in header mode, after the first comma is pushed in
                            // front of sback. Continuing the alu trace, input [7:0] a, output y);
                            // first yields input [7:0] a, and then output y); on the next pass.
                            if (i8 >= 0)
                            {
                                if (i8 + 1 < wk.Length) sback = wk.Substring(i8 + 1).Trim() + sback;
                                wk = wk.Substring(0, i8).Trim();
                            }
                            int i9 = wk.IndexOf(",");
                            if ((i9 >= 0) & mod_flag)
                            {
                                if (i9 + 1 < wk.Length) sback = wk.Substring(i9 + 1).Trim() + sback;
                                wk = wk.Substring(0, i9).Trim();
                            }
                            // The direction keyword is removed, and a [..] range, if present, is
                            // kept as the width: input [7:0] a gives port a with width [7:0] and
                            // code 1. Without a range the width is a single space. In body mode
                            // the rest may list several names, split on commas or tabs.
                            int ii = wk.IndexOf("input");
                            int io = wk.IndexOf("output");
                            int il = wk.IndexOf("inout");
                            if ((ii >= 0) || (io >= 0) || (il >= 0))
                            {
                                dmod = 1;
                                if (io >= 0) dmod = 2;
                                if (il >= 0) dmod = 3;

                                if (ii >= 0) wk = wk.Substring(ii + 5);
                                if (io >= 0) wk = wk.Substring(io + 6);
                                if (il >= 0) wk = wk.Substring(il + 5);
                                int i10 = wk.IndexOf("[");
                                int i7 = wk.IndexOf("]");
                                if ((i10 >= 0) && (i7 >= 0) && (i7 > i10))
                                {
                                    stype = wk.Substring(i10, (i7 + 1 - i10)).Trim();
                                    wk = wk.Substring(i7 + 1);
                                }
                                else
                                {
                                    stype = " ";
                                }
                                string[] ss = wk.Split(',', '\t');
                                foreach (var sn1 in ss)
                                {
                                    swk = sn1.Trim();
                                    if (swk == "") continue;
                                    if (mod_flag)
                                    {
                                        portn.Add(swk);
                                        portb.Add(stype);
                                        portd.Add(dmod);
                                    }
                                    else
                                    {
                                        // In body mode a declaration must name a header port. Its
                                        // width and direction are overwritten, and an unknown name
                                        // is reported.
                                        int index1 = portn.IndexOf(swk);
                                        if (index1 < 0)
                                        {
                                            textBox_ana.AppendText(string.Format("ERROR: Port '{0}' not found.\r\n", swk));
                                        }
                                        else
                                        {
                                            portb[index1] = stype;   //update
                                            portd[index1] = dmod;
                                            if (chkpio(0)) task_flag = false;
                                        }
                                    }
                                }
                            }
                            else if (mod_flag)
                            {
                                //wire or reg with param
                                int i10 = wk.LastIndexOf(" ");
                                // A header entry without a direction keyword, such as wire [3:0] q
                                // or just q, keeps only its last space-separated word as the name,
                                // with no width and code 0.
                                swk = wk.Substring(i10 + 1);
                                if (swk.Length == 0) continue;
                                portn.Add(swk);
                                portb.Add(" ");   //update
                                portd.Add(0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the current module's ports to textBox_ana as declarations, then an instantiation
        /// template. In mode 0 it returns false without printing whenever portd has any entry, and
        /// it never prints when Strmn is empty. For module alu with input [7:0] a and output y, the
        /// output is // alu, reg  [7:0] a;, wire  y;, a blank line, alu alu(, .a(a), .y(y), and
        /// finally );.
        /// </summary>
        private bool chkpio(int mode)
        {
            int i;

            foreach (var i1 in portd)
            {
                if (mode == 0) return false;
            }

            if (Strmn == "") return false;

            textBox_ana.AppendText(string.Format("// {0}\r\n", Strmn));
            i = portn.Count;
            for (int j = 0; j < i; j++)
            {
                // Inputs and inouts are declared reg, outputs are declared wire, and anything else
                // gets ? as its type.
                if ((portd[j] == 1) || (portd[j] == 3)) textBox_ana.AppendText("reg  ");
                else if (portd[j] == 2) textBox_ana.AppendText("wire  ");
                else textBox_ana.AppendText("? ");

                if (portb[j][0] != ' ') textBox_ana.AppendText(portb[j] + " ");
                textBox_ana.AppendText(portn[j] + ";\r\n");
            }
            textBox_ana.AppendText("\r\n");
            // The module name is used as both the type and the instance name; the last connection
            // gets no trailing comma.
            textBox_ana.AppendText(string.Format("{0} {0}(\r\n", Strmn));
            for (int j = 0; j < i; j++)
            {
                textBox_ana.AppendText(string.Format("   .{0}({0})", portn[j]));
                if (j == (i - 1)) textBox_ana.AppendText("\r\n");
                else textBox_ana.AppendText(",\r\n");
            }
            textBox_ana.AppendText(");\r\n");
            return true;
        }


        /// <summary>
        /// Searches every file of the set for stxt, sfile in order and then the testbench, and
        /// prints matches as file:line:. Mode 0 searches everything, mode 1 only inside the module
        /// named exactly dmod, and mode 2 only inside modules whose name contains dmod. A file that
        /// returns -1 (too many hits) stops the sfile loop. When the total is zero it prints none.
        /// </summary>
        private void fgrep(string stxt, int mode, string dmod)
        {
            int gc = 0;
            int f1;
            if (mode == 0) textBox_out.AppendText(string.Format(">grep  '{0}'\r\n", stxt));
            if (mode == 1) textBox_out.AppendText(string.Format(">grep  '{0}'   in {1}\r\n", stxt, dmod));
            if (mode == 2) textBox_out.AppendText(string.Format(">grep  '{0}'   in include({1})\r\n", stxt, dmod));
            int sf = sfile.Count;
            for (int i = 0; i < sf; i++)
            {
                f1 = f1grep(sfile[i], stxt, mode, dmod);
                if (f1 < 0) break;
                gc = gc + f1;
            }
            gc = gc + f1grep(sfile_tb, stxt, mode, dmod);
            if (gc == 0) textBox_out.AppendText("  none.\r\n");
        }
        
        /// <summary>
        /// Searches one file relative to the working directory and returns the hit count: 0 for a
        /// missing file, or -1 once more than 10000 hits have been printed. The current module name
        /// comes from lines that have module with a ( after it. The name is kept after endmodule,
        /// so a filter still applies to the lines that follow until the next module header.
        /// </summary>
        private int f1grep(string fn, string stxt, int mode, string dmod)
        {
            bool mod_flag = false;
            bool mod_filter = false;
            string fname = sWD[idx] + fn;
            string wmn = "";
            if (!System.IO.File.Exists(fname)) return 0;
            if (mode > 0) mod_filter = true;

            int c1 = 0;
            int gc = 0;

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fname))
            {
                string s1;
                while ((s1 = sr.ReadLine()) != null)
                {
                    c1++;
                    if (s1.IndexOf("endmodule") >= 0)
                    {
                        mod_flag = false;
                    }
                    else
                    {
                        // For module alu( the keyword is at 0 and ( at 10, which leaves a length
                        // of 4 and, after trimming, the name alu. Lines with endmodule take the
                        // branch above, so they do not start a module here.
                        int i5 = s1.IndexOf("module");
                        int i6 = s1.IndexOf("(");
                        i6 = i6 - (i5 + 6);
                        if ((i5 >= 0) && (i6 > 0))
                        {
                            mod_flag = true;
                            wmn = s1.Substring(i5 + 6, i6).Trim();
                        }
                    }
                    if (mod_filter && (mode == 1) && (wmn != dmod)) continue;
                    if (mod_filter && (mode == 2) && (wmn.IndexOf(dmod) < 0)) continue;

                    if (s1.IndexOf(stxt) >= 0)
                    {
                        // The file:line: prefix is the form textBox_out_MouseDoubleClick parses,
                        // so a hit can be double-clicked to open that line. The module name is
                        // shown only while inside a module.
                        if (mod_flag) textBox_out.AppendText(string.Format("{0}:{1}:[{2}]{3}\r\n", fn, c1, wmn, s1));
                        else textBox_out.AppendText(string.Format("{0}:{1}:{3}\r\n", fn, c1, wmn, s1));
                        gc++;
                        if (gc > 10000)
                        {
                            textBox_out.AppendText(" grep is abort. Too much.\r\n");
                            break;
                        }
                    }
                }
            }
            if (gc > 10000) return -1;
            return gc;
        }


        /// <summary>
        /// Replaces the output box content with the help lines in the UI language.
        /// </summary>
        private void print_help()
        {
            textBox_out.Clear();
            if (flag_jp)
            {
                foreach (var h in helpmsg_jp) { textBox_out.AppendText(h + "\r\n"); }
            }
            else
            {
                foreach (var h in helpmsg_en) { textBox_out.AppendText(h + "\r\n"); }
            }
        }

        /// <summary>
        /// The output is cleared only when the index really changes. cfg_read sets idx before
        /// selecting, so a re-read that keeps the same set leaves its messages visible.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (idx != comboBox1.SelectedIndex) textBox_out.Clear();
            idx = comboBox1.SelectedIndex;
            upd_label();
        }
//===================================================================

        //box_out.appentext  is crossthread error !!
        public delegate void MyEventHandler(object sender, System.Diagnostics.DataReceivedEventArgs e);

        /// <summary>
        /// Set to e_DataReceived when vvp starts; while it is null, p_OutputDataReceived drops
        /// lines.
        /// </summary>
        public event MyEventHandler myEvent;
        /// <summary>
        /// Called on a background thread for each stdout line of vvp. Empty lines are dropped.
        /// Invoke runs myEvent on the UI thread and waits for it, so lines reach textBox_out in
        /// order.
        /// </summary>
        public void p_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            if (myEvent == null) return;
            if (string.IsNullOrEmpty(e.Data)) return;
            this.Invoke(myEvent, new object[] { sender, e });
        }


        /// <summary>
        /// Runs on the UI thread for each vvp output line. Besides echoing the line, it watches for
        /// vvp's report that a dump file was opened. The word after dumpfile and before opened is
        /// compared with the expected dump name, and dsize is set to 0 so timer2_Tick starts
        /// tracking the dump size.
        /// </summary>
        public void e_DataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        { 
            textBox_out.AppendText(e.Data);
            textBox_out.AppendText("\r\n");
            //文章中のdump define 
            if ((e.Data.IndexOf("dumpfile") >= 0) && (e.Data.IndexOf("opened") >= 0))
            {
                string[] sary = e.Data.Split(' ');
                // i starts at 1 so sary[i-1] exists, and stops two short of the end so sary[i+1]
                // exists with at least one word after opened. For the words info: dumpfile
                // test.vcd opened for output., test.vcd at index 2 is compared.
                for (int i = 1; i < sary.Count() - 2; i++)
                {
                    if ((sary[i-1] == "dumpfile") && (sary[i + 1] == "opened") && (sary[i] != sDM[idx]))
                    {
                        textBox_out.AppendText("Warning: " + sary[i] + " differ from '" + sDM[idx] + "'\r\n");
                    }
                }
                dsize = 0;
            }
        }
        //===================================================================
        private void button_iv_Click(object sender, EventArgs e)
        {
            // flag_run blocks a new run while a compile or simulation is active. Pending edits
            // (flag_upd) are re-parsed first, so the testbench check below reflects them.
            if (flag_run) return;   //for safe protect
            timer1.Stop();
            if (flag_upd)
            {
                textBox_out.Clear();
                upd_label();
                flag_upd = false;
            }

            // A run is refused while chk_tb's last scan found a $stop or no $dumpfile.
            if (flag_tberr)
            {
                textBox_out.ForeColor = Color.Red;
                textBox_out.AppendText("Error is left yet in Test-bench.\r\n");
                return;
            }
            textBox_out.ForeColor = Color.Black;

            flag_run = true;

            System.Diagnostics.Process p1 = new System.Diagnostics.Process();
            p1.StartInfo.WorkingDirectory = sWD[idx];
            p1.StartInfo.FileName = sIE;
            // -Dsim defines the macro sim for the compile. The VV string is passed unchanged, so
            // -f options and file names reach iverilog as written.
            p1.StartInfo.Arguments = " -Dsim " + sVV[idx];
            p1.StartInfo.CreateNoWindow = true;
            p1.StartInfo.UseShellExecute = false;
            p1.StartInfo.RedirectStandardInput = false;
            p1.StartInfo.RedirectStandardOutput = true;
            p1.StartInfo.RedirectStandardError = true;
            textBox_out.Clear();
            textBox_out.Update();
            textBox_out.AppendText(">" + sIE + " " + sVV[idx] + "\r\n");
            p1.Start();

            // stdout is read in the background while stderr is read here, so neither pipe can fill
            // up. The window does not respond until iverilog finishes.
            System.Threading.Tasks.Task<string> t1 = p1.StandardOutput.ReadToEndAsync();
            string e1 = p1.StandardError.ReadToEnd();
            string m1 = t1.Result;
            p1.WaitForExit();
            p1.Close();
            p1.Dispose();
            int selst = 0;
            //標準エラー出力を取得
            if (e1.Length > 0)
            {
                // selst is the output position where stderr starts; it is used below to place the
                // caret.
                textBox_out.AppendText(string.Format("[STDERR]\r\n", e1.Length));   //メッセージ表示
                selst = textBox_out.SelectionStart;     //転送前の編集位置を格納
                textBox_out.AppendText(e1);
            }
            if (m1.Length > 0)
            {
                textBox_out.AppendText(string.Format("[Message]\r\n", e1.Length));   //メッセージ表示
                textBox_out.AppendText(m1);
            }
            // Any stderr output from iverilog, warnings included, stops the run here without
            // starting vvp. The box is scrolled to the top, then the caret is moved to where
            // stderr began.
            if (e1.Length != 0)
            {
                textBox_out.AppendText("Abort.");
                textBox_out.SelectionStart = 0;
                textBox_out.Focus();
                textBox_out.ScrollToCaret();
                textBox_out.SelectionStart = selst;   
                button_stop.Visible = false;
                flag_run = false;
                textBox_out.ForeColor = Color.DarkRed;
                return;
            }
            // vvp runs a.out from the same working directory, so it uses the file iverilog just
            // wrote there.
            button_stop.Visible = true;
            vp = new System.Diagnostics.Process();
            vp.StartInfo.WorkingDirectory = sWD[idx];
            vp.StartInfo.FileName = sVP;
            // The arguments follow the dump format found in the testbench; a .fst dump, for
            // example, runs a.out -fst.
            vp.StartInfo.Arguments = args_vp[(int)dumpf];
            vp.StartInfo.CreateNoWindow = true;
            vp.StartInfo.UseShellExecute = false;
            myEvent = new MyEventHandler(e_DataReceived);
            vp.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler(
                p_OutputDataReceived);
            vp.StartInfo.RedirectStandardInput = false;
            vp.StartInfo.RedirectStandardOutput = true;
            vp.StartInfo.RedirectStandardError = true;
            textBox_out.AppendText(">" + sVP + " " + args_vp[(int)dumpf] + "\r\n");
            vp.Start();
            // stdout arrives line by line through p_OutputDataReceived; vpe gathers stderr in the
            // background, and vp_close shows it.
            vp.BeginOutputReadLine();
            vpe = vp.StandardError.ReadToEndAsync();

            // The small progress bar is set near full as a busy marker for the run; timer2_Tick
            // sets it back to 0.
            progressBar1.Value = 99;
            timer2last = false;
            // dsize -1 holds off size tracking until vvp reports the dump file opened; timer2 then
            // polls every 300 ms.
            dsize = -1;
            timer2.Start();
        }

        /// <summary>
        /// Finishes a run once timer2_Tick has seen vvp exit and the output settle. It shows
        /// stderr, prints Finish with the dump's time and size when the dump exists, hides the stop
        /// button, clears flag_run and refreshes the gtkwave icon.
        /// </summary>
        public void vp_close()
        { 
            // stderr is read in the background from the start, so a full pipe cannot block vvp. Its
            // text is shown here in one go, after the process has ended.
            string e1 = vpe.Result;
            vp.Close();
            vp.Dispose();
            if (e1.Length > 0)
            {
                textBox_out.AppendText(string.Format("[STDERR]\r\n", e1.Length));   //メッセージ表示
                textBox_out.AppendText(e1);
            }

            textBox_out.ForeColor = Color.Blue;
            textBox_out.AppendText("Finish.\r\n");
            if (System.IO.File.Exists(sWD[idx] + sDM[idx]))
            { 
                DateTime dt = System.IO.File.GetLastWriteTime(sWD[idx] + sDM[idx]);
                textBox_out.AppendText("Dump[" + sDM[idx] + "] " + dt);
                System.IO.FileInfo fi = new System.IO.FileInfo(sWD[idx] + sDM[idx]);
                textBox_out.AppendText("   " + fi.Length + " bytes\r\n");
            }
            button_stop.Visible = false;
            flag_run = false;
            chk_dump();
        }

        /// <summary>
        /// Opens the current dump in gtkwave. Without a dump file it only reports. A missing gtkw
        /// file is first created by mk_gtkw, so gtkwave gets the dump path from it. gtkwave is
        /// given the gtkw file name relative to the working directory.
        /// </summary>
        private void button_wv_Click(object sender, EventArgs e)
        {
            chk_dump();

            if (!System.IO.File.Exists(sWD[idx] + sDM[idx]))
            {
                textBox_out.AppendText("No dump-file.\r\n");
                return;
            }
            if (!System.IO.File.Exists(sWD[idx] + sGW[idx]))
            {
                mk_gtkw();
                textBox_out.AppendText("gtkw file was maked.\r\n");
            }
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.WorkingDirectory = sWD[idx];
            p.StartInfo.FileName = sWV;
            p.StartInfo.Arguments = sGW[idx];
            p.Start();
            p.Close();

        }

        private void button_folder_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(sWD[idx])) return;
            // The folder path, without its trailing separator, is passed as the file to start.
            fileopen(sWD[idx], sWD[idx].TrimEnd(System.IO.Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Starts fn from wd, sending text-like files to the editor. A name containing / is
        /// combined with wd and split again, so the program starts in that file's own folder. The
        /// extension test uses IndexOf, so .vh and .vcd also contain .v and go to the editor. If
        /// starting fails with Win32Exception, the message is shown and the same file is retried in
        /// the editor.
        /// </summary>
        private void fileopen(string wd, string fn)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            string extstr;
            if (fn.IndexOf("/") >= 0)
            {
                string fc = System.IO.Path.Combine(wd, fn);
                p.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(fc);
                p.StartInfo.FileName = System.IO.Path.GetFileName(fc);
            }
            else
            {
                p.StartInfo.WorkingDirectory = wd;
                p.StartInfo.FileName = fn;
            }
            extstr = System.IO.Path.GetExtension(fn);
            if ((extstr.IndexOf(".v") >= 0) || (extstr.IndexOf(".inc") >= 0) || (extstr.IndexOf(".txt") >= 0))
            {
                p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                p.StartInfo.FileName = sEditor;
                if (esoft == editorsoft.code) p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            }
            try
            {
                p.Start();
                p.Close();
            }
            catch (System.ComponentModel.Win32Exception c)
            {
                textBox_out.AppendText(c.Message + "\r\n");
                p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                p.StartInfo.FileName = sEditor;
                if (esoft == editorsoft.code) p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                p.Start();
                p.Close();

            }
        }

        /// <summary>
        /// Opens the file behind an edit button: f0 to fb map to sfile[0..11], ft to the testbench
        /// and fg to the gtkw file. Opening the testbench starts timer1, so saving it re-parses the
        /// set, and sets flag_upd; opening the gtkw file sets flag_upd only. Text-like extensions,
        /// .gtkw included, go to the editor with the file name quoted and the file's folder as
        /// working directory.
        /// </summary>
        private void button_file_Click(object sender, EventArgs e)
        {
            string fc = "";
            int numix = 0;
            if (sender == button_f0) numix = 0;
            if (sender == button_f1) numix = 1;
            if (sender == button_f2) numix = 2;
            if (sender == button_f3) numix = 3;
            if (sender == button_f4) numix = 4;
            if (sender == button_f5) numix = 5;
            if (sender == button_f6) numix = 6;
            if (sender == button_f7) numix = 7;
            if (sender == button_f8) numix = 8;
            if (sender == button_f9) numix = 9;
            if (sender == button_fa) numix = 10;
            if (sender == button_fb) numix = 11;
            if (sender == button_ft) numix = -1;
            if (sender == button_fg) numix = -2;
            // numix starts at 0, so a sender not listed above opens sfile[0].
            if (numix >= 0) fc = System.IO.Path.Combine(sWD[idx], sfile[numix]);
            if (numix == -1) fc = System.IO.Path.Combine(sWD[idx], sfile_tb);
            if (numix == -2) fc = System.IO.Path.Combine(sWD[idx], sfile_fg);

            if (!System.IO.File.Exists(fc)) return;

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(fc);
            p.StartInfo.FileName = System.IO.Path.GetFileName(fc);
            string extstr = System.IO.Path.GetExtension(fc);
            if ((extstr.IndexOf(".v") >= 0) || (extstr.IndexOf(".inc") >= 0) || (extstr.IndexOf(".txt") >= 0) || (extstr.IndexOf(".gtkw") >= 0))
            {
                p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                p.StartInfo.FileName = sEditor;
                if (esoft == editorsoft.code) p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            }
            if (numix == -1)
            {
                flag_upd = true;
                // dt_tb is read now, so timer1_Tick only reacts to saves made after the file was
                // opened.
                dt_tb = System.IO.File.GetLastWriteTime(fc);
                timer1.Start();
            }
            if (numix == -2)
            {
                flag_upd = true;
            }

            // On Win32Exception the message is shown and the same file is retried in the editor.
            try
            {
                p.Start();
                p.Close();
            }
            catch (System.ComponentModel.Win32Exception c)
            {
                textBox_out.AppendText(c.Message + "\r\n");

                p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\"";
                p.StartInfo.FileName = sEditor;
                if (esoft == editorsoft.code) p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                p.Start();
                p.Close();
            }
        }

        /// <summary>
        /// Picking a file in combo_f opens it at once; button_crd opens the current selection
        /// again.
        /// </summary>
        private void combo_f_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numix = combo_f.SelectedIndex;
            if (numix < 0) return;

            if (!System.IO.File.Exists(sWD[idx] + sfile[numix])) return;
            fileopen(sWD[idx], sfile[numix]);
        }

        private void button_crd_Click(object sender, EventArgs e)
        {
            int numix = combo_f.SelectedIndex;
            if (numix < 0) return;

            if (!System.IO.File.Exists(sWD[idx] + sfile[numix])) return;
            fileopen(sWD[idx], sfile[numix]);

        }

        /// <summary>
        /// Starts the config file itself as a process, waits for that process to exit, then
        /// re-reads the config. The window does not respond in the meantime.
        /// </summary>
        private void button_cfg_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(fcfgname)) return;

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.WorkingDirectory = exedir;
                p.StartInfo.FileName = fcfgname;
                p.Start();
                p.WaitForExit();
                p.Close();
                textBox_out.AppendText("[cfg] re-reading...\r\n");
                cfg_read(0);
        }

        /// <summary>
        /// Turns a file:line: message under the caret into an editor jump. The current line runs
        /// from just after the previous \n to the next \r, and the first two colons must both lie
        /// inside it. For tb.v:42: syntax error, the file is tb.v relative to the working directory
        /// and the line is 42. The click is ignored when that file does not exist.
        /// </summary>
        private void textBox_out_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int lno = 0;
            int tpos = textBox_out.SelectionStart;
            int t1 = textBox_out.Text.LastIndexOf("\n", tpos)+1;
            int t3 = textBox_out.Text.IndexOf("\r", tpos);
            bool lp = false;
            int t2 = textBox_out.Text.IndexOf(":", t1);
            if (t2 < 0) return;
            int t4 = textBox_out.Text.IndexOf(":", t2+1);
            if (t4 <= 0) return;
            if (t4 > t3) return;
            string str1 = textBox_out.Text.Substring(t1, t2 - t1);
            string str2 = textBox_out.Text.Substring(t2 + 1, t4- t2 - 1);
            if (!System.IO.File.Exists(sWD[idx] + str1)) return;
            if (int.TryParse(str2, out lno)) lp = true;

            System.Diagnostics.Process p1 = new System.Diagnostics.Process();
            p1.StartInfo.WorkingDirectory = sWD[idx];
            p1.StartInfo.FileName = sEditor;
            // Only the code and sakura editor kinds get a line argument, -g path:42 or path -Y=42.
            // Other editors, or a second field that is not a number, just open the file.
            if (lp && (esoft == editorsoft.code))
            {
                p1.StartInfo.Arguments = " -g \"" + sWD[idx] + str1 + ":" + str2 + "\"";
                p1.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            }
            else if (lp && (esoft == editorsoft.sakura))
            {
                p1.StartInfo.Arguments = "\"" + sWD[idx] + str1 + "\" -Y=" + str2;
            }
            else
            {
                p1.StartInfo.Arguments = "\"" + sWD[idx] + str1 + "\"";
            }
            p1.Start();
            p1.Close();
        }

        private void button_cmd_Click(object sender, EventArgs e)
        {
            // cmd.exe has no text extension, so fileopen starts it directly, with the set's
            // working directory.
            fileopen(sWD[idx], "cmd.exe");
        }

        /// <summary>
        /// Runs only after the testbench was opened for editing, until button_iv_Click stops it;
        /// each change of the file's write time re-parses the set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(sWD[idx] + sfile_tb)) return;
            DateTime dt = System.IO.File.GetLastWriteTime(sWD[idx] + sfile_tb);
            if (dt != dt_tb)
            {
                dt_tb = dt;
                upd_label();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The dump size is tracked once the file exists. The exit check below runs on every
            // tick, so a run that never makes the dump file is closed too.
            if ((dsize >= 0) && System.IO.File.Exists(sWD[idx] + sDM[idx]))
            {
                // dsize only grows, so the label changes only when the dump gets bigger.
                System.IO.FileInfo fi = new System.IO.FileInfo(sWD[idx] + sDM[idx]);
                if (fi.Length > dsize)
                {
                    dsize = fi.Length;
                    label_dm_update(dsize);
                }
            }

            // After vvp has exited, the close waits for at least one more 300 ms tick. It only
            // goes ahead once textBox_out's length is the same on two ticks in a row.
            if (timer2last)
            {
                if (textBox_out.Text.Length != lenbak)
                {
                    lenbak = textBox_out.Text.Length;
                    return;
                }

                timer2.Stop();
                progressBar1.Value = 0;
                vp_close();
                return;
            }
            // vp is only read while a run is active: timer2 is started after vp is created and
            // stopped before vp_close releases it.
            if (vp.HasExited)
            {
                timer2last = true;
                lenbak = textBox_out.Text.Length;
                return;
            }

        }
        //====================

        private void button_fana_Click(object sender, EventArgs e)
        {
            // The previous analysis state is cleared before the dialog opens, so a cancel leaves
            // an empty result.
            openFileDialog1.Title = "Port Analyzer";
            openFileDialog1.InitialDirectory = sWD[idx];
            openFileDialog1.Filter = "Verilog|*.v|ALL(*.*)|*.*";
            openFileDialog1.FileName = "";
            openFileDialog1.DefaultExt = "v";
            openFileDialog1.FilterIndex = 1;

            textBox_ana.Clear();
            Strmn = "";
            portn = new List<string>();  //port name
            portb = new List<string>();  //buswidthstr
            portd = new List<int>();     //io mod
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                textBox_ana.AppendText("File read : cansel.\r\n");
                return;
            }

            textBox_ana.AppendText(string.Format("// File '{0}' \r\n", System.IO.Path.GetFileName(openFileDialog1.FileName)));
            ana_file(openFileDialog1.FileName);

            textBox_ana.SelectionStart = 0;
            textBox_ana.ScrollToCaret();
        }

        private void button_cpana_Click(object sender, EventArgs e)
        {
            if (textBox_ana.Text == "") return;
            // Empty text is skipped because Clipboard.SetText rejects an empty string.
            System.Windows.Forms.Clipboard.SetText(textBox_ana.Text);
        }

        /// <summary>
        /// Shows the config file's sample text: the lines between a line that is exactly RTL and a
        /// line that is exactly END, leaving out blank and # lines.
        /// </summary>
        private void button_sample_Click(object sender, EventArgs e)
        {
            string s;
            bool mf = false;

            if (!System.IO.File.Exists(fcfgname)) return;

            textBox_ana.Clear();
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fcfgname))
            {
                while ((s = sr.ReadLine()) != null)
                {
                    if (s.Length == 0) continue;
                    if (s[0] == '#') continue;
                    if (s == "RTL")
                    {
                        mf = true;
                        continue;
                    }
                    if (mf)
                    {
                        if (s == "END")
                        {
                            mf = false;
                            continue;
                        }
                        textBox_ana.AppendText(s + "\r\n");
                    }

                }
            }

            textBox_ana.SelectionStart = 0;
            textBox_ana.ScrollToCaret();
        }

        private void button_ag_Click(object sender, EventArgs e)
        {
            textBox_out.Clear();
            textBox_out.Update();
            // mod_tb runs first, so the rescan that mod_gt ends with sees the repaired testbench.
            mod_tb();
            mod_gt();
        }

        /// <summary>
        /// Turns the module filter into a grep mode. Empty or * searches all modules (mode 0). A
        /// name without * matches only the module with exactly that name (mode 1). A name with *
        /// keeps the longest piece between the stars and matches modules whose name contains it
        /// (mode 2). For al*u the pieces are al and u, al wins, and the box is rewritten to *al*.
        /// Ties go to the later piece, and a filter of stars only, like **, falls back to mode 0.
        /// </summary>
        private void button_grep_Click(object sender, EventArgs e)
        {
            string stxt = textBox_grep.Text;
            if (stxt == "") return;
            int mode = 0;
            string dmod = textBox_grepm.Text.Trim();
            if ((dmod == "") || (dmod == "*"))
            {
                textBox_grepm.Text = "*";
                dmod = "";
            }
            else if (dmod.IndexOf("*") < 0)
            {
                mode = 1;
            }
            else
            {
                //前後の文字列あればincludeで判定する
                //include anywhere, longest one
                string[] sary = dmod.Split('*');
                string str1 = "";
                for (int j=0; j < sary.Count(); j++)
                {
                    if (sary[j].Length >= str1.Length) str1 = sary[j];
                }
                dmod = str1;
                if (dmod == "")
                {
                    textBox_grepm.Text = "*";
                    dmod = "";
                    mode = 0;
                }
                else
                {
                    textBox_grepm.Text = "*" + dmod + "*";
                    mode = 2;

                }
            }
            fgrep(stxt, mode, dmod);
        }

        /// <summary>
        /// Enter in either search box starts the search.
        /// </summary>
        private void textBox_grep_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { button_grep_Click(sender, null); }
        }

        private void textBox_grepm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { button_grep_Click(sender, null); }
        }

        private void button_cls_Click(object sender, EventArgs e)
        {
            textBox_out.Clear();
        }

        private void button_acls_Click(object sender, EventArgs e)
        {
            textBox_ana.Clear();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's own text is started as a process.
            System.Diagnostics.Process.Start(linkLabel1.Text);
        }

        /// <summary>
        /// Asks for confirmation, then kills vvp; timer2_Tick then sees the exit and closes the run
        /// as usual.
        /// </summary>
        private void button_stop_Click(object sender, EventArgs e)
        {
            string str = "Abort the sim?";
            string capt = "Question";
            if (flag_jp)
            {
                str = "中断させますか？";
                capt = "質問";
            }
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;
            DialogResult rs = MessageBox.Show(str, capt, btn, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if ((rs == DialogResult.Yes) || (rs == DialogResult.OK))
            {
                textBox_out.AppendText("Abort signal to Process.\r\n");
                vp.Kill();
            }
        }

        private void button_help_Click(object sender, EventArgs e)
        {
            print_help();
        }

    }
}
