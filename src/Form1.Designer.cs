namespace icaveri
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBox_out = new System.Windows.Forms.TextBox();
            this.button_wv = new System.Windows.Forms.Button();
            this.button_iv = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button_folder = new System.Windows.Forms.Button();
            this.button_f0 = new System.Windows.Forms.Button();
            this.button_f1 = new System.Windows.Forms.Button();
            this.button_f2 = new System.Windows.Forms.Button();
            this.button_ft = new System.Windows.Forms.Button();
            this.button_cfg = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_help = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_cls = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label_dm = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_grepm = new System.Windows.Forms.TextBox();
            this.button_grep = new System.Windows.Forms.Button();
            this.textBox_grep = new System.Windows.Forms.TextBox();
            this.button_crd = new System.Windows.Forms.Button();
            this.combo_f = new System.Windows.Forms.ComboBox();
            this.button_ag = new System.Windows.Forms.Button();
            this.button_fb = new System.Windows.Forms.Button();
            this.button_fa = new System.Windows.Forms.Button();
            this.button_f9 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_acls = new System.Windows.Forms.Button();
            this.button_sample = new System.Windows.Forms.Button();
            this.button_cpana = new System.Windows.Forms.Button();
            this.textBox_ana = new System.Windows.Forms.TextBox();
            this.button_fana = new System.Windows.Forms.Button();
            this.button_f8 = new System.Windows.Forms.Button();
            this.button_f7 = new System.Windows.Forms.Button();
            this.button_f6 = new System.Windows.Forms.Button();
            this.button_cmd = new System.Windows.Forms.Button();
            this.button_fg = new System.Windows.Forms.Button();
            this.button_f5 = new System.Windows.Forms.Button();
            this.button_f4 = new System.Windows.Forms.Button();
            this.button_f3 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_out
            // 
            this.textBox_out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_out.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_out.Location = new System.Drawing.Point(0, 268);
            this.textBox_out.Multiline = true;
            this.textBox_out.Name = "textBox_out";
            this.textBox_out.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_out.Size = new System.Drawing.Size(784, 443);
            this.textBox_out.TabIndex = 11;
            this.textBox_out.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_out_MouseDoubleClick);
            // 
            // button_wv
            // 
            this.button_wv.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_wv.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_wv.Image = global::icaveri.Properties.Resources.gtkwave0;
            this.button_wv.Location = new System.Drawing.Point(79, 113);
            this.button_wv.Margin = new System.Windows.Forms.Padding(0);
            this.button_wv.Name = "button_wv";
            this.button_wv.Size = new System.Drawing.Size(53, 53);
            this.button_wv.TabIndex = 2;
            this.button_wv.Text = "GTK  Wave";
            this.button_wv.UseVisualStyleBackColor = true;
            this.button_wv.Click += new System.EventHandler(this.button_wv_Click);
            // 
            // button_iv
            // 
            this.button_iv.Font = new System.Drawing.Font("Meiryo UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_iv.ForeColor = System.Drawing.Color.Gold;
            this.button_iv.Image = global::icaveri.Properties.Resources.icarus1;
            this.button_iv.Location = new System.Drawing.Point(0, 113);
            this.button_iv.Margin = new System.Windows.Forms.Padding(0);
            this.button_iv.Name = "button_iv";
            this.button_iv.Size = new System.Drawing.Size(53, 53);
            this.button_iv.TabIndex = 1;
            this.button_iv.Text = "iverilog";
            this.button_iv.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_iv.UseVisualStyleBackColor = true;
            this.button_iv.Click += new System.EventHandler(this.button_iv_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox1.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(0, 26);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(701, 62);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Information";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 8F);
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "Test-set :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(69, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(271, 23);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button_folder
            // 
            this.button_folder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_folder.Image = global::icaveri.Properties.Resources.folder;
            this.button_folder.Location = new System.Drawing.Point(218, 113);
            this.button_folder.Margin = new System.Windows.Forms.Padding(0);
            this.button_folder.Name = "button_folder";
            this.button_folder.Size = new System.Drawing.Size(53, 53);
            this.button_folder.TabIndex = 4;
            this.button_folder.Text = "Open WD";
            this.button_folder.UseVisualStyleBackColor = true;
            this.button_folder.Click += new System.EventHandler(this.button_folder_Click);
            // 
            // button_f0
            // 
            this.button_f0.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f0.Location = new System.Drawing.Point(0, 168);
            this.button_f0.Margin = new System.Windows.Forms.Padding(0);
            this.button_f0.Name = "button_f0";
            this.button_f0.Size = new System.Drawing.Size(108, 19);
            this.button_f0.TabIndex = 5;
            this.button_f0.Text = "file.v";
            this.button_f0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f0.UseVisualStyleBackColor = true;
            this.button_f0.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f1
            // 
            this.button_f1.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f1.Location = new System.Drawing.Point(0, 187);
            this.button_f1.Margin = new System.Windows.Forms.Padding(0);
            this.button_f1.Name = "button_f1";
            this.button_f1.Size = new System.Drawing.Size(108, 19);
            this.button_f1.TabIndex = 6;
            this.button_f1.Text = "file.v";
            this.button_f1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f1.UseVisualStyleBackColor = true;
            this.button_f1.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f2
            // 
            this.button_f2.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f2.Location = new System.Drawing.Point(0, 206);
            this.button_f2.Margin = new System.Windows.Forms.Padding(0);
            this.button_f2.Name = "button_f2";
            this.button_f2.Size = new System.Drawing.Size(108, 19);
            this.button_f2.TabIndex = 7;
            this.button_f2.Text = "file.v";
            this.button_f2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f2.UseVisualStyleBackColor = true;
            this.button_f2.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_ft
            // 
            this.button_ft.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ft.ForeColor = System.Drawing.Color.Maroon;
            this.button_ft.Location = new System.Drawing.Point(0, 244);
            this.button_ft.Name = "button_ft";
            this.button_ft.Size = new System.Drawing.Size(150, 23);
            this.button_ft.TabIndex = 8;
            this.button_ft.Text = "file.v";
            this.button_ft.UseVisualStyleBackColor = true;
            this.button_ft.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_cfg
            // 
            this.button_cfg.Font = new System.Drawing.Font("Consolas", 8.5F, System.Drawing.FontStyle.Bold);
            this.button_cfg.Location = new System.Drawing.Point(346, 1);
            this.button_cfg.Name = "button_cfg";
            this.button_cfg.Size = new System.Drawing.Size(66, 25);
            this.button_cfg.TabIndex = 9;
            this.button_cfg.Text = "cfg編集";
            this.button_cfg.UseVisualStyleBackColor = true;
            this.button_cfg.Click += new System.EventHandler(this.button_cfg_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_help);
            this.panel1.Controls.Add(this.button_stop);
            this.panel1.Controls.Add(this.button_cls);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.label_dm);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.button_crd);
            this.panel1.Controls.Add(this.combo_f);
            this.panel1.Controls.Add(this.button_ag);
            this.panel1.Controls.Add(this.button_fb);
            this.panel1.Controls.Add(this.button_fa);
            this.panel1.Controls.Add(this.button_f9);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.button_f8);
            this.panel1.Controls.Add(this.button_f7);
            this.panel1.Controls.Add(this.button_f6);
            this.panel1.Controls.Add(this.button_cmd);
            this.panel1.Controls.Add(this.button_fg);
            this.panel1.Controls.Add(this.button_f5);
            this.panel1.Controls.Add(this.button_f4);
            this.panel1.Controls.Add(this.button_f3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_cfg);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.button_ft);
            this.panel1.Controls.Add(this.button_iv);
            this.panel1.Controls.Add(this.button_f2);
            this.panel1.Controls.Add(this.button_wv);
            this.panel1.Controls.Add(this.button_f1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.button_f0);
            this.panel1.Controls.Add(this.button_folder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 268);
            this.panel1.TabIndex = 10;
            // 
            // button_help
            // 
            this.button_help.BackColor = System.Drawing.SystemColors.Control;
            this.button_help.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_help.Location = new System.Drawing.Point(481, 1);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(51, 25);
            this.button_help.TabIndex = 30;
            this.button_help.Text = "HELP";
            this.button_help.UseVisualStyleBackColor = false;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // button_stop
            // 
            this.button_stop.BackColor = System.Drawing.Color.Transparent;
            this.button_stop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_stop.BackgroundImage")));
            this.button_stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_stop.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_stop.ForeColor = System.Drawing.SystemColors.Control;
            this.button_stop.Location = new System.Drawing.Point(53, 141);
            this.button_stop.Margin = new System.Windows.Forms.Padding(0);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(23, 23);
            this.button_stop.TabIndex = 29;
            this.button_stop.UseVisualStyleBackColor = false;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // button_cls
            // 
            this.button_cls.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_cls.Location = new System.Drawing.Point(659, 241);
            this.button_cls.Name = "button_cls";
            this.button_cls.Size = new System.Drawing.Size(39, 23);
            this.button_cls.TabIndex = 2;
            this.button_cls.Text = "cls";
            this.button_cls.UseVisualStyleBackColor = true;
            this.button_cls.Click += new System.EventHandler(this.button_cls_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(538, 7);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(163, 13);
            this.linkLabel1.TabIndex = 28;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://iverilog.wikia.com/";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label_dm
            // 
            this.label_dm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_dm.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_dm.Location = new System.Drawing.Point(0, 90);
            this.label_dm.Name = "label_dm";
            this.label_dm.Size = new System.Drawing.Size(324, 23);
            this.label_dm.TabIndex = 27;
            this.label_dm.Text = "Dump:";
            this.label_dm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(53, 115);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(23, 23);
            this.progressBar1.TabIndex = 26;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_grepm);
            this.groupBox2.Controls.Add(this.button_grep);
            this.groupBox2.Controls.Add(this.textBox_grep);
            this.groupBox2.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(330, 228);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(323, 40);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File grep";
            // 
            // textBox_grepm
            // 
            this.textBox_grepm.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_grepm.Location = new System.Drawing.Point(248, 13);
            this.textBox_grepm.Name = "textBox_grepm";
            this.textBox_grepm.Size = new System.Drawing.Size(69, 23);
            this.textBox_grepm.TabIndex = 3;
            this.textBox_grepm.Text = "*";
            this.textBox_grepm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_grepm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_grepm_KeyDown);
            // 
            // button_grep
            // 
            this.button_grep.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_grep.Location = new System.Drawing.Point(187, 13);
            this.button_grep.Name = "button_grep";
            this.button_grep.Size = new System.Drawing.Size(55, 23);
            this.button_grep.TabIndex = 1;
            this.button_grep.Text = "search";
            this.button_grep.UseVisualStyleBackColor = true;
            this.button_grep.Click += new System.EventHandler(this.button_grep_Click);
            // 
            // textBox_grep
            // 
            this.textBox_grep.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_grep.Location = new System.Drawing.Point(8, 13);
            this.textBox_grep.Name = "textBox_grep";
            this.textBox_grep.Size = new System.Drawing.Size(173, 23);
            this.textBox_grep.TabIndex = 0;
            this.textBox_grep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_grep_KeyDown);
            // 
            // button_crd
            // 
            this.button_crd.Font = new System.Drawing.Font("Consolas", 8F);
            this.button_crd.Location = new System.Drawing.Point(282, 244);
            this.button_crd.Margin = new System.Windows.Forms.Padding(0);
            this.button_crd.Name = "button_crd";
            this.button_crd.Size = new System.Drawing.Size(42, 23);
            this.button_crd.TabIndex = 24;
            this.button_crd.Text = "Open";
            this.button_crd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_crd.UseVisualStyleBackColor = true;
            this.button_crd.Click += new System.EventHandler(this.button_crd_Click);
            // 
            // combo_f
            // 
            this.combo_f.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_f.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combo_f.FormattingEnabled = true;
            this.combo_f.Location = new System.Drawing.Point(158, 245);
            this.combo_f.Name = "combo_f";
            this.combo_f.Size = new System.Drawing.Size(121, 21);
            this.combo_f.TabIndex = 23;
            this.combo_f.SelectedIndexChanged += new System.EventHandler(this.combo_f_SelectedIndexChanged);
            // 
            // button_ag
            // 
            this.button_ag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.button_ag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ag.Font = new System.Drawing.Font("Consolas", 8.5F, System.Drawing.FontStyle.Bold);
            this.button_ag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_ag.Location = new System.Drawing.Point(135, 140);
            this.button_ag.Name = "button_ag";
            this.button_ag.Size = new System.Drawing.Size(80, 24);
            this.button_ag.TabIndex = 22;
            this.button_ag.Text = "自動修正";
            this.button_ag.UseVisualStyleBackColor = false;
            this.button_ag.Click += new System.EventHandler(this.button_ag_Click);
            // 
            // button_fb
            // 
            this.button_fb.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_fb.Location = new System.Drawing.Point(216, 225);
            this.button_fb.Margin = new System.Windows.Forms.Padding(0);
            this.button_fb.Name = "button_fb";
            this.button_fb.Size = new System.Drawing.Size(108, 19);
            this.button_fb.TabIndex = 21;
            this.button_fb.Text = "file.v";
            this.button_fb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_fb.UseVisualStyleBackColor = true;
            this.button_fb.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_fa
            // 
            this.button_fa.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_fa.Location = new System.Drawing.Point(216, 206);
            this.button_fa.Margin = new System.Windows.Forms.Padding(0);
            this.button_fa.Name = "button_fa";
            this.button_fa.Size = new System.Drawing.Size(108, 19);
            this.button_fa.TabIndex = 20;
            this.button_fa.Text = "file.v";
            this.button_fa.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_fa.UseVisualStyleBackColor = true;
            this.button_fa.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f9
            // 
            this.button_f9.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f9.Location = new System.Drawing.Point(216, 187);
            this.button_f9.Margin = new System.Windows.Forms.Padding(0);
            this.button_f9.Name = "button_f9";
            this.button_f9.Size = new System.Drawing.Size(108, 19);
            this.button_f9.TabIndex = 19;
            this.button_f9.Text = "file.v";
            this.button_f9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f9.UseVisualStyleBackColor = true;
            this.button_f9.Click += new System.EventHandler(this.button_file_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_acls);
            this.groupBox1.Controls.Add(this.button_sample);
            this.groupBox1.Controls.Add(this.button_cpana);
            this.groupBox1.Controls.Add(this.textBox_ana);
            this.groupBox1.Controls.Add(this.button_fana);
            this.groupBox1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(330, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 131);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Port Analyser";
            // 
            // button_acls
            // 
            this.button_acls.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_acls.Location = new System.Drawing.Point(311, 109);
            this.button_acls.Name = "button_acls";
            this.button_acls.Size = new System.Drawing.Size(51, 18);
            this.button_acls.TabIndex = 4;
            this.button_acls.Text = "cls";
            this.button_acls.UseVisualStyleBackColor = true;
            this.button_acls.Click += new System.EventHandler(this.button_acls_Click);
            // 
            // button_sample
            // 
            this.button_sample.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_sample.Location = new System.Drawing.Point(311, 83);
            this.button_sample.Name = "button_sample";
            this.button_sample.Size = new System.Drawing.Size(51, 20);
            this.button_sample.TabIndex = 3;
            this.button_sample.Text = "Sample";
            this.button_sample.UseVisualStyleBackColor = true;
            this.button_sample.Click += new System.EventHandler(this.button_sample_Click);
            // 
            // button_cpana
            // 
            this.button_cpana.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_cpana.Location = new System.Drawing.Point(311, 37);
            this.button_cpana.Name = "button_cpana";
            this.button_cpana.Size = new System.Drawing.Size(51, 40);
            this.button_cpana.TabIndex = 2;
            this.button_cpana.Text = "Clip Copy";
            this.button_cpana.UseVisualStyleBackColor = true;
            this.button_cpana.Click += new System.EventHandler(this.button_cpana_Click);
            // 
            // textBox_ana
            // 
            this.textBox_ana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_ana.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ana.Location = new System.Drawing.Point(8, 13);
            this.textBox_ana.Multiline = true;
            this.textBox_ana.Name = "textBox_ana";
            this.textBox_ana.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ana.Size = new System.Drawing.Size(297, 114);
            this.textBox_ana.TabIndex = 1;
            // 
            // button_fana
            // 
            this.button_fana.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_fana.Location = new System.Drawing.Point(311, 12);
            this.button_fana.Name = "button_fana";
            this.button_fana.Size = new System.Drawing.Size(51, 21);
            this.button_fana.TabIndex = 0;
            this.button_fana.Text = "File";
            this.button_fana.UseVisualStyleBackColor = true;
            this.button_fana.Click += new System.EventHandler(this.button_fana_Click);
            // 
            // button_f8
            // 
            this.button_f8.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f8.Location = new System.Drawing.Point(216, 168);
            this.button_f8.Margin = new System.Windows.Forms.Padding(0);
            this.button_f8.Name = "button_f8";
            this.button_f8.Size = new System.Drawing.Size(108, 19);
            this.button_f8.TabIndex = 17;
            this.button_f8.Text = "file.v";
            this.button_f8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f8.UseVisualStyleBackColor = true;
            this.button_f8.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f7
            // 
            this.button_f7.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f7.Location = new System.Drawing.Point(108, 225);
            this.button_f7.Margin = new System.Windows.Forms.Padding(0);
            this.button_f7.Name = "button_f7";
            this.button_f7.Size = new System.Drawing.Size(108, 19);
            this.button_f7.TabIndex = 16;
            this.button_f7.Text = "file.v";
            this.button_f7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f7.UseVisualStyleBackColor = true;
            this.button_f7.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f6
            // 
            this.button_f6.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f6.Location = new System.Drawing.Point(108, 206);
            this.button_f6.Margin = new System.Windows.Forms.Padding(0);
            this.button_f6.Name = "button_f6";
            this.button_f6.Size = new System.Drawing.Size(108, 19);
            this.button_f6.TabIndex = 15;
            this.button_f6.Text = "file.v";
            this.button_f6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f6.UseVisualStyleBackColor = true;
            this.button_f6.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_cmd
            // 
            this.button_cmd.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_cmd.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_cmd.Image = global::icaveri.Properties.Resources.cmd;
            this.button_cmd.Location = new System.Drawing.Point(271, 113);
            this.button_cmd.Margin = new System.Windows.Forms.Padding(0);
            this.button_cmd.Name = "button_cmd";
            this.button_cmd.Size = new System.Drawing.Size(53, 53);
            this.button_cmd.TabIndex = 14;
            this.button_cmd.Text = "cmd";
            this.button_cmd.UseVisualStyleBackColor = true;
            this.button_cmd.Click += new System.EventHandler(this.button_cmd_Click);
            // 
            // button_fg
            // 
            this.button_fg.Font = new System.Drawing.Font("Consolas", 8.5F, System.Drawing.FontStyle.Bold);
            this.button_fg.Location = new System.Drawing.Point(135, 113);
            this.button_fg.Margin = new System.Windows.Forms.Padding(0);
            this.button_fg.Name = "button_fg";
            this.button_fg.Size = new System.Drawing.Size(80, 26);
            this.button_fg.TabIndex = 13;
            this.button_fg.Text = "gtkw編集";
            this.button_fg.UseVisualStyleBackColor = true;
            this.button_fg.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f5
            // 
            this.button_f5.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f5.Location = new System.Drawing.Point(108, 187);
            this.button_f5.Margin = new System.Windows.Forms.Padding(0);
            this.button_f5.Name = "button_f5";
            this.button_f5.Size = new System.Drawing.Size(108, 19);
            this.button_f5.TabIndex = 12;
            this.button_f5.Text = "file.v";
            this.button_f5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f5.UseVisualStyleBackColor = true;
            this.button_f5.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f4
            // 
            this.button_f4.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f4.Location = new System.Drawing.Point(108, 168);
            this.button_f4.Margin = new System.Windows.Forms.Padding(0);
            this.button_f4.Name = "button_f4";
            this.button_f4.Size = new System.Drawing.Size(108, 19);
            this.button_f4.TabIndex = 11;
            this.button_f4.Text = "file.v";
            this.button_f4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f4.UseVisualStyleBackColor = true;
            this.button_f4.Click += new System.EventHandler(this.button_file_Click);
            // 
            // button_f3
            // 
            this.button_f3.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Bold);
            this.button_f3.Location = new System.Drawing.Point(0, 225);
            this.button_f3.Margin = new System.Windows.Forms.Padding(0);
            this.button_f3.Name = "button_f3";
            this.button_f3.Size = new System.Drawing.Size(108, 19);
            this.button_f3.TabIndex = 10;
            this.button_f3.Text = "file.v";
            this.button_f3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_f3.UseVisualStyleBackColor = true;
            this.button_f3.Click += new System.EventHandler(this.button_file_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 711);
            this.Controls.Add(this.textBox_out);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(2000, 2000);
            this.MinimumSize = new System.Drawing.Size(720, 480);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_iv;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_wv;
        private System.Windows.Forms.TextBox textBox_out;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button_folder;
        private System.Windows.Forms.Button button_f0;
        private System.Windows.Forms.Button button_f1;
        private System.Windows.Forms.Button button_f2;
        private System.Windows.Forms.Button button_ft;
        private System.Windows.Forms.Button button_cfg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_f5;
        private System.Windows.Forms.Button button_f4;
        private System.Windows.Forms.Button button_f3;
        private System.Windows.Forms.Button button_fg;
        private System.Windows.Forms.Button button_cmd;
        private System.Windows.Forms.Button button_f8;
        private System.Windows.Forms.Button button_f7;
        private System.Windows.Forms.Button button_f6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_ana;
        private System.Windows.Forms.Button button_fana;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button button_fb;
        private System.Windows.Forms.Button button_fa;
        private System.Windows.Forms.Button button_f9;
        private System.Windows.Forms.Button button_cpana;
        private System.Windows.Forms.Button button_ag;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox combo_f;
        private System.Windows.Forms.Button button_crd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_grep;
        private System.Windows.Forms.TextBox textBox_grep;
        private System.Windows.Forms.Button button_cls;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_dm;
        private System.Windows.Forms.TextBox textBox_grepm;
        private System.Windows.Forms.Button button_sample;
        private System.Windows.Forms.Button button_acls;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Button button_help;
    }
}
