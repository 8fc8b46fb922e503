namespace OpenCvShp_Ap {
    partial class Formbuk_t {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox t_bukk;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private System.Windows.Forms.DateTimePicker dtp_date2;
        private System.Windows.Forms.TextBox t_hattyu;
        private System.Windows.Forms.TextBox t_zyuno;
        private System.Windows.Forms.TextBox t_zyusyo;
        private System.Windows.Forms.TextBox t_kanri;
        private System.Windows.Forms.TextBox t_tanto;
        private System.Windows.Forms.TextBox t_note;
        private System.Windows.Forms.Button b_ins;
        private System.Windows.Forms.Button b_upd;
        private System.Windows.Forms.Button b_del;
        private System.Windows.Forms.Button b_pic;
        private System.Windows.Forms.Button b_scan;
        private System.Windows.Forms.Button b_siryou;
        private System.Windows.Forms.Button b_open;
        private System.Windows.Forms.Button b_home;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.t_bukk = new System.Windows.Forms.TextBox();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.dtp_date2 = new System.Windows.Forms.DateTimePicker();
            this.t_hattyu = new System.Windows.Forms.TextBox();
            this.t_zyuno = new System.Windows.Forms.TextBox();
            this.t_zyusyo = new System.Windows.Forms.TextBox();
            this.t_kanri = new System.Windows.Forms.TextBox();
            this.t_tanto = new System.Windows.Forms.TextBox();
            this.t_note = new System.Windows.Forms.TextBox();
            this.b_ins = new System.Windows.Forms.Button();
            this.b_upd = new System.Windows.Forms.Button();
            this.b_del = new System.Windows.Forms.Button();
            this.b_pic = new System.Windows.Forms.Button();
            this.b_scan = new System.Windows.Forms.Button();
            this.b_siryou = new System.Windows.Forms.Button();
            this.b_open = new System.Windows.Forms.Button();
            this.b_home = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(560, 430);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(590, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Text = "物件";
            // 
            // t_bukk
            // 
            this.t_bukk.Location = new System.Drawing.Point(665, 12);
            this.t_bukk.Name = "t_bukk";
            this.t_bukk.Size = new System.Drawing.Size(300, 19);
            this.t_bukk.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(590, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 18);
            this.label2.Text = "登録日";
            // 
            // dtp_date
            // 
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.dtp_date.Location = new System.Drawing.Point(665, 42);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(200, 19);
            this.dtp_date.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(590, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 18);
            this.label3.Text = "完了日";
            // 
            // dtp_date2
            // 
            this.dtp_date2.Checked = false;
            this.dtp_date2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.dtp_date2.Location = new System.Drawing.Point(665, 72);
            this.dtp_date2.Name = "dtp_date2";
            this.dtp_date2.ShowCheckBox = true;
            this.dtp_date2.Size = new System.Drawing.Size(200, 19);
            this.dtp_date2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(590, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.Text = "発注者";
            // 
            // t_hattyu
            // 
            this.t_hattyu.Location = new System.Drawing.Point(665, 102);
            this.t_hattyu.Name = "t_hattyu";
            this.t_hattyu.Size = new System.Drawing.Size(300, 19);
            this.t_hattyu.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(590, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 18);
            this.label5.Text = "〒";
            // 
            // t_zyuno
            // 
            this.t_zyuno.Location = new System.Drawing.Point(665, 132);
            this.t_zyuno.Name = "t_zyuno";
            this.t_zyuno.Size = new System.Drawing.Size(200, 19);
            this.t_zyuno.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(590, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 18);
            this.label6.Text = "住所";
            // 
            // t_zyusyo
            // 
            this.t_zyusyo.Location = new System.Drawing.Point(665, 162);
            this.t_zyusyo.Name = "t_zyusyo";
            this.t_zyusyo.Size = new System.Drawing.Size(300, 19);
            this.t_zyusyo.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(590, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 18);
            this.label7.Text = "管理会社";
            // 
            // t_kanri
            // 
            this.t_kanri.Location = new System.Drawing.Point(665, 192);
            this.t_kanri.Name = "t_kanri";
            this.t_kanri.Size = new System.Drawing.Size(300, 19);
            this.t_kanri.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(590, 226);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 18);
            this.label8.Text = "立会者";
            // 
            // t_tanto
            // 
            this.t_tanto.Location = new System.Drawing.Point(665, 222);
            this.t_tanto.Name = "t_tanto";
            this.t_tanto.Size = new System.Drawing.Size(300, 19);
            this.t_tanto.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(590, 256);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 18);
            this.label9.Text = "備考";
            // 
            // t_note
            // 
            this.t_note.Location = new System.Drawing.Point(665, 252);
            this.t_note.Name = "t_note";
            this.t_note.Size = new System.Drawing.Size(300, 19);
            this.t_note.TabIndex = 9;
            // 
            // b_ins
            // 
            this.b_ins.Location = new System.Drawing.Point(590, 300);
            this.b_ins.Name = "b_ins";
            this.b_ins.Size = new System.Drawing.Size(100, 30);
            this.b_ins.TabIndex = 10;
            this.b_ins.Text = "登録";
            this.b_ins.Click += new System.EventHandler(this.b_ins_Click);
            // 
            // b_upd
            // 
            this.b_upd.Location = new System.Drawing.Point(695, 300);
            this.b_upd.Name = "b_upd";
            this.b_upd.Size = new System.Drawing.Size(100, 30);
            this.b_upd.TabIndex = 11;
            this.b_upd.Text = "変更";
            this.b_upd.Click += new System.EventHandler(this.b_upd_Click);
            // 
            // b_del
            // 
            this.b_del.Location = new System.Drawing.Point(800, 300);
            this.b_del.Name = "b_del";
            this.b_del.Size = new System.Drawing.Size(100, 30);
            this.b_del.TabIndex = 12;
            this.b_del.Text = "削除";
            this.b_del.Click += new System.EventHandler(this.b_del_Click);
            // 
            // b_pic
            // 
            this.b_pic.Location = new System.Drawing.Point(590, 340);
            this.b_pic.Name = "b_pic";
            this.b_pic.Size = new System.Drawing.Size(100, 30);
            this.b_pic.TabIndex = 13;
            this.b_pic.Text = "写真ファイル";
            this.b_pic.Click += new System.EventHandler(this.b_pic_Click);
            // 
            // b_scan
            // 
            this.b_scan.Location = new System.Drawing.Point(695, 340);
            this.b_scan.Name = "b_scan";
            this.b_scan.Size = new System.Drawing.Size(100, 30);
            this.b_scan.TabIndex = 14;
            this.b_scan.Text = "スキャナー読込";
            this.b_scan.Click += new System.EventHandler(this.b_scan_Click);
            // 
            // b_siryou
            // 
            this.b_siryou.Location = new System.Drawing.Point(800, 340);
            this.b_siryou.Name = "b_siryou";
            this.b_siryou.Size = new System.Drawing.Size(100, 30);
            this.b_siryou.TabIndex = 15;
            this.b_siryou.Text = "関連資料";
            this.b_siryou.Click += new System.EventHandler(this.b_siryou_Click);
            // 
            // b_open
            // 
            this.b_open.Location = new System.Drawing.Point(590, 400);
            this.b_open.Name = "b_open";
            this.b_open.Size = new System.Drawing.Size(205, 50);
            this.b_open.TabIndex = 16;
            this.b_open.Text = "写真台帳";
            this.b_open.Click += new System.EventHandler(this.b_open_Click);
            // 
            // b_home
            // 
            this.b_home.Location = new System.Drawing.Point(800, 400);
            this.b_home.Name = "b_home";
            this.b_home.Size = new System.Drawing.Size(165, 30);
            this.b_home.TabIndex = 17;
            this.b_home.Text = "ホームフォルダ変更";
            this.b_home.Click += new System.EventHandler(this.b_home_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "画像ファイル(*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp|すべてのファイル(*.*)|*.*";
            this.openFileDialog1.Title = "物件の写真を選択してください";
            // 
            // Formbuk_t
            // 
            this.ClientSize = new System.Drawing.Size(980, 454);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_bukk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_date);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_date2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.t_hattyu);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.t_zyuno);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.t_zyusyo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.t_kanri);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.t_tanto);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.t_note);
            this.Controls.Add(this.b_ins);
            this.Controls.Add(this.b_upd);
            this.Controls.Add(this.b_del);
            this.Controls.Add(this.b_pic);
            this.Controls.Add(this.b_scan);
            this.Controls.Add(this.b_siryou);
            this.Controls.Add(this.b_open);
            this.Controls.Add(this.b_home);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "Formbuk_t";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "施工写真台帳　物件一覧";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Formbuk_t_FormClosed);
            this.Load += new System.EventHandler(this.Formbuk_t_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
