/*
 * A dialog for editing the related-document list of the current property, which is held as one
 * string in G_sys.c1_siryou. Add and delete change that string only through Dt_prc, always with
 * the same "?" argument. After each change, combo_init rebuilds the drop-down and siryou_cnt from
 * the string. On close, the string is compared with the copy taken at construction to choose OK or
 * Cancel.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OpenCvShp_Ap
	{
	public class F_siryou :Form
		{
		/// <summary>
		/// Index chosen for removal; -1 until b_del reads the combo.
		/// </summary>
		int	siryou_sel = -1;
		/// <summary>
		/// Entry count as of the last combo_init; the add limit and the delete guard rely on it.
		/// </summary>
		int	siryou_cnt;
		/// <summary>
		/// Set to 1 after any add or delete; it is never cleared.
		/// </summary>
		int	update_f;
		/// <summary>
		/// Copy of G_sys.c1_siryou taken at construction, used by F_siryou_FormClosing to detect a
		/// net change.
		/// </summary>
		string sav_siryou = "";

		private IContainer components = null;
		private Button b_add;
		private Button b_del;
		private GroupBox groupBox1;
		private Label l_bukk;
		private ComboBox cmb1;
		private OpenFileDialog openFileDialog1;

		public F_siryou()
			{
			InitializeComponent();
			l_bukk.Text = G_sys.c1_bukk;
			sav_siryou = G_sys.c1_siryou;
			}

		/// <summary>
		/// Runs only when the combo shows an entry and the list is non-empty. The selected index is
		/// passed to Dt_prc.Delint_Picfl, so it must match the order combo_init used to fill the
		/// items.
		/// </summary>
		private void b_del_Click(object sender, EventArgs e)
			{
			if( !cmb1.Text.Equals("") && siryou_cnt>0 ){
				siryou_sel = cmb1.SelectedIndex;
				if( siryou_sel >= 0 ){
					DialogResult dr;
					dr = MessageBox.Show("関連資料から外しますか？", "関連資料ファイル",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if( DialogResult.Yes != dr ){
						return;
						}
					G_sys.c1_siryou = Dt_prc.Delint_Picfl("?",siryou_sel,G_sys.c1_siryou);
					combo_init();
					update_f = 1;
					}
				}
			}

		/// <summary>
		/// Returns silently once the count reaches G_sys.c2_pic_maxentrys, so no message appears at
		/// the limit.
		/// </summary>
		private void b_add_Click(object sender, EventArgs e)
			{
			if( siryou_cnt >= G_sys.c2_pic_maxentrys ){
				return;
				}

			// The dialog opens in the home folder's subfolder named from the property and
			// c1_serdate joined by "_".
			string folderPath = Path.Combine(G_dir.home_dir, G_sys.c1_bukk+"_"+G_sys.c1_serdate );
			string siryouPath = "";

			openFileDialog1.FileName = "";
			openFileDialog1.InitialDirectory = folderPath;

			//[ファイルの種類]に表示される選択肢を指定します。
			//指定しないとすべてのファイルが表示されます。
			openFileDialog1.Filter = "物件データ　ファイル(*.*)|*.*";
			//[タイトル]を設定します。
			openFileDialog1.Title = "関連資料ファイルを選択してください";

			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.CheckPathExists = true;

			//ダイアログを表示する
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
				if( !String.IsNullOrEmpty(openFileDialog1.FileName) ){
					//OKボタンがクリックされたとき
					//選択されたファイル名を表示する
					siryouPath = openFileDialog1.FileName;
					DialogResult dr;
					dr = MessageBox.Show("関連資料として追加しますか？", "関連資料ファイル",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if( DialogResult.Yes != dr ){
						return;
						}

					// Duplicates are found by exact string comparison of full paths, so the same
					// file reached by a path differing only in letter case counts as new.
					int	pcnt = Dt_prc.Get_Picfl_Count("?",G_sys.c1_siryou);
					for(int cnt=0; cnt<pcnt; cnt++){
						if( siryouPath.Equals(Dt_prc.Getint_Picfl("?",cnt,G_sys.c1_siryou)) ){
							MessageBox.Show("既に登録されています！", "関連資料ファイル",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
							}
						}

					G_sys.c1_siryou = Dt_prc.Add_Picfl("?",G_sys.c1_siryou,siryouPath);
					combo_init();
					update_f = 1;
					}
				}
			}

		/// <summary>
		/// Clears the selection before the items so no stale index survives. It selects the first
		/// entry when any exist, which keeps b_del usable straight away.
		/// </summary>
		void combo_init()
			{
			cmb1.SelectedIndex = -1;
			cmb1.Items.Clear();
			siryou_cnt = Dt_prc.Get_Picfl_Count("?",G_sys.c1_siryou);
			for( int cnt=0; cnt<siryou_cnt; cnt++){
				cmb1.Items.Add(Dt_prc.Getint_Picfl("?",cnt,G_sys.c1_siryou));
				}
			if( siryou_cnt>0 ){
				cmb1.SelectedIndex = 0;
				}
			}

		private void F_siryou_Load(object sender, EventArgs e)
			{
			combo_init();
			}

		/// <summary>
		/// The dialog returns OK only if an edit happened and the final string differs from the
		/// saved copy. Adding a file and then removing it again returns Cancel.
		/// </summary>
		private void F_siryou_FormClosing(object sender, FormClosingEventArgs e)
			{
			if( update_f == 0 ){
				DialogResult = DialogResult.Cancel;
				return;
				}
			if( sav_siryou.Equals(G_sys.c1_siryou) ){
				DialogResult = DialogResult.Cancel;
				return;
				}
			DialogResult = DialogResult.OK;
			}

		protected override void Dispose(bool disposing)
			{
			if( disposing && (components != null) ){
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(F_siryou));
			this.b_add = new Button();
			this.b_del = new Button();
			this.groupBox1 = new GroupBox();
			this.l_bukk = new Label();
			this.cmb1 = new ComboBox();
			this.openFileDialog1 = new OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// b_add
			//
			this.b_add.BackColor = Color.FromArgb(224, 224, 224);
			this.b_add.FlatStyle = FlatStyle.Popup;
			this.b_add.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.b_add.Location = new Point(28, 80);
			this.b_add.Name = "b_add";
			this.b_add.Size = new Size(170, 30);
			this.b_add.TabIndex = 0;
			this.b_add.Text = "関連資料を追加する";
			this.b_add.UseVisualStyleBackColor = false;
			this.b_add.Click += new EventHandler(this.b_add_Click);
			//
			// b_del
			//
			this.b_del.BackColor = Color.FromArgb(224, 224, 224);
			this.b_del.FlatStyle = FlatStyle.Popup;
			this.b_del.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.b_del.Location = new Point(352, 80);
			this.b_del.Name = "b_del";
			this.b_del.Size = new Size(170, 30);
			this.b_del.TabIndex = 1;
			this.b_del.Text = "関連資料から外す";
			this.b_del.UseVisualStyleBackColor = false;
			this.b_del.Click += new EventHandler(this.b_del_Click);
			//
			// groupBox1
			//
			this.groupBox1.BackColor = Color.FromArgb(255, 224, 192);
			this.groupBox1.Controls.Add(this.l_bukk);
			this.groupBox1.Controls.Add(this.b_add);
			this.groupBox1.Controls.Add(this.b_del);
			this.groupBox1.Controls.Add(this.cmb1);
			this.groupBox1.Location = new Point(4, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(568, 131);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "関連資料を選択";
			//
			// l_bukk
			//
			this.l_bukk.AutoSize = true;
			this.l_bukk.Location = new Point(26, 19);
			this.l_bukk.Name = "l_bukk";
			this.l_bukk.Size = new Size(41, 12);
			this.l_bukk.TabIndex = 3;
			this.l_bukk.Text = "物件名";
			//
			// cmb1
			//
			this.cmb1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb1.FormattingEnabled = true;
			this.cmb1.Location = new Point(9, 34);
			this.cmb1.Name = "cmb1";
			this.cmb1.RightToLeft = RightToLeft.Yes;
			this.cmb1.Size = new Size(552, 20);
			this.cmb1.TabIndex = 0;
			//
			// openFileDialog1
			//
			this.openFileDialog1.FileName = "openFileDialog1";
			//
			// F_siryou
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(574, 137);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_siryou";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "物件の関連資料";
			this.FormClosing += new FormClosingEventHandler(this.F_siryou_FormClosing);
			this.Load += new EventHandler(this.F_siryou_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			}
		}
	}
