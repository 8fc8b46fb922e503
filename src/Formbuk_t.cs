/*
 * Main list of properties. On load it sets the license state, makes sure a home folder is chosen
 * and opens the property data kept there, then shows the properties in a grid. Each selection
 * copies the current row into the input boxes and the G_sys.c1_* fields, and the buttons act on
 * those fields; an empty c1_bukk means nothing is selected. Every change is written through
 * DbClass and followed by bukk_List, which reloads the grid and selects the row again by its
 * property name and registration date.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace OpenCvShp_Ap {
    // 物件一覧（メイン画面）
    public partial class Formbuk_t : Form {
        // 入力欄で変更できる列（物件、登録日はキー）
        private static readonly string[] inp_flds = { DbConst.ts1_hattyu, DbConst.ts1_zyusyo, DbConst.ts1_kanri,
                                                       DbConst.ts1_tanto, DbConst.ts1_note, DbConst.ts1_date2 };

        public Formbuk_t() {
            InitializeComponent();
        }

        private void Formbuk_t_Load(object sender, EventArgs e) {
            // ライセンス
            string lic = InstClass.Inst_Licen_Get();
            // A stored license that passes Inst_LicenCheck with a result of 0 takes licen_f from
            // Inst_PeriodCheck2. A missing license or any other result takes it from
            // Inst_PeriodCheck.
            if (!string.IsNullOrEmpty(lic) && InstClass.Inst_LicenCheck(lic, 1) == 0) {
                G_sys.licen_f = InstClass.Inst_PeriodCheck2();
            } else {
                G_sys.licen_f = InstClass.Inst_PeriodCheck();
            }
            // ホームフォルダ
            DbClass.hm_Get();
            // The dialog repeats for as long as G_dir.home_dir is still empty after hm_Update.
            // Cancelling closes the form and returns before home_Open runs.
            while (G_dir.home_dir == "") {
                folderBrowserDialog1.Description = "写真台帳を保存するホームフォルダを選択してください";
                if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) {
                    MessageBox.Show("ホームフォルダが選択されていないため終了します。", "ホームフォルダ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                DbClass.hm_Update(folderBrowserDialog1.SelectedPath);
            }
            home_Open();
        }

        private void home_Open() {
            // A negative result only shows a message. The title and the list are still loaded
            // afterwards.
            if (DbClass.tsubj_Open(G_dir.home_dir) < 0) {
                MessageBox.Show("物件情報Open Err！", "ホームフォルダ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Text = "施工写真台帳　物件一覧　" + G_dir.home_dir;
            bukk_List("", "");
        }

        // 物件一覧　bukk, date の行を選ぶ
        private void bukk_List(string bukk, string date) {
            // The grid is rebuilt from a fresh table on every call, sorted by DbConst.ts1_order.
            DataTable dt = new DataTable();
            DbClass.bukk_Get("", DbConst.ts1_order, dt);
            dataGridView1.DataSource = dt;
            // Every row is checked and the last match wins. With no match, or with empty keys as
            // home_Open passes, the current cell stays where binding left it.
            foreach (DataGridViewRow r in dataGridView1.Rows) {
                if (r.Cells[DbConst.ts1_bukk].Value.ToString() == bukk && r.Cells[DbConst.ts1_date].Value.ToString() == date) {
                    dataGridView1.CurrentCell = r.Cells[0];
                }
            }
            // This is called here as well as from SelectionChanged, so the G_sys fields match the
            // current row even when the selection event does not fire.
            bukk_Sel();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            bukk_Sel();
        }

        // 選んだ物件を入力欄と G_sys.c1_* へ
        private void bukk_Sel() {
            // When there is no current row, only c1_bukk is cleared. That is enough for no_Sel to
            // block the buttons, but the other c1_* fields keep their old values.
            DataRowView r = dataGridView1.CurrentRow?.DataBoundItem as DataRowView;
            if (r == null) {
                G_sys.c1_bukk = "";
                return;
            }
            G_sys.c1_bukk = t_bukk.Text = r[DbConst.ts1_bukk].ToString();
            G_sys.c1_date = r[DbConst.ts1_date].ToString();
            // c1_serdate is the registration date converted by date_Tostr. bukk_Dir uses it to
            // build the property's folder name.
            G_sys.c1_serdate = Dt_prc.date_Tostr(G_sys.c1_date);
            Dt_prc.date_Topick(G_sys.c1_date, dtp_date);
            G_sys.c1_hattyu = t_hattyu.Text = r[DbConst.ts1_hattyu].ToString();
            string zyu = r[DbConst.ts1_zyusyo].ToString();
            // One column holds both the postal code and the address, joined by "&". Part 1 is the
            // postal code and part 2 is the address, which is the form inp_Vals writes back.
            G_sys.c1_zyuno = t_zyuno.Text = Dt_prc.Get_Para("&", zyu, 1);
            G_sys.c1_zyusyo = t_zyusyo.Text = Dt_prc.Get_Para("&", zyu, 2);
            G_sys.c1_kanri = t_kanri.Text = r[DbConst.ts1_kanri].ToString();
            G_sys.c1_tanto = t_tanto.Text = r[DbConst.ts1_tanto].ToString();
            G_sys.c1_note = t_note.Text = r[DbConst.ts1_note].ToString();
            G_sys.c1_date2 = r[DbConst.ts1_date2].ToString();
            Dt_prc.date_Topick(G_sys.c1_date2, dtp_date2);
            // The completion date picker is ticked only when a completion date is stored.
            dtp_date2.Checked = G_sys.c1_date2 != "";
            G_sys.c1_pic = G_sys.scan_flpath = r[DbConst.ts1_pic].ToString();
            G_sys.c1_siryou = r[DbConst.ts1_op1].ToString();
            G_sys.c1_op2 = r[DbConst.ts1_op2].ToString();
            G_sys.c1_op3 = r[DbConst.ts1_op3].ToString();
        }

        // 入力欄の値（inp_flds の順）
        private string[] inp_Vals() {
            // The order must match inp_flds entry for entry, because b_upd_Click pairs vals[i]
            // with inp_flds[i]. An unticked completion date is saved as an empty string.
            return new string[] { t_hattyu.Text, t_zyuno.Text + "&" + t_zyusyo.Text, t_kanri.Text,
                                  t_tanto.Text, t_note.Text, dtp_date2.Checked ? dtp_date2.Text : "" };
        }

        private bool no_Sel() {
            if (G_sys.c1_bukk != "") return false;
            MessageBox.Show("物件を選択してください。", "物件", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private string bukk_Dir() {
            // This must give the same folder that b_ins_Click creates from the name and date_Tostr
            // of the date. Otherwise the delete, file and scan actions would point at a different
            // folder.
            return Path.Combine(G_dir.home_dir, G_sys.c1_bukk + "_" + G_sys.c1_serdate);
        }

        // 登録
        private void b_ins_Click(object sender, EventArgs e) {
            string bukk = t_bukk.Text.Trim();
            string date = dtp_date.Text;
            if (bukk == "") {
                MessageBox.Show("物件名を入力してください。", "物件登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name and the picker's date text together form the key. Any existing row with
            // both values rejects the insert.
            if (DbClass.bukk_Get("物件 = " + DbClass.Db_sqltxt(bukk) + " AND 登録日 = " + DbClass.Db_sqltxt(date), "", new DataTable()) > 0) {
                MessageBox.Show("同じ物件、登録日が既に登録されています。", "物件登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The values go in this order: name, date, the six input values in inp_flds order,
            // then four empty text values.
            string val = DbClass.Db_sqltxt(bukk) + "," + DbClass.Db_sqltxt(date) + ","
                       + string.Join(",", inp_Vals().Select(DbClass.Db_sqltxt)) + ",'','','',''";
            // A negative result from the insert returns before the folder is created and before
            // the list is reloaded.
            if (DbClass.bukk_Insert(val) < 0) return;
            Directory.CreateDirectory(Path.Combine(G_dir.home_dir, bukk + "_" + Dt_prc.date_Tostr(date)));
            bukk_List(bukk, date);
        }

        // 変更
        private void b_upd_Click(object sender, EventArgs e) {
            if (no_Sel()) return;
            string[] vals = inp_Vals();
            // The row is found by the selected c1_bukk and c1_date, not by the name box or date
            // picker. So the name and the registration date cannot be changed here.
            DbClass.bukk_Update(string.Join(",", inp_flds.Select((f, i) => f + " = " + DbClass.Db_sqltxt(vals[i]))),
                                G_sys.c1_bukk, G_sys.c1_date);
            bukk_List(G_sys.c1_bukk, G_sys.c1_date);
        }

        // 削除（写真ファイルは残す）
        private void b_del_Click(object sender, EventArgs e) {
            if (no_Sel()) return;
            if (MessageBox.Show("物件「" + G_sys.c1_bukk + "」（" + G_sys.c1_date + "）と写真台帳を削除しますか？", "物件削除",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The property row and its ledger rows are deleted first, and then MarkFldel is
            // applied to the property folder.
            DbClass.bukk_Delete(G_sys.c1_bukk, G_sys.c1_date);
            DbClass.dai_Delete0(G_sys.c1_bukk, G_sys.c1_date);
            G_scan.MarkFldel(bukk_Dir());
            bukk_List("", "");
        }

        // 物件の写真　ファイルから
        private void b_pic_Click(object sender, EventArgs e) {
            if (no_Sel()) return;
            openFileDialog1.InitialDirectory = bukk_Dir();
            if (openFileDialog1.ShowDialog() == DialogResult.OK) pic_Set(openFileDialog1.FileName);
        }

        // 物件の写真　スキャナーから
        private void b_scan_Click(object sender, EventArgs e) {
            if (no_Sel()) return;
            string fl = Path.Combine(bukk_Dir(), G_sys.c1_bukk + "_scan.jpg");
            // The scan is stored as <name>_scan.jpg in the property folder. The record is updated
            // only when Scan3 returns 1.
            if (Cls_gz1.Scan3(fl) == 1) pic_Set(fl);
        }

        private void pic_Set(string fl) {
            // The full path is stored. The reload runs bukk_Sel again, so c1_pic and scan_flpath
            // pick up the new path.
            DbClass.bukk_Update(DbConst.ts1_pic + " = " + DbClass.Db_sqltxt(fl), G_sys.c1_bukk, G_sys.c1_date);
            bukk_List(G_sys.c1_bukk, G_sys.c1_date);
        }

        // 関連資料
        private void b_siryou_Click(object sender, EventArgs e) {
            if (no_Sel()) return;
            using (F_siryou frm = new F_siryou()) {
                if (frm.ShowDialog() == DialogResult.OK) {
                    // After OK, the value written is whatever G_sys.c1_siryou holds once the
                    // dialog has closed.
                    DbClass.bukk_Update(DbConst.ts1_op1 + " = " + DbClass.Db_sqltxt(G_sys.c1_siryou), G_sys.c1_bukk, G_sys.c1_date);
                    bukk_List(G_sys.c1_bukk, G_sys.c1_date);
                }
            }
        }

        // ホームフォルダ変更
        private void b_home_Click(object sender, EventArgs e) {
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return;
            DbClass.hm_Update(folderBrowserDialog1.SelectedPath);
            // The new path is saved first, then the current data is closed, and home_Open reopens
            // the data and reloads the list from the new home folder.
            DbClass.tsubj_Close();
            home_Open();
        }

        // 写真台帳　閉じると Form1 がこの画面を表示する
        private void b_open_Click(object sender, EventArgs e) {
            if (no_Sel()) return;
            // The form is hidden rather than closed, so FormClosed, which closes every database,
            // does not run while Form1 is open.
            Hide();
            new Form1(this, G_sys.c1_bukk, G_sys.c1_date).Show();
        }

        private void Formbuk_t_FormClosed(object sender, FormClosedEventArgs e) {
            DbClass.alldb_Close();
        }
    }
}
