/*
 * A modal dialog that shows a photo file and collects its property, shooting date, before/after
 * state, place, spot and condition. The constructor fixes the state and fills the lists from G_sys
 * tables. Load shows the image, or closes at once with Cancel if the file is missing. Choosing a
 * place reloads the spot list. F_txtent_FormClosing checks the fields and writes the results to
 * the G_sys.pic_* fields. f_cls marks closes that skip those checks.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OpenCvShp_Ap
	{
	public partial class F_txtent :Form
		{
		/// <summary>
		/// Set to 1 before closes that must bypass the prompts and writes in F_txtent_FormClosing.
		/// </summary>
		int f_cls = 0;
		/// <summary>
		/// Designer width of pictureBox1; F_txtent_Load uses it as the upper bound when it resizes.
		/// </summary>
		int pbox1_svwidth;
		string picfl  = "";
		/// <summary>
		/// Date-time string that date_chg builds and F_txtent_FormClosing stores in
		/// G_sys.pic_date2.
		/// </summary>
		string date2 = "";

		private IContainer components = null;
		private PictureBox pictureBox1;
		private TextBox textB;
		private TextBox textD;
		private Label label1;
		private Label label2;
		private Button b_ok;
		private Button b_can;
		private DateTimePicker dateTimePicker1;
		private Label label3;
		private GroupBox groupBox1;
		private RadioButton r_Btn2;
		private RadioButton r_Btn1;
		private ComboBox comboBasyo;
		private Label label4;
		private Label label5;
		private ComboBox comboKasyo;
		private Label label6;
		private ComboBox comboJokyo;

		/// <summary>
		/// jotai 1 forces before and 2 forces after, both with the state group locked. Any other
		/// value leaves the group editable with the designer default of after. date_chg runs here
		/// so date2 has a value even if the picker never changes.
		/// </summary>
		public F_txtent(string pfl,int jotai)
			{
			InitializeComponent();

			pbox1_svwidth = pictureBox1.Width;

			picfl  = pfl;

			if( jotai == 1 ){
				r_Btn1.Checked  = true;
				r_Btn2.Checked = false;
				groupBox1.Enabled = false;
				}
			else if( jotai == 2 ){
				r_Btn2.Checked = true;
				r_Btn1.Checked = false;
				groupBox1.Enabled = false;
				}
			else{
				groupBox1.Enabled = true;
				}

			textB.Text = G_sys.c1_bukk;
			textD.Text = G_sys.c1_date;
			date_chg();
			for( int cnt=0; cnt<G_sys.basyo_tbl.Length; cnt++ ){
				comboBasyo.Items.Add(G_sys.basyo_tbl[cnt]);
				}
			for( int cnt=0; cnt<G_sys.jokyo_tbl.Length; cnt++ ){
				comboJokyo.Items.Add(G_sys.jokyo_tbl[cnt]);
				}
			}

		private void b_can_Click(object sender, EventArgs e)
			{
			DialogResult = DialogResult.Cancel;
			f_cls = 1;
			this.Close();
			}

		/// <summary>
		/// Closing here still passes through F_txtent_FormClosing with f_cls at 0, which repeats
		/// the checks and performs the writes. Yes marks that the user accepted the values.
		/// </summary>
		private void b_ok_Click(object sender, System.EventArgs e)
			{
			if( String.IsNullOrEmpty(comboBasyo.Text) || 
				String.IsNullOrEmpty(comboKasyo.Text) || 
				String.IsNullOrEmpty(comboJokyo.Text) ){
				MessageBox.Show("施工情報が設定されていません！", "施工情報",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}
			DialogResult = DialogResult.Yes;
			this.Close();
			}

		/// <summary>
		/// The image height stays fixed, and the width is the height times the ratio from
		/// G_scan.pic_hw_rate2, capped at the saved width. For example, a height of 400 and a ratio
		/// of 0.75 give 300; a ratio of 1.5 gives 600, which is capped to 533.
		/// </summary>
		private void F_txtent_Load(object sender, EventArgs e)
			{
			if( picfl != "" ){
				if( File.Exists(picfl) ){
					//読み込みます
					Bitmap bt = new Bitmap(picfl);
					float rate = G_scan.pic_hw_rate2(bt);
					int	width_f_sv = (int)((float)pictureBox1.Height * rate);
					if( width_f_sv < pbox1_svwidth ){
						pictureBox1.Width = width_f_sv;
						}
					else{
						pictureBox1.Width = pbox1_svwidth;
						}
					pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
					pictureBox1.Image = bt;

					MessageBox.Show("施工情報データがありませんので施工情報を入力して下さい",
							"施工写真", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				else{
					DialogResult = DialogResult.Cancel;
					f_cls = 1;
					this.Close();
					}
				}
			else{
				DialogResult = DialogResult.Cancel;
				f_cls = 1;
				this.Close();
				}
			}

		/// <summary>
		/// textB and textD are read-only, so they are empty only when the G_sys values were empty.
		/// The G_sys.pic_* fields are written on any close that passes both checks, whatever
		/// started it; callers tell acceptance apart by DialogResult.
		/// </summary>
		private void F_txtent_FormClosing(object sender, FormClosingEventArgs e)
			{
			if( f_cls != 0 ){
				return;
				}
			if( textB.Text == "" || textD.Text == "" ){
				DialogResult dr = MessageBox.Show("物件、撮影日時が入力されていませんが　終了してよろしいですか？",
					"施工写真", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if( DialogResult.Yes == dr ){
					//終了
					DialogResult = DialogResult.Cancel;
					return;
					}
				else{
					e.Cancel = true;
					return;
					}
				}
			if( String.IsNullOrEmpty(comboBasyo.Text) || 
				String.IsNullOrEmpty(comboKasyo.Text) || 
				String.IsNullOrEmpty(comboJokyo.Text) ){
				MessageBox.Show("施工情報が設定されていません！", "施工情報",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Answering No cancels the close and keeps the dialog open for input.
				DialogResult dr = MessageBox.Show("施工情報が設定されていませんが入力されていませんが　終了してよろしいですか？",
					"施工写真", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if( DialogResult.Yes == dr ){
					//終了
					DialogResult = DialogResult.Cancel;
					return;
					}
				else{
					e.Cancel = true;
					return;
					}
				}
			G_sys.pic_bukk = textB.Text;
			G_sys.pic_date2 = date2;
			// Only r_Btn2 is tested, so any state other than after is stored as before.
			if( r_Btn2.Checked ){
				G_sys.pic_jotai = "施工_後";
				}
			else{
				G_sys.pic_jotai = "施工_前";
				}

			G_sys.pic_basyo = comboBasyo.Text;
			G_sys.pic_kasyo = comboKasyo.Text;
			G_sys.pic_jokyo = comboJokyo.Text;
			}

		private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
			{
			date_chg();
			}

		// 日付を変更する
		void date_chg()
			{
			DateTime c = DateTime.Now;

			string now_date1 = c.Year.ToString("D4") + c.Month.ToString("D2") + c.Day.ToString("D2");


			string dtp_txt = dateTimePicker1.Value.ToString();
			string datTry1;
			try{

				dtp_txt = dtp_txt.Replace("/","");
				dtp_txt = dtp_txt.Replace(":","");
				dtp_txt = dtp_txt.Replace(" ","_");

				int	now_date = Convert.ToInt32(now_date1);
				// The first eight characters must be digits in yyyyMMdd order. This holds when the
				// picker value prints in the yyyy/MM/dd form; any other form makes the conversion
				// throw and sends control to the catch.
				datTry1 = dtp_txt.Substring(0, 8);
				int	in_date = Convert.ToInt32(datTry1);

				// 日付が未来日になる場合は初期値はシステム日付
				if( in_date > now_date ){
					dateTimePicker1.Text = c.Year.ToString("D4") + "年" + c.Month.ToString("D2") + "月" + c.Day.ToString("D2") + "日";
					this.date2 = now_date1 + "_" + c.Hour.ToString("D2") + c.Minute.ToString("D2") + c.Second.ToString("D2");	// G_sys.pic_date2
					}
				else{
					this.date2 = datTry1 + "_" + c.Hour.ToString("D2") + c.Minute.ToString("D2") + c.Second.ToString("D2");	// G_sys.pic_date2
					}
				}
			catch( Exception e1 ){
				string	tryStr1 = e1.Message;
				this.date2 = now_date1 + "_" + c.Hour.ToString("D2") + c.Minute.ToString("D2") + c.Second.ToString("D2");
				}
			}

		private void comboBasyo_SelectedIndexChanged(object sender, EventArgs e)
			{
			int bsno;
			int cnt;

			// Indexes 0 to 8 each pick their own table. Every other index, including -1 when
			// nothing is selected, falls to basyo1s9_10_tbl.
			bsno = comboBasyo.SelectedIndex;
			comboKasyo.SelectedIndex = -1;
			// DataSource is cleared first because ComboBox.Items.Clear throws while a data source
			// is bound.
			comboKasyo.DataSource = null;
			comboKasyo.Items.Clear();

			if( bsno == 0 ){
				for( cnt=0; cnt<G_sys.basyo1s0_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s0_tbl[cnt]);
					}
				}
			else if( bsno == 1 ){
				for( cnt=0; cnt<G_sys.basyo1s1_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s1_tbl[cnt]);
					}
				}
			else if( bsno == 2 ){
				for( cnt=0; cnt<G_sys.basyo1s2_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s2_tbl[cnt]);
					}
				}
			else if( bsno == 3 ){
				for( cnt=0; cnt<G_sys.basyo1s3_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s3_tbl[cnt]);
					}
				}
			else if( bsno == 4 ){
				for( cnt=0; cnt<G_sys.basyo1s4_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s4_tbl[cnt]);
					}
				}
			else if( bsno == 5 ){
				for( cnt=0; cnt<G_sys.basyo1s5_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s5_tbl[cnt]);
					}
				}
			else if( bsno == 6 ){
				for( cnt=0; cnt<G_sys.basyo1s6_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s6_tbl[cnt]);
					}
				}
			else if( bsno == 7 ){
				for( cnt=0; cnt<G_sys.basyo1s7_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s7_tbl[cnt]);
					}
				}
			else if( bsno == 8 ){
				for( cnt=0; cnt<G_sys.basyo1s8_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s8_tbl[cnt]);
					}
				}
			else{
				for( cnt=0; cnt<G_sys.basyo1s9_10_tbl.Length; cnt++ ){
					comboKasyo.Items.Add(G_sys.basyo1s9_10_tbl[cnt]);
					}
				}
			}

		/// <summary>
		/// Clearing the condition forces it to be chosen again after each spot change.
		/// </summary>
		private void comboKasyo_SelectedIndexChanged(object sender, EventArgs e)
			{
			comboJokyo.SelectedIndex = -1;
			}

		protected override void Dispose(bool disposing)
			{
			if( disposing && (components != null) ){
				components.Dispose();
				}
			// 読み込んだ写真を開放する（ファイルを掴んだままにしない）
			if( disposing && pictureBox1.Image != null ){
				pictureBox1.Image.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(F_txtent));
			this.pictureBox1 = new PictureBox();
			this.textB = new TextBox();
			this.textD = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.b_ok = new Button();
			this.b_can = new Button();
			this.dateTimePicker1 = new DateTimePicker();
			this.label3 = new Label();
			this.groupBox1 = new GroupBox();
			this.r_Btn2 = new RadioButton();
			this.r_Btn1 = new RadioButton();
			this.comboBasyo = new ComboBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.comboKasyo = new ComboBox();
			this.label6 = new Label();
			this.comboJokyo = new ComboBox();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = Color.White;
			this.pictureBox1.Location = new Point(4, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(533, 400);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			// textB
			//
			this.textB.Font = new Font("ＭＳ 明朝", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.textB.ImeMode = ImeMode.On;
			this.textB.Location = new Point(50, 406);
			this.textB.Name = "textB";
			this.textB.ReadOnly = true;
			this.textB.Size = new Size(275, 22);
			this.textB.TabIndex = 1;
			this.textB.TabStop = false;
			//
			// textD
			//
			this.textD.Font = new Font("ＭＳ 明朝", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.textD.ImeMode = ImeMode.Off;
			this.textD.Location = new Point(389, 406);
			this.textD.MaxLength = 15;
			this.textD.Name = "textD";
			this.textD.ReadOnly = true;
			this.textD.Size = new Size(110, 22);
			this.textD.TabIndex = 2;
			this.textD.TabStop = false;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 412);
			this.label1.Name = "label1";
			this.label1.Size = new Size(29, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "物件";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 443);
			this.label2.Name = "label2";
			this.label2.Size = new Size(53, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "撮影日時";
			//
			// b_ok
			//
			this.b_ok.BackColor = Color.FromArgb(224, 224, 224);
			this.b_ok.FlatStyle = FlatStyle.Popup;
			this.b_ok.Location = new Point(134, 522);
			this.b_ok.Name = "b_ok";
			this.b_ok.Size = new Size(118, 28);
			this.b_ok.TabIndex = 5;
			this.b_ok.Text = "OK";
			this.b_ok.UseVisualStyleBackColor = false;
			this.b_ok.Click += new EventHandler(this.b_ok_Click);
			//
			// b_can
			//
			this.b_can.BackColor = Color.FromArgb(224, 224, 224);
			this.b_can.FlatStyle = FlatStyle.Popup;
			this.b_can.Location = new Point(459, 522);
			this.b_can.Name = "b_can";
			this.b_can.Size = new Size(68, 28);
			this.b_can.TabIndex = 6;
			this.b_can.Text = "キャンセル";
			this.b_can.UseVisualStyleBackColor = false;
			this.b_can.Click += new EventHandler(this.b_can_Click);
			//
			// dateTimePicker1
			//
			this.dateTimePicker1.Location = new Point(73, 438);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new Size(110, 19);
			this.dateTimePicker1.TabIndex = 7;
			this.dateTimePicker1.ValueChanged += new EventHandler(this.dateTimePicker1_ValueChanged);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new Point(354, 412);
			this.label3.Name = "label3";
			this.label3.Size = new Size(29, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "日付";
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.r_Btn2);
			this.groupBox1.Controls.Add(this.r_Btn1);
			this.groupBox1.Location = new Point(198, 434);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(167, 35);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "状態";
			//
			// r_Btn2
			//
			this.r_Btn2.AutoSize = true;
			this.r_Btn2.Checked = true;
			this.r_Btn2.Location = new Point(100, 13);
			this.r_Btn2.Name = "r_Btn2";
			this.r_Btn2.Size = new Size(59, 16);
			this.r_Btn2.TabIndex = 1;
			this.r_Btn2.TabStop = true;
			this.r_Btn2.Text = "施工後";
			this.r_Btn2.UseVisualStyleBackColor = true;
			//
			// r_Btn1
			//
			this.r_Btn1.AutoSize = true;
			this.r_Btn1.Location = new Point(32, 13);
			this.r_Btn1.Name = "r_Btn1";
			this.r_Btn1.Size = new Size(59, 16);
			this.r_Btn1.TabIndex = 0;
			this.r_Btn1.Text = "施工前";
			this.r_Btn1.UseVisualStyleBackColor = true;
			//
			// comboBasyo
			//
			this.comboBasyo.FormattingEnabled = true;
			this.comboBasyo.Location = new Point(50, 479);
			this.comboBasyo.Name = "comboBasyo";
			this.comboBasyo.Size = new Size(112, 20);
			this.comboBasyo.TabIndex = 10;
			this.comboBasyo.SelectedIndexChanged += new EventHandler(this.comboBasyo_SelectedIndexChanged);
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 482);
			this.label4.Name = "label4";
			this.label4.Size = new Size(29, 12);
			this.label4.TabIndex = 11;
			this.label4.Text = "場所";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new Point(183, 482);
			this.label5.Name = "label5";
			this.label5.Size = new Size(29, 12);
			this.label5.TabIndex = 12;
			this.label5.Text = "箇所";
			//
			// comboKasyo
			//
			this.comboKasyo.FormattingEnabled = true;
			this.comboKasyo.Location = new Point(218, 479);
			this.comboKasyo.Name = "comboKasyo";
			this.comboKasyo.Size = new Size(112, 20);
			this.comboKasyo.TabIndex = 13;
			this.comboKasyo.SelectedIndexChanged += new EventHandler(this.comboKasyo_SelectedIndexChanged);
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new Point(354, 482);
			this.label6.Name = "label6";
			this.label6.Size = new Size(29, 12);
			this.label6.TabIndex = 14;
			this.label6.Text = "状況";
			//
			// comboJokyo
			//
			this.comboJokyo.FormattingEnabled = true;
			this.comboJokyo.Location = new Point(389, 479);
			this.comboJokyo.Name = "comboJokyo";
			this.comboJokyo.Size = new Size(112, 20);
			this.comboJokyo.TabIndex = 15;
			//
			// F_txtent
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(539, 554);
			this.Controls.Add(this.comboJokyo);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.comboKasyo);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBasyo);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.b_can);
			this.Controls.Add(this.b_ok);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textD);
			this.Controls.Add(this.textB);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_txtent";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "施工写真の物件、撮影日時　入力";
			this.FormClosing += new FormClosingEventHandler(this.F_txtent_FormClosing);
			this.Load += new EventHandler(this.F_txtent_Load);
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		}
	}
