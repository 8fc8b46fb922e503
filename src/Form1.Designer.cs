namespace OpenCvShp_Ap {
    partial class Form1 {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button bpicsele;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label l_kasyo;
        private System.Windows.Forms.Label l_basyo;
        private System.Windows.Forms.Label l_jotai;
        private System.Windows.Forms.Label l_date;
        private System.Windows.Forms.TextBox txt_biko;
        private System.Windows.Forms.TextBox txt_teki2;
        private System.Windows.Forms.TextBox txt_jokyo;
        private System.Windows.Forms.TextBox txt_kasyo;
        private System.Windows.Forms.TextBox txt_basyo;
        private System.Windows.Forms.TextBox txt_jotai;
        private System.Windows.Forms.Label l_biko;
        private System.Windows.Forms.Label l_teki2;
        private System.Windows.Forms.Label l_jokyo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button b_del;
        private System.Windows.Forms.Button b_txthen;
        private System.Windows.Forms.TextBox txt_date;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 写真台帳データのエクスポートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button b_up;
        private System.Windows.Forms.Button b_down;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;

        private System.Windows.Forms.CheckBox c_Box1;
        private System.Windows.Forms.CheckBox c_Box2;
        private System.Windows.Forms.Label l_licen;
        private System.Windows.Forms.Button b_mark;
        private System.Windows.Forms.TextBox t_markid;
        private System.Windows.Forms.ToolStripMenuItem 場所マークを全てクリアするToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 写真台帳をEXCELファイルに出力ToolStripMenuItem;
        private System.Windows.Forms.TextBox t_pics;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button b_addpic;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button b_delpic;
        private System.Windows.Forms.Button b_selpic;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button3 = new System.Windows.Forms.Button();
            this.bpicsele = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.t_markid = new System.Windows.Forms.TextBox();
            this.b_mark = new System.Windows.Forms.Button();
            this.txt_date = new System.Windows.Forms.TextBox();
            this.txt_biko = new System.Windows.Forms.TextBox();
            this.txt_teki2 = new System.Windows.Forms.TextBox();
            this.txt_jokyo = new System.Windows.Forms.TextBox();
            this.b_txthen = new System.Windows.Forms.Button();
            this.txt_kasyo = new System.Windows.Forms.TextBox();
            this.txt_basyo = new System.Windows.Forms.TextBox();
            this.txt_jotai = new System.Windows.Forms.TextBox();
            this.l_biko = new System.Windows.Forms.Label();
            this.l_teki2 = new System.Windows.Forms.Label();
            this.l_jokyo = new System.Windows.Forms.Label();
            this.l_kasyo = new System.Windows.Forms.Label();
            this.l_basyo = new System.Windows.Forms.Label();
            this.l_jotai = new System.Windows.Forms.Label();
            this.l_date = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.b_del = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.写真台帳をEXCELファイルに出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.写真台帳データのエクスポートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.場所マークを全てクリアするToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.b_delpic = new System.Windows.Forms.Button();
            this.b_selpic = new System.Windows.Forms.Button();
            this.b_addpic = new System.Windows.Forms.Button();
            this.t_pics = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.b_up = new System.Windows.Forms.Button();
            this.b_down = new System.Windows.Forms.Button();
            this.c_Box1 = new System.Windows.Forms.CheckBox();
            this.c_Box2 = new System.Windows.Forms.CheckBox();
            this.l_licen = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new System.Drawing.Point(859, 633);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(250, 30);
            this.button3.TabIndex = 12;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // bpicsele
            // 
            this.bpicsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bpicsele.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bpicsele.FlatAppearance.BorderSize = 3;
            this.bpicsele.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bpicsele.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bpicsele.Image = ((System.Drawing.Image)(resources.GetObject("bpicsele.Image")));
            this.bpicsele.Location = new System.Drawing.Point(6, 303);
            this.bpicsele.Name = "bpicsele";
            this.bpicsele.Size = new System.Drawing.Size(178, 36);
            this.bpicsele.TabIndex = 9;
            this.bpicsele.UseVisualStyleBackColor = true;
            this.bpicsele.Click += new System.EventHandler(this.bpicsele_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Location = new System.Drawing.Point(686, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(561, 580);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 46);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(674, 255);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "件数";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(700, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "施工写真台帳";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.t_markid);
            this.groupBox1.Controls.Add(this.b_mark);
            this.groupBox1.Controls.Add(this.txt_date);
            this.groupBox1.Controls.Add(this.txt_biko);
            this.groupBox1.Controls.Add(this.txt_teki2);
            this.groupBox1.Controls.Add(this.txt_jokyo);
            this.groupBox1.Controls.Add(this.b_txthen);
            this.groupBox1.Controls.Add(this.txt_kasyo);
            this.groupBox1.Controls.Add(this.txt_basyo);
            this.groupBox1.Controls.Add(this.txt_jotai);
            this.groupBox1.Controls.Add(this.l_biko);
            this.groupBox1.Controls.Add(this.l_teki2);
            this.groupBox1.Controls.Add(this.l_jokyo);
            this.groupBox1.Controls.Add(this.l_kasyo);
            this.groupBox1.Controls.Add(this.l_basyo);
            this.groupBox1.Controls.Add(this.l_jotai);
            this.groupBox1.Controls.Add(this.l_date);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(297, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 308);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "施工情報";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(227, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "場所マーク";
            // 
            // t_markid
            // 
            this.t_markid.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.t_markid.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.t_markid.Location = new System.Drawing.Point(315, 35);
            this.t_markid.MaxLength = 2;
            this.t_markid.Name = "t_markid";
            this.t_markid.Size = new System.Drawing.Size(30, 22);
            this.t_markid.TabIndex = 5;
            this.t_markid.Text = "XY";
            // 
            // b_mark
            // 
            this.b_mark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.b_mark.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.b_mark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_mark.Location = new System.Drawing.Point(225, 35);
            this.b_mark.Name = "b_mark";
            this.b_mark.Size = new System.Drawing.Size(75, 25);
            this.b_mark.TabIndex = 6;
            this.b_mark.Text = "マーク設定";
            this.b_mark.UseVisualStyleBackColor = false;
            this.b_mark.Click += new System.EventHandler(this.b_mark_Click);
            // 
            // txt_date
            // 
            this.txt_date.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_date.Location = new System.Drawing.Point(65, 42);
            this.txt_date.Name = "txt_date";
            this.txt_date.ReadOnly = true;
            this.txt_date.Size = new System.Drawing.Size(131, 22);
            this.txt_date.TabIndex = 0;
            this.txt_date.TabStop = false;
            // 
            // txt_biko
            // 
            this.txt_biko.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_biko.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_biko.Location = new System.Drawing.Point(65, 210);
            this.txt_biko.Multiline = true;
            this.txt_biko.Name = "txt_biko";
            this.txt_biko.Size = new System.Drawing.Size(300, 50);
            this.txt_biko.TabIndex = 4;
            // 
            // txt_teki2
            // 
            this.txt_teki2.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_teki2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_teki2.Location = new System.Drawing.Point(65, 154);
            this.txt_teki2.Multiline = true;
            this.txt_teki2.Name = "txt_teki2";
            this.txt_teki2.Size = new System.Drawing.Size(300, 50);
            this.txt_teki2.TabIndex = 3;
            // 
            // txt_jokyo
            // 
            this.txt_jokyo.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_jokyo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_jokyo.Location = new System.Drawing.Point(65, 126);
            this.txt_jokyo.Name = "txt_jokyo";
            this.txt_jokyo.Size = new System.Drawing.Size(300, 22);
            this.txt_jokyo.TabIndex = 2;
            // 
            // b_txthen
            // 
            this.b_txthen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.b_txthen.FlatAppearance.BorderSize = 3;
            this.b_txthen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_txthen.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.b_txthen.Image = ((System.Drawing.Image)(resources.GetObject("b_txthen.Image")));
            this.b_txthen.Location = new System.Drawing.Point(112, 266);
            this.b_txthen.Name = "b_txthen";
            this.b_txthen.Size = new System.Drawing.Size(158, 36);
            this.b_txthen.TabIndex = 8;
            this.b_txthen.UseVisualStyleBackColor = true;
            this.b_txthen.Click += new System.EventHandler(this.b_txthen_Click);
            // 
            // txt_kasyo
            // 
            this.txt_kasyo.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_kasyo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_kasyo.Location = new System.Drawing.Point(65, 98);
            this.txt_kasyo.Name = "txt_kasyo";
            this.txt_kasyo.Size = new System.Drawing.Size(300, 22);
            this.txt_kasyo.TabIndex = 1;
            // 
            // txt_basyo
            // 
            this.txt_basyo.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_basyo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txt_basyo.Location = new System.Drawing.Point(65, 70);
            this.txt_basyo.Name = "txt_basyo";
            this.txt_basyo.Size = new System.Drawing.Size(300, 22);
            this.txt_basyo.TabIndex = 0;
            // 
            // txt_jotai
            // 
            this.txt_jotai.Font = new System.Drawing.Font("ＭＳ 明朝", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_jotai.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txt_jotai.Location = new System.Drawing.Point(65, 14);
            this.txt_jotai.Name = "txt_jotai";
            this.txt_jotai.ReadOnly = true;
            this.txt_jotai.Size = new System.Drawing.Size(131, 22);
            this.txt_jotai.TabIndex = 0;
            this.txt_jotai.TabStop = false;
            // 
            // l_biko
            // 
            this.l_biko.AutoSize = true;
            this.l_biko.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_biko.Location = new System.Drawing.Point(6, 225);
            this.l_biko.Name = "l_biko";
            this.l_biko.Size = new System.Drawing.Size(33, 13);
            this.l_biko.TabIndex = 10;
            this.l_biko.Text = "備考";
            // 
            // l_teki2
            // 
            this.l_teki2.AutoSize = true;
            this.l_teki2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_teki2.Location = new System.Drawing.Point(6, 173);
            this.l_teki2.Name = "l_teki2";
            this.l_teki2.Size = new System.Drawing.Size(33, 13);
            this.l_teki2.TabIndex = 9;
            this.l_teki2.Text = "摘要";
            // 
            // l_jokyo
            // 
            this.l_jokyo.AutoSize = true;
            this.l_jokyo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_jokyo.Location = new System.Drawing.Point(6, 131);
            this.l_jokyo.Name = "l_jokyo";
            this.l_jokyo.Size = new System.Drawing.Size(33, 13);
            this.l_jokyo.TabIndex = 8;
            this.l_jokyo.Text = "状況";
            // 
            // l_kasyo
            // 
            this.l_kasyo.AutoSize = true;
            this.l_kasyo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_kasyo.Location = new System.Drawing.Point(6, 103);
            this.l_kasyo.Name = "l_kasyo";
            this.l_kasyo.Size = new System.Drawing.Size(33, 13);
            this.l_kasyo.TabIndex = 4;
            this.l_kasyo.Text = "箇所";
            // 
            // l_basyo
            // 
            this.l_basyo.AutoSize = true;
            this.l_basyo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_basyo.Location = new System.Drawing.Point(6, 75);
            this.l_basyo.Name = "l_basyo";
            this.l_basyo.Size = new System.Drawing.Size(33, 13);
            this.l_basyo.TabIndex = 3;
            this.l_basyo.Text = "場所";
            // 
            // l_jotai
            // 
            this.l_jotai.AutoSize = true;
            this.l_jotai.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_jotai.Location = new System.Drawing.Point(6, 19);
            this.l_jotai.Name = "l_jotai";
            this.l_jotai.Size = new System.Drawing.Size(59, 13);
            this.l_jotai.TabIndex = 2;
            this.l_jotai.Text = "施工状態";
            // 
            // l_date
            // 
            this.l_date.AutoSize = true;
            this.l_date.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_date.Location = new System.Drawing.Point(6, 47);
            this.l_date.Name = "l_date";
            this.l_date.Size = new System.Drawing.Size(46, 13);
            this.l_date.TabIndex = 1;
            this.l_date.Text = "撮影日";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(144)))));
            this.pictureBox1.Location = new System.Drawing.Point(6, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(280, 210);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // b_del
            // 
            this.b_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_del.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.b_del.FlatAppearance.BorderSize = 3;
            this.b_del.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_del.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.b_del.Image = ((System.Drawing.Image)(resources.GetObject("b_del.Image")));
            this.b_del.Location = new System.Drawing.Point(213, 303);
            this.b_del.Name = "b_del";
            this.b_del.Size = new System.Drawing.Size(178, 36);
            this.b_del.TabIndex = 0;
            this.b_del.TabStop = false;
            this.b_del.UseVisualStyleBackColor = true;
            this.b_del.Click += new System.EventHandler(this.b_del_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.CreatePrompt = true;
            this.saveFileDialog1.DefaultExt = "bin";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "写真台帳データの書出し";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ツールToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MaximumSize = new System.Drawing.Size(1210, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1210, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.写真台帳をEXCELファイルに出力ToolStripMenuItem,
            this.写真台帳データのエクスポートToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 写真台帳をEXCELファイルに出力ToolStripMenuItem
            // 
            this.写真台帳をEXCELファイルに出力ToolStripMenuItem.Name = "写真台帳をEXCELファイルに出力ToolStripMenuItem";
            this.写真台帳をEXCELファイルに出力ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.写真台帳をEXCELファイルに出力ToolStripMenuItem.Text = "写真台帳をEXCELファイルに出力";
            this.写真台帳をEXCELファイルに出力ToolStripMenuItem.Click += new System.EventHandler(this.写真台帳をEXCELファイルに出力ToolStripMenuItem_Click);
            // 
            // 写真台帳データのエクスポートToolStripMenuItem
            // 
            this.写真台帳データのエクスポートToolStripMenuItem.Name = "写真台帳データのエクスポートToolStripMenuItem";
            this.写真台帳データのエクスポートToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.写真台帳データのエクスポートToolStripMenuItem.Text = "写真台帳データのエクスポート";
            this.写真台帳データのエクスポートToolStripMenuItem.Click += new System.EventHandler(this.写真台帳データのエクスポートToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // ツールToolStripMenuItem
            // 
            this.ツールToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.場所マークを全てクリアするToolStripMenuItem});
            this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
            this.ツールToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.ツールToolStripMenuItem.Text = "ツール";
            // 
            // 場所マークを全てクリアするToolStripMenuItem
            // 
            this.場所マークを全てクリアするToolStripMenuItem.Name = "場所マークを全てクリアするToolStripMenuItem";
            this.場所マークを全てクリアするToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.場所マークを全てクリアするToolStripMenuItem.Text = "場所マークを全てクリアする";
            this.場所マークを全てクリアするToolStripMenuItem.Click += new System.EventHandler(this.場所マークを全てクリアするToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(144)))));
            this.groupBox2.Controls.Add(this.b_delpic);
            this.groupBox2.Controls.Add(this.b_selpic);
            this.groupBox2.Controls.Add(this.b_addpic);
            this.groupBox2.Controls.Add(this.t_pics);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Location = new System.Drawing.Point(6, 341);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(674, 327);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // b_delpic
            // 
            this.b_delpic.BackColor = System.Drawing.Color.White;
            this.b_delpic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_delpic.Image = ((System.Drawing.Image)(resources.GetObject("b_delpic.Image")));
            this.b_delpic.Location = new System.Drawing.Point(121, 257);
            this.b_delpic.Name = "b_delpic";
            this.b_delpic.Size = new System.Drawing.Size(68, 54);
            this.b_delpic.TabIndex = 23;
            this.b_delpic.TabStop = false;
            this.b_delpic.UseVisualStyleBackColor = false;
            this.b_delpic.Click += new System.EventHandler(this.b_delpic_Click);
            // 
            // b_selpic
            // 
            this.b_selpic.BackColor = System.Drawing.Color.White;
            this.b_selpic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_selpic.Image = ((System.Drawing.Image)(resources.GetObject("b_selpic.Image")));
            this.b_selpic.Location = new System.Drawing.Point(20, 257);
            this.b_selpic.Name = "b_selpic";
            this.b_selpic.Size = new System.Drawing.Size(68, 54);
            this.b_selpic.TabIndex = 7;
            this.b_selpic.UseVisualStyleBackColor = false;
            this.b_selpic.Click += new System.EventHandler(this.b_selpic_Click);
            // 
            // b_addpic
            // 
            this.b_addpic.BackColor = System.Drawing.Color.White;
            this.b_addpic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_addpic.Image = ((System.Drawing.Image)(resources.GetObject("b_addpic.Image")));
            this.b_addpic.Location = new System.Drawing.Point(209, 257);
            this.b_addpic.Name = "b_addpic";
            this.b_addpic.Size = new System.Drawing.Size(68, 54);
            this.b_addpic.TabIndex = 8;
            this.b_addpic.Text = "追加";
            this.b_addpic.UseVisualStyleBackColor = false;
            this.b_addpic.Click += new System.EventHandler(this.b_addpic_Click);
            // 
            // t_pics
            // 
            this.t_pics.Location = new System.Drawing.Point(70, 232);
            this.t_pics.Name = "t_pics";
            this.t_pics.ReadOnly = true;
            this.t_pics.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.t_pics.Size = new System.Drawing.Size(22, 19);
            this.t_pics.TabIndex = 0;
            this.t_pics.TabStop = false;
            this.t_pics.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(6, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "登録写真数";
            // 
            // b_up
            // 
            this.b_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_up.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.b_up.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_up.Image = ((System.Drawing.Image)(resources.GetObject("b_up.Image")));
            this.b_up.Location = new System.Drawing.Point(447, 303);
            this.b_up.Name = "b_up";
            this.b_up.Size = new System.Drawing.Size(106, 36);
            this.b_up.TabIndex = 10;
            this.b_up.UseVisualStyleBackColor = true;
            this.b_up.Click += new System.EventHandler(this.b_up_Click);
            // 
            // b_down
            // 
            this.b_down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_down.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.b_down.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b_down.Image = ((System.Drawing.Image)(resources.GetObject("b_down.Image")));
            this.b_down.Location = new System.Drawing.Point(568, 303);
            this.b_down.Name = "b_down";
            this.b_down.Size = new System.Drawing.Size(106, 36);
            this.b_down.TabIndex = 11;
            this.b_down.UseVisualStyleBackColor = true;
            this.b_down.Click += new System.EventHandler(this.b_down_Click);
            // 
            // c_Box1
            // 
            this.c_Box1.AutoSize = true;
            this.c_Box1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.c_Box1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.c_Box1.Location = new System.Drawing.Point(392, 27);
            this.c_Box1.Name = "c_Box1";
            this.c_Box1.Size = new System.Drawing.Size(90, 16);
            this.c_Box1.TabIndex = 28;
            this.c_Box1.TabStop = false;
            this.c_Box1.Text = "施工前　表示";
            this.c_Box1.UseVisualStyleBackColor = false;
            this.c_Box1.CheckedChanged += new System.EventHandler(this.c_Box1_CheckedChanged);
            // 
            // c_Box2
            // 
            this.c_Box2.AutoSize = true;
            this.c_Box2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.c_Box2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.c_Box2.Location = new System.Drawing.Point(513, 27);
            this.c_Box2.Name = "c_Box2";
            this.c_Box2.Size = new System.Drawing.Size(90, 16);
            this.c_Box2.TabIndex = 29;
            this.c_Box2.TabStop = false;
            this.c_Box2.Text = "施工後　表示";
            this.c_Box2.UseVisualStyleBackColor = false;
            this.c_Box2.CheckedChanged += new System.EventHandler(this.c_Box2_CheckedChanged);
            // 
            // l_licen
            // 
            this.l_licen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_licen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.l_licen.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_licen.Location = new System.Drawing.Point(1126, 0);
            this.l_licen.Name = "l_licen";
            this.l_licen.Size = new System.Drawing.Size(128, 24);
            this.l_licen.TabIndex = 30;
            this.l_licen.Text = "L";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1250, 664);
            this.Controls.Add(this.l_licen);
            this.Controls.Add(this.c_Box2);
            this.Controls.Add(this.c_Box1);
            this.Controls.Add(this.b_down);
            this.Controls.Add(this.b_up);
            this.Controls.Add(this.bpicsele);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.b_del);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "施工写真台帳";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
