/*
 * Main window for one 物件 and date pair. It loads that pair's photo records through DbClass into
 * _daidt, binds them to dataGridView1, and mirrors every row in panel1 as a picture with stacked
 * read-only text boxes under a header block. Selecting a row fills the edit boxes, the preview
 * picture and the shared G_sys.c2_* values, which the edit, mark, add-photo, delete-photo and
 * reorder handlers read back before writing the database and calling b_dai_C to rebuild
 * everything. The panel controls live in G_sys arrays, so dai_alldel must run before dai_hcreate
 * and the per-row dai_addcreate calls. Export writes a length-prefixed Shift_JIS binary file with
 * the photo bytes embedded, and closing the window shows the caller's form again.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;


using System.Data.SQLite;

namespace OpenCvShp_Ap {
    public partial class Form1 : Form {
        //
        private int err_err;
        /// <summary>
        /// Form handed in by the caller. It is hidden by nothing here but is shown again in
        /// Form1_FormClosed, so it must outlive this window.
        /// </summary>
        private Form start;
        // 
        private string bukk = "";
        /// <summary>
        /// bukk and date0 together pick the records this window works on. Most queries here filter
        /// on 物件 = bukk AND 日付 = date0, and inserts and updates write them back into those columns.
        /// </summary>
        private string date0 = "";
        // 通常表示データ
        private DataTable _daidt = null;
        /// <summary>
        /// Row count of _daidt, cached at each reload. b_dai_C uses it for the panel loop and the
        /// reselect, and b_mark_Click uses it to refuse an empty list. It drops to 0 when a load
        /// fails.
        /// </summary>
        private int _daidt_cnt = 0;
        //
        private int pbox1_svwidth = 0;

        /// <summary>
        /// The G_sys globals are set before InitializeComponent runs. The photo folder becomes
        /// home_dir combined with bukk, an underscore and the date as converted by
        /// Dt_prc.date_Tostr. Every image path later resolved through Dt_prc.pic_FlName is relative
        /// to this G_dir.bukken_dir.
        /// </summary>
        public Form1(Form frmst, string bukken, string date1) {
            start = frmst;
            bukk = bukken;
            G_sys.g_bukken = bukken;
            date0 = date1;
            G_sys.g_bdate = date1;
            InitializeComponent();
            // Saves the designer width of the preview box before any image resizes it.
            // dataGridView1_SelectionChanged uses this saved width as the upper bound when it
            // narrows the box to an image's aspect ratio.
            pbox1_svwidth = pictureBox1.Width;
            string dt1 = Dt_prc.date_Tostr(date0);
            G_dir.bukken_dir = System.IO.Path.Combine(G_dir.home_dir, bukk + "_" + dt1);

            //
            G_sys.pnl_pic_cnt = 0;
            // The panel row width is three margins plus one picture width and one text width. For
            // example, margin_x 10, pic_w 200 and txt_w 300 give 10+200+10+300+10 = 530.
            G_sys.pnl_width = G_sys.margin_x + G_sys.pic_w + G_sys.margin_x + G_sys.txt_w + G_sys.margin_x;
            G_sys.pnl_height = 0;
            //
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;

            // Shows the licence state in l_licen. The same G_sys.licen_f value gates the print,
            // add-record and add-photo handlers.
            Licen_DspSet();
            label2.Text = bukk;

            // Mark state in G_scan is set up here and released by Markdeinit in Form1_FormClosed,
            // so each opening of this window pairs the two calls.
            G_scan.Markinit();
        }
        /// <summary>
        /// Maps licen_f to label text and colour. 1 gives an empty text on light blue. 2 and 3 both
        /// show "期限：" followed by licen_k on yellow. Any other value, including 0 or negatives,
        /// shows the expired text on salmon.
        /// </summary>
        private void Licen_DspSet() {
            if (G_sys.licen_f == 1) {
                G_sys.licen_t = "";
                l_licen.BackColor = System.Drawing.Color.LightBlue;
            } else if (G_sys.licen_f == 2) {
                G_sys.licen_t = "期限：" + G_sys.licen_k;
                l_licen.BackColor = System.Drawing.Color.Yellow;
            } else if (G_sys.licen_f == 3) {
                G_sys.licen_t = "期限：" + G_sys.licen_k;
                l_licen.BackColor = System.Drawing.Color.Yellow;
            } else {
                G_sys.licen_t = "ライセンス切れ";
                l_licen.BackColor = System.Drawing.Color.Salmon;
            }
            l_licen.Text = G_sys.licen_t;
        }

        /// <summary>
        /// Opens the print form for the current record set. It does nothing when the grid is
        /// unbound or the licence state is outside 1 to 3.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            int daidtcnt = daidt.Rows.Count;

            // Only licence states 1, 2 and 3 pass. Any other value ends the handler silently, the
            // same gate used by bpicsele_Click and b_addpic_Click.
            if (G_sys.licen_f != 1 && G_sys.licen_f != 2 &&
                  G_sys.licen_f != 3) {
                return;
            }

            // 表示ページ などのデータ作成
            dai_alldel();
            // FormPrn receives _daidt, the table bound to the grid. The dynamic panel was removed
            // just before the dialog opens, and b_dai_C(0) rebuilds it afterwards and reselects
            // the first row.
            FormPrn prn = new FormPrn(bukk, date0, _daidt);
            prn.ShowDialog();
            prn.Dispose();
            // 写真台帳の再表示
            b_dai_C(0);
        }
        /// <summary>
        /// err_err is raised to 1 only by the error paths of b_dai_C and
        /// dataGridView1_SelectionChanged. On a normal start it is 0, and the first load of the
        /// grid and panel happens here rather than in the constructor.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            if (err_err == 0) {
                // 通常表示
                b_dai_C(0);
            } else {
                Close();
            }
        }
        /// <summary>
        /// Swaps the record at sel with a neighbour and stores the new order by rewriting every
        /// record of bukk and date0. updown 0 moves the row down (swap with sel+1), and any other
        /// value moves it up (swap with sel-1). sel2 is the row to select afterwards.
        /// </summary>
        private void d_updown(int updown, int sel) {
            int sel2 = sel;
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            int cnt = daidt.Rows.Count;
            // An empty table or an out-of-range sel ends the call before anything changes. So does
            // a move past either end: down from the last row, or up from row 0.
            if (cnt <= 0 || sel < 0 || sel >= cnt) return;
            // Example: cnt 4 and sel 1 moving down gives sel2 2. Moving up from sel 1 gives sel2
            // 0.
            if (updown == 0) {
                if (sel >= cnt - 1) return;
                sel2++;
            } else {
                if (sel < 1) return;
                sel2--;
            }

            // 砂時計マウスカーソル
            Cursor.Current = Cursors.WaitCursor;

            //新しいDataTabl
            DataTable dt2 = daidt.Clone();
            //データの並べ替え
            for (int p = 0; p < cnt; p++) {
                // dt2 has the schema but no rows. Each position p imports either row p or the
                // swapped neighbour. Example: up with sel 2 and cnt 4 puts row 2 at p=1 and row 1
                // at p=2, giving the order 0, 2, 1, 3.
                if (updown == 0) {
                    if (p == sel + 1) {
                        dt2.ImportRow(daidt.Rows[sel]);
                    } else if (p == sel) {
                        dt2.ImportRow(daidt.Rows[sel + 1]);
                    } else {
                        dt2.ImportRow(daidt.Rows[p]);
                    }
                } else {
                    if (p == sel - 1) {
                        dt2.ImportRow(daidt.Rows[sel]);
                    } else if (p == sel) {
                        dt2.ImportRow(daidt.Rows[sel - 1]);
                    } else {
                        dt2.ImportRow(daidt.Rows[p]);
                    }
                }
            }
            // The grid is unbound before the old table is disposed. b_dai_C binds a freshly loaded
            // table at the end of this method.
            dataGridView1.DataSource = null;
            daidt.Dispose(); daidt = null;

            string cc1 = "";
            string cc2 = "";
            string cc3 = "";
            string cc4 = "";
            string cc5 = "";
            string cc6 = "";
            string cc7 = "";
            string cc8 = "";
            string cc9 = "";
            string cc10 = "";
            string cc11 = "";
            string cc12 = "";
            string cc13 = "";
            string cc14 = "";
            string cc15 = "";
            string cc16 = "";
            // DBがオープンされているか
            if (G_db.tsbjctconn == null) {
                // The database connection is opened lazily. This open-if-null check appears before
                // each database step in this class.
                int db = DbClass.tsubj_Open(G_dir.home_dir);
                if (db < 0) {
                    MessageBox.Show("物件情報Open Err！", "追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            //データの削除　削除と追加は一つのトランザクション
            SQLiteTransaction tran = G_db.tsbjctconn.BeginTransaction();
            // All records for bukk and date0 are deleted and dt2 is inserted again in its new
            // order, inside the transaction begun on G_db.tsbjctconn. A negative return from
            // dai_Deletebukk also leads to rollback, because db2 is checked only after the loop.
            int db2 = DbClass.dai_Deletebukk(bukk,date0);

            //新しい順にデータを追加
            for (int p = 0; p < dt2.Rows.Count; p++) {
                // Values are copied by column name, so the table must keep all sixteen named
                // columns. 物件 and 日付 are read here, but the insert writes bukk and date0 in their
                // place.
                cc1 = dt2.Rows[p]["物件"].ToString();
                cc2 = dt2.Rows[p]["日付"].ToString();
                cc3 = dt2.Rows[p]["撮影日付"].ToString();
                cc4 = dt2.Rows[p]["状態"].ToString();
                cc5 = dt2.Rows[p]["場所"].ToString();
                cc6 = dt2.Rows[p]["箇所"].ToString();
                cc7 = dt2.Rows[p]["詳細箇所"].ToString();
                cc8 = dt2.Rows[p]["内容"].ToString();
                cc9 = dt2.Rows[p]["内容箇所"].ToString();
                cc10 = dt2.Rows[p]["状況"].ToString();
                cc11 = dt2.Rows[p]["摘要"].ToString();
                cc12 = dt2.Rows[p]["備考"].ToString();
                cc13 = dt2.Rows[p]["写真"].ToString();
                cc14 = dt2.Rows[p]["場所マーク"].ToString();
                cc15 = dt2.Rows[p]["写真番号"].ToString();
                cc16 = dt2.Rows[p]["写真情報"].ToString();

                // Each reinserted row gets a new ID from dai_GetNum instead of its old one. A
                // negative ID marks failure and stops the loop.
                int id = DbClass.dai_GetNum();
                if (id < 0) {
                    db2 = -1;
                    break;
                }
                // Values follow the table's column order, 物件 through 写真情報, with the ID last. Each
                // value is wrapped by DbClass.Db_sqltxt and the parts are joined with commas, the
                // same layout bpicsele_Click uses.
                string strsql = DbClass.Db_sqltxt(bukk)+","
                            + DbClass.Db_sqltxt(date0)+","
                            + DbClass.Db_sqltxt(cc3)+","
                            + DbClass.Db_sqltxt(cc4)+","
                            + DbClass.Db_sqltxt(cc5)+","
                            + DbClass.Db_sqltxt(cc6)+","
                            + DbClass.Db_sqltxt(cc7)+","
                            + DbClass.Db_sqltxt(cc8)+","
                            + DbClass.Db_sqltxt(cc9)+","
                            + DbClass.Db_sqltxt(cc10)+","
                            + DbClass.Db_sqltxt(cc11)+","
                            + DbClass.Db_sqltxt(cc12)+","
                            + DbClass.Db_sqltxt(cc13)+","
                            + DbClass.Db_sqltxt(cc14)+","
                            + DbClass.Db_sqltxt(cc15)+","
                            + DbClass.Db_sqltxt(cc16)+","
                            + id.ToString();
                int db3 = DbClass.dai_Insert(strsql);
                if (db3 != 0) {
                    db2 = -1;
                    break;
                }
            }
            // 途中で失敗した時は元の並びに戻す
            if (db2 >= 0) {
                tran.Commit();
            } else {
                // On rollback, sel2 reverts to sel so the reload reselects the row that did not
                // move.
                tran.Rollback();
                sel2 = sel;
            }
            // b_dai_C reloads from the database, so the grid shows what was actually committed
            // rather than dt2.
            tran.Dispose();

            // 通常表示
            b_dai_C(sel2);
            Cursor.Current = Cursors.Default; // カーソルを戻す
        }
        /// <summary>
        /// Adds a new record with one photo. The F_txtent2 dialog collects the values, a
        /// duplicate-name check runs across this 物件 and date, and the record is inserted with a
        /// fresh ID. On success the list reloads with the new row's position selected.
        /// </summary>
        private void bpicsele_Click(object sender, EventArgs e) {
            if (G_sys.licen_f != 1 && G_sys.licen_f != 2 &&
                  G_sys.licen_f != 3) {
                return;
            }

            int db;
            int fixcnt = 0; int upcnt = 0;
            int bsf_cnt = 0;
            string t1 = ""; string t2 = ""; string t3 = ""; string t4 = ""; string t5 = "";string t6 = "";string t7 = ""; string t8 = ""; string t9 = "";string t10="";string t11="";
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            // The record count is capped one below the size of the G_sys.pb slot array. For
            // example, an array of 101 slots allows 100 records, and the 101st add is refused.
            if (daidt.Rows.Count >= (G_sys.pb.Length - 1)) {
                MessageBox.Show("現在のバージョンでは、これ以上追加出来ません！", "施工写真情報の追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string cchk = "";
            // This window is hidden while F_txtent2 runs in mode 0. Any result other than OK shows
            // the window again and stops without touching the database.
            this.Hide();
            using (F_txtent2 frm3 = new F_txtent2(0, bukk, G_dir.bukken_dir)) {
                frm3.ShowDialog();
                if (frm3.DialogResult != DialogResult.OK) {
                    this.Show();
                    return;
                }
            }
            this.Show();
            // The dialog leaves its results in G_sys.pic_* values, and they are read only after
            // OK. t6, t10 and t11 are never assigned, so they stay empty.
            t1 = G_sys.pic_bukk;
            t2 = G_sys.pic_date2;
            t3 = G_sys.pic_jotai;
            t4 = G_sys.pic_basyo;
            t5 = G_sys.pic_kasyo;
            t8 = G_sys.pic_jokyo;
            t9 = G_sys.pic_teki;
            t7 = G_sys.pic_naiyo1s;
            // cchk concatenates the entered fields and is stored as 写真情報. b_addpic_Click later
            // compares a freshly built string of the same shape with it to detect a photo taken
            // under different information.
            cchk = t1 + t3 + t4 + t5 + t6 + t7 + t8;
            // With no photo file chosen, nothing is inserted and the "not registered" message
            // follows.
            if (G_sys.pic_fl != "") {
                // DBがオープンされているか
                if (G_db.tsbjctconn == null) {
                    db = DbClass.tsubj_Open(G_dir.home_dir);
                    if (db < 0) {
                        MessageBox.Show("物件情報Open Err！", "追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //
                Cursor.Current = Cursors.WaitCursor; // 砂時計マウスカーソル

                //同じ写真は登録しない
                string t2nm = Dt_prc.pic_NameOnly(G_sys.pic_fl);
                // The duplicate scan covers every record of this 物件 and date, ignoring the 施工前 and
                // 施工後 display filters.
                string bsfstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 日付 = " + DbClass.Db_sqltxt(date0);
                DataTable idt = new DataTable();
                int addok = 0; int picflcnt = 0;
                string s5 = "";string s11 = "";
                db = DbClass.dai_Get(bsfstr, idt);
                if (db >= 0) {
                    bsf_cnt = idt.Rows.Count;
                    // Each record's 写真 value is split on ':' by the Dt_prc helpers. The new file's
                    // bare name is compared with every entry, and the first match sets addok to 1.
                    for (int p = 0; p < bsf_cnt; p++) {
                        s5 = idt.Rows[p]["写真"].ToString();
                        picflcnt = Dt_prc.Get_Picfl_Count(":", s5);
                        for (int c = 0; c < picflcnt; c++) {
                            s11 = Dt_prc.Getint_Picfl(":", c, s5);
                            if (!string.IsNullOrEmpty(s11)) {
                                if (t2nm.Equals(s11)) {
                                    addok = 1; break;
                                }
                            }
                        }
                        // When a record holds the same name, the user decides. Yes resets addok to
                        // 0 so the insert goes ahead, and No keeps addok at 1 so nothing is added.
                        // Either answer stops the scan at that record.
                        if (addok != 0) {
                            if (DialogResult.Yes != MessageBox.Show("既に登録されています。\n" + G_sys.pic_fl + "\n  追加しますか？", "施工写真情報の追加", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                                break;
                            } else {
                                addok = 0;
                                break;
                            }
                        }
                    }
                }
                idt.Dispose();

                if (addok == 0) {
                    //新しいレコード番号の取得
                    int id = DbClass.dai_GetNum();
                    // A negative ID means no record number could be issued, and the insert is
                    // skipped.
                    if (id >= 0) {
                        // Columns in order: bukk, date0, shooting date t2, state t3, 場所 t4, 箇所 t5,
                        // two empty fields, t7 for 内容箇所, t8, t9, an empty 備考, the photo's bare
                        // file name as the only 写真 entry, the empty t11 for 場所マーク, an empty 写真番号,
                        // cchk as 写真情報, then the ID.
                        string strsql = DbClass.Db_sqltxt(bukk) + ","
                                    + DbClass.Db_sqltxt(date0) + ","
                                    + DbClass.Db_sqltxt(t2) + ","
                                    + DbClass.Db_sqltxt(t3) + ","
                                    + DbClass.Db_sqltxt(t4) + ","
                                    + DbClass.Db_sqltxt(t5) + ","
                                    + DbClass.Db_sqltxt("") + ","
                                    + DbClass.Db_sqltxt("") + ","
                                    + DbClass.Db_sqltxt(t7) + ","
                                    + DbClass.Db_sqltxt(t8) + ","
                                    + DbClass.Db_sqltxt(t9) + ","
                                    + DbClass.Db_sqltxt("") + ","
                                    + DbClass.Db_sqltxt(Dt_prc.pic_NameOnly(G_sys.pic_fl)) + ","
                                    + DbClass.Db_sqltxt(t11) + ","
                                    + DbClass.Db_sqltxt("") + ","
                                    + DbClass.Db_sqltxt(cchk) + ","
                                    + id.ToString();
                        db = DbClass.dai_Insert(strsql);
                        // Only a zero return counts as success. fixcnt takes the grid's current
                        // row count before the reload, and b_dai_C selects that position. When it
                        // is past the end of the reloaded list, b_dai_C falls back to row 0.
                        if (db == 0) {
                            upcnt++;
                            DataTable daidt2 = (DataTable)dataGridView1.DataSource;
                            if (daidt2 != null) {
                                fixcnt = daidt2.Rows.Count;
                            }
                        }
                    }
                }
            }
            Cursor.Current = Cursors.Default; // カーソルを戻す
            // The reload runs only after a successful insert. Otherwise the grid and panel are
            // left as they were.
            if (upcnt != 0) {
                MessageBox.Show("施工写真情報を追加登録しました。", "施工写真情報の追加", MessageBoxButtons.OK, MessageBoxIcon.Information);
                b_dai_C(fixcnt);
            } else {
                MessageBox.Show("施工写真は登録されませんでした！", "施工写真情報の追加", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //
        private void b_dai_C(int sel2) {
            // Rebuilds everything from the database: the grid, its column setup, the header block
            // and one panel slot per row. It then selects row sel2. The shared selection values
            // are cleared first, and the SelectionChanged raised by the final reselect fills them
            // again.
            G_sys.c2_pic = "";
            G_sys.c2_sel = 0;
            G_sys.c2_bukk = ""; //通常データ
            int db;

            // DBがオープンされているか
            if (G_db.tsbjctconn == null) {
                // When the database cannot be opened, the grid and panel keep their previous
                // contents and no reload happens.
                db = DbClass.tsubj_Open(G_dir.home_dir);
                if (db < 0) {
                    MessageBox.Show("施工データがありません！", "施工データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // 砂時計マウスカーソル
            Cursor.Current = Cursors.WaitCursor;

            // Unbinding raises no row reads here, because dataGridView1_SelectionChanged returns
            // early when the DataSource is null. The previous table is then disposed before a new
            // one replaces it.
            dataGridView1.DataSource = null;
            if (_daidt != null) {
                _daidt.Dispose(); 
            }
            string dbstr = "";
            // Only 施工前 checked filters 状態 to 施工_前 and sets dai_select 1. Only 施工後 checked filters
            // to 施工_後 and sets 2. Both checked or neither checked loads every record and sets 0.
            // b_up_Click and b_down_Click refuse to move rows unless dai_select is 0.
            if (c_Box1.Checked == true && c_Box2.Checked == false) {
                dbstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 日付 = " + DbClass.Db_sqltxt(date0) + " AND 状態 = " + DbClass.Db_sqltxt("施工_前");
                G_sys.dai_select = 1;
            } else if (c_Box1.Checked == false && c_Box2.Checked == true) {
                dbstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 日付 = " + DbClass.Db_sqltxt(date0) + " AND 状態 = " + DbClass.Db_sqltxt("施工_後");
                G_sys.dai_select = 2;
            } else if (c_Box1.Checked == true && c_Box2.Checked == true) {
                dbstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 日付 = " + DbClass.Db_sqltxt(date0);
                G_sys.dai_select = 0;
            } else {
                dbstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 日付 = " + DbClass.Db_sqltxt(date0);
                G_sys.dai_select = 0;
            }

            try {
                _daidt = new DataTable();
                // A negative result from dai_Get is treated as "no data". _daidt is then left
                // null, the count is 0 and the grid stays unbound.
                db = DbClass.dai_Get(dbstr, _daidt);
                if (db < 0) {
                    _daidt.Dispose(); _daidt = null;
                    _daidt_cnt = 0;
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("施工写真データがありません", "施工写真データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _daidt_cnt = _daidt.Rows.Count;

                // The columns exist only after binding, so dgv_ToCombo and the column settings
                // must follow this line.
                dataGridView1.DataSource = _daidt; //251022
                dgv_ToCombo();
                // Sorting is disabled because every handler uses the grid row index directly as
                // the row index into _daidt. A user sort would make the two disagree.
                foreach (DataGridViewColumn column in dataGridView1.Columns) {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dataGridView1.ReadOnly = true;
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.AllowUserToDeleteRows = false;
                label1.Text = "写真情報数： "+ _daidt_cnt.ToString();

                //グリッド　場所で固定
                dataGridView1.Columns["場所"].Frozen = true;

                // sflag 0 marks the unfiltered view, the only view where rows of both states
                // appear and are coloured apart below.
                int sflag = 1;
                if ((c_Box1.Checked == true && c_Box2.Checked == true) ||
                    (c_Box1.Checked == false && c_Box2.Checked == false)) {
                    sflag = 0;
                }

                //表示部分削除
                dai_alldel();

                //ヘッダー部分作成
                G_sys.pic_hfl = G_sys.c1_pic;
                // dai_alldel has just nulled pb_h, so dai_hcreate always rebuilds the header here.
                // It also resets pnl_pic_cnt to 0, which keeps panel slot p aligned with row p in
                // the loop below.
                dai_hcreate();

                //No    撮影日 場所　箇所 　摘要  状態  写真
                string b3ptxt = "";
                // For each row, one panel slot is created and its text lines and picture are
                // filled. When p reaches the size of the G_sys.pb array, dai_addcreate creates
                // nothing and the fill calls return silently, so such rows appear only in the
                // grid.
                for (int p = 0; p < _daidt_cnt; p++) {
                    if (sflag == 0) {
                        if (_daidt.Rows[p]["状態"].ToString().Equals("施工_前")) {
                            // Grid column 3 is tinted by 状態: light salmon for 施工_前 and light steel
                            // blue for 施工_後. Any other value is left untinted.
                            dgv_bcolor(p, 3, System.Drawing.Color.LightSalmon);
                        } else if (_daidt.Rows[p]["状態"].ToString().Equals("施工_後")) {
                            dgv_bcolor(p, 3, System.Drawing.Color.LightSteelBlue);
                        }
                    }
                    //表示 1件分作成
                    dai_addcreate();

                    //写真台帳No.
                    b3ptxt = _daidt.Rows[p]["場所マーク"].ToString();
                    // The slot number is 1-based. A non-empty 場所マーク is appended, so row index 4
                    // with mark "A1" reads "5  場所マーク：A1".
                    if (b3ptxt.Equals("")) {
                        dai_settxt(p, 0, (p + 1).ToString());
                    } else {
                        dai_settxt(p, 0, (p + 1).ToString() + "  場所マーク：" + b3ptxt);
                    }
                    //写真台帳　撮影日
                    string s 
                        = _daidt.Rows[p]["撮影日付"].ToString();
                    // A value of eight or more characters is read as four year digits, two month
                    // digits and two day digits, with 年, 月 and 日 inserted after each part.
                    // Anything after the eighth character is dropped. Shorter values are shown
                    // unchanged.
                    if (s.Length >= 8) {
                        s = s.Substring(0, 4) + "年" + s.Substring(4, 2) + "月" + s.Substring(6, 2) + "日";
                    }
                    dai_settxt(p, 1, s);
                    //写真台帳　場所
                    dai_settxt(p, 2, _daidt.Rows[p]["場所"].ToString());
                    //写真台帳　箇所
                    dai_settxt(p, 3, _daidt.Rows[p]["箇所"].ToString());
                    //写真台帳　状況**
                    dai_settxt(p, 7, _daidt.Rows[p]["状況"].ToString());
                    //写真台帳　摘要**
                    string s1 = _daidt.Rows[p]["摘要"].ToString();
                    // 摘要 holds ':'-separated parts, which the slot shows joined by spaces.
                    dai_settxt(p, 8, s1.Replace(":", " "));
                    //写真台帳　備考
                    dai_settxt(p, 9, _daidt.Rows[p]["備考"].ToString());
                    //写真
                    string b13ptxt = _daidt.Rows[p]["写真"].ToString();
                    string picnameid = _daidt.Rows[p]["写真番号"].ToString();   //251025
                    // 写真番号 selects which ':'-separated entry of 写真 the slot shows. The chosen name
                    // is resolved against the photo folder before loading.
                    string bf = Dt_prc.Get_Picfl(":", picnameid, b13ptxt);
                    dai_setpic(p, Dt_prc.pic_FlName(G_dir.bukken_dir, bf));
                }
                //グリッドビューの行を選択状態にする
                if (_daidt_cnt > 0) {
                    // sel2 inside the range is selected, and anything else falls back to row 0.
                    // Setting Selected raises SelectionChanged, which refills the edit boxes and
                    // the G_sys.c2_* values.
                    dataGridView1.ClearSelection();
                    if (sel2 < _daidt_cnt) {
                        dataGridView1.Rows[sel2].Selected = true;
                    } else {
                        dataGridView1.Rows[0].Selected = true;
                    }
                } else {
                    dataGridView1.ClearSelection();
                }
                Cursor.Current = Cursors.Default;
            } catch (Exception ex) {
                // Any exception while building the view is treated as corrupt data. err_err is set
                // and the window closes, which runs Form1_FormClosed and its teardown.
                string s = ex.Message;
                Cursor.Current = Cursors.Default; 
                MessageBox.Show("ファイルが破損しているかもしれません！\r\n終了して下さい！", "写真台帳データエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                err_err = 1;
                Close();
            }
        }
        //
        private void dgv_ToCombo() {
            // Hides the key, photo-list and unused columns and highlights three headers. Because
            // it looks columns up by name, every named column must exist in the loaded table, or
            // an exception reaches b_dai_C's catch.
            dataGridView1.Columns["物件"].Visible = false;
            dataGridView1.Columns["写真"].Visible = false;
            dataGridView1.Columns["日付"].Visible = false;
            dataGridView1.Columns["内容"].Visible = false;
            dataGridView1.Columns["詳細箇所"].Visible = false;
            dataGridView1.Columns["内容箇所"].Visible = false;
            dataGridView1.Columns["写真番号"].Visible = false;     //251022
            dataGridView1.Columns["写真情報"].Visible = false;
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Columns["状態"].HeaderCell.Style.BackColor = Color.Pink;
            dataGridView1.Columns["場所"].HeaderCell.Style.BackColor = Color.Pink;
            dataGridView1.Columns["状況"].HeaderCell.Style.BackColor = Color.Pink;
            dataGridView1.Columns["詳細箇所"].HeaderText = "場所説明";
            dataGridView1.Columns["内容箇所"].HeaderText = "部分説明";
            dataGridView1.Columns["状況"].HeaderText = "状況説明";
        }
        // **************************
        // 各パネルの表示操作
        public void dai_settxt(int no, int lin, string txt) {
            // no is the panel slot and lin picks the line. 0, 1, 2, 3, 7, 8 and 9 map to tb_1,
            // tb_2, tb_3, tb_4, tb_8, tb_9 and tb_10, each with its own caption prefix. Other lin
            // values, and slots whose picture box was never created, are ignored.
            if (G_sys.pb.Length <= no) return;
            if (lin > 9) return;
            //
            if (G_sys.pb[no] != null) {
                if (lin == 0) {
                    if (G_sys.tb_1[no] != null) G_sys.tb_1[no].Text = "No." + txt;
                } else if (lin == 1) {
                    if (G_sys.tb_2[no] != null) G_sys.tb_2[no].Text = "撮影日：" + txt;
                } else if (lin == 2) {
                    if (G_sys.tb_3[no] != null) G_sys.tb_3[no].Text = "場所：" + txt;
                } else if (lin == 3) {
                    if (G_sys.tb_4[no] != null) G_sys.tb_4[no].Text = "箇所：" + txt;
                } else if (lin == 7) {
                    if (G_sys.tb_8[no] != null) G_sys.tb_8[no].Text = "状況：" + txt;
                } else if (lin == 8) {
                    if (G_sys.tb_9[no] != null) G_sys.tb_9[no].Text = "摘要：" + txt;
                } else if (lin == 9) {
                    if (G_sys.tb_10[no] != null) G_sys.tb_10[no].Text = "備考：" + txt;
                }
            }
        }
        // **************************
        public void dai_setpic(int no, string picfl) {
            // Loads one image file into slot no. Any image already in the slot is disposed first,
            // and p_name records the path that was loaded.
            if (G_sys.pb.Length <= no) return;
            if (G_sys.pb[no] != null) {
                if (G_sys.pb[no].Image != null) {
                    G_sys.pb[no].Image.Dispose();
                }
                try {
                    if (!string.IsNullOrEmpty(picfl)) {
                        if (System.IO.File.Exists(picfl)) {
                            Bitmap bitmap = new Bitmap(picfl);
                            //縦横比を変えないで拡大縮小
                            float rate = G_scan.pic_hw_rate2(bitmap);
                            // The width is the box height times the rate from G_scan.pic_hw_rate2,
                            // capped at pic_w. For example, height 150 with rate 1.5 gives 225,
                            // which is used as is when pic_w is 240 and becomes 240 when pic_w is
                            // 200.
                            int pic_wk = (int)((float)G_sys.pb[no].Height * rate);
                            if (pic_wk < G_sys.pic_w) {
                                G_sys.pb[no].Width = pic_wk;
                            } else {
                                G_sys.pb[no].Width = G_sys.pic_w;
                            }
                            G_sys.pb[no].Image = bitmap;
                            G_sys.p_name[no] = picfl;
                        } else {
                            // A missing file and an empty name both leave the slot without an
                            // image and with an empty p_name.
                            G_sys.pb[no].Image = null;
                            G_sys.p_name[no] = "";
                        }
                    } else {
                        G_sys.pb[no].Image = null;
                        G_sys.p_name[no] = "";
                    }
                } catch (Exception ex) {
                    // A failed load, such as an unreadable image, is swallowed. Only p_name is
                    // cleared.
                    string str = ex.Message;
                    G_sys.p_name[no] = "";
                }
            }
        }
        // **************************
        public int dai_create(int no) {
            // Builds the controls of panel slot no and adds them to panel1. Returns 0 when it
            // created them, and -1 when no is out of range or the slot already exists.
            // dai_addcreate advances the slot counter only on 0.
            int rtn = -1;
            // The first three slot heights below the top margin are left for the header block. For
            // example, margin_y 10 and pic_one_h 300 put slot 0 at 910 and slot 1 at 1210.
            int t1 = G_sys.margin_y + (G_sys.pic_one_h * (no + 3));
            int l1 = G_sys.margin_x;

            if (G_sys.pb.Length <= no) return rtn;
            if (G_sys.pb[no] == null) {
                //
                G_sys.pb[no] = new PictureBox();
                G_sys.pb[no].Left = l1;
                G_sys.pb[no].Top = t1;
                G_sys.pb[no].Width = G_sys.pic_w;
                G_sys.pb[no].Height = G_sys.pic_h;
                G_sys.pb[no].SizeMode = PictureBoxSizeMode.Zoom;
                G_sys.pb[no].Image = null;
                // Clicking a slot picture opens it larger through pictureBox_Click.
                G_sys.pb[no].Click += new System.EventHandler(this.pictureBox_Click);
                panel1.Controls.Add(G_sys.pb[no]);
                //
                int t2 = t1;
                // l1 + Left + Width equals two margins plus the picture width, so the text column
                // starts one margin to the right of the picture's right edge.
                int l2 = l1 + G_sys.pb[no].Left + G_sys.pb[no].Width;
                //
                G_sys.tb_1[no] = new TextBox();
                G_sys.tb_1[no].Top = t2;
                G_sys.tb_1[no].Left = l2;
                G_sys.tb_1[no].Height = G_sys.txt_h;
                G_sys.tb_1[no].Width = G_sys.txt_w;
                G_sys.tb_1[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_1[no].Multiline = true;
                G_sys.tb_1[no].ReadOnly = true;
                G_sys.tb_1[no].TabStop = false;
                G_sys.tb_1[no].BackColor = Color.White;
                G_sys.tb_1[no].Text = "No." + (no + 1).ToString();
                panel1.Controls.Add(G_sys.tb_1[no]);
                //
                t2 = G_sys.tb_1[no].Bottom;
                G_sys.tb_2[no] = new TextBox();
                G_sys.tb_2[no].Top = t2;
                G_sys.tb_2[no].Left = l2;
                G_sys.tb_2[no].Height = G_sys.txt_h;
                G_sys.tb_2[no].Width = G_sys.txt_w;
                G_sys.tb_2[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_2[no].Multiline = true;
                G_sys.tb_2[no].ReadOnly = true;
                G_sys.tb_2[no].TabStop = false;
                G_sys.tb_2[no].BackColor = Color.White;
                G_sys.tb_2[no].Text = "撮影日：";
                panel1.Controls.Add(G_sys.tb_2[no]);
                //
                t2 = G_sys.tb_2[no].Bottom;
                G_sys.tb_3[no] = new TextBox();
                G_sys.tb_3[no].Top = t2;
                G_sys.tb_3[no].Left = l2;
                G_sys.tb_3[no].Height = G_sys.txt_h;
                G_sys.tb_3[no].Width = G_sys.txt_w;
                G_sys.tb_3[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_3[no].Multiline = true;
                G_sys.tb_3[no].ReadOnly = true;
                G_sys.tb_3[no].TabStop = false;
                G_sys.tb_3[no].BackColor = Color.White;
                G_sys.tb_3[no].Text = "場所：";
                panel1.Controls.Add(G_sys.tb_3[no]);
                //
                t2 = G_sys.tb_3[no].Bottom;
                G_sys.tb_4[no] = new TextBox();
                G_sys.tb_4[no].Top = t2;
                G_sys.tb_4[no].Left = l2;
                G_sys.tb_4[no].Height = G_sys.txt_h;
                G_sys.tb_4[no].Width = G_sys.txt_w;
                G_sys.tb_4[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_4[no].Multiline = true;
                G_sys.tb_4[no].ReadOnly = true;
                G_sys.tb_4[no].TabStop = false;
                G_sys.tb_4[no].BackColor = Color.White;
                G_sys.tb_4[no].Text = "箇所：";
                panel1.Controls.Add(G_sys.tb_4[no]);
                //
                //
                t2 = G_sys.tb_4[no].Bottom;
                G_sys.tb_8[no] = new TextBox();
                G_sys.tb_8[no].Top = t2;
                G_sys.tb_8[no].Left = l2;
                G_sys.tb_8[no].Height = G_sys.txt_h;
                G_sys.tb_8[no].Width = G_sys.txt_w;
                G_sys.tb_8[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_8[no].Multiline = true;
                G_sys.tb_8[no].ReadOnly = true;
                G_sys.tb_8[no].TabStop = false;
                G_sys.tb_8[no].BackColor = Color.White;
                G_sys.tb_8[no].Text = "状況：";
                panel1.Controls.Add(G_sys.tb_8[no]);
                //
                t2 = G_sys.tb_8[no].Bottom;
                G_sys.tb_9[no] = new TextBox();
                G_sys.tb_9[no].Top = t2;
                G_sys.tb_9[no].Left = l2;
                // The 摘要 box is four lines tall less 5 pixels, and the 備考 box below it is three
                // lines tall. The other boxes are one line each.
                G_sys.tb_9[no].Height = G_sys.txt_h * 4 - 5;
                G_sys.tb_9[no].Width = G_sys.txt_w;
                G_sys.tb_9[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_9[no].Multiline = true;
                G_sys.tb_9[no].BackColor = Color.White;
                G_sys.tb_9[no].ReadOnly = true;
                G_sys.tb_9[no].TabStop = false;
                G_sys.tb_9[no].Text = "摘要：";
                panel1.Controls.Add(G_sys.tb_9[no]);
                //
                t2 = G_sys.tb_9[no].Bottom;
                G_sys.tb_10[no] = new TextBox();
                G_sys.tb_10[no].Top = t2;
                G_sys.tb_10[no].Left = l2;
                G_sys.tb_10[no].Height = G_sys.txt_h * 3;
                G_sys.tb_10[no].Width = G_sys.txt_w;
                G_sys.tb_10[no].BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_10[no].Multiline = true;
                G_sys.tb_10[no].BackColor = Color.White;
                G_sys.tb_10[no].ReadOnly = true;
                G_sys.tb_10[no].TabStop = false;
                G_sys.tb_10[no].Text = "備考：";
                panel1.Controls.Add(G_sys.tb_10[no]);

                //
                t2 = G_sys.tb_10[no].Bottom;
                // A label one margin high sits under the picture as a spacer between slots.
                G_sys.lb[no] = new Label();
                G_sys.lb[no].Top = G_sys.pb[no].Bottom;
                G_sys.lb[no].Left = G_sys.margin_x;
                G_sys.lb[no].Height = G_sys.margin_y;
                G_sys.lb[no].Width = G_sys.txt_w;
                panel1.Controls.Add(G_sys.lb[no]);

                rtn = 0;
            }
            return rtn;
        }
        // 表示の添え字取得
        public int dai_getno() {
            // The next free slot index is the count of slots created since the last reset by
            // dai_alldel or dai_hcreate.
            return G_sys.pnl_pic_cnt;
        }
        // 表示追加作成
        public void dai_addcreate() {
            // Creates the slot at the current counter and counts it only when it was really
            // created. Once the array is full, further calls change nothing.
            int no = dai_getno();
            if (G_sys.pb.Length <= no) return;
            int db = dai_create(no);
            if (db == 0) {
                G_sys.pnl_pic_cnt++;
            }
        }
        // ******************************

        // **************************
        // 各パネルの表示操作
        // ******************************
        // 各設定
        public void dai_hsettxt(int lin, string txt) {
            // Sets one header text box: lin 0 goes to tb_h1, 2 to tb_h3, 3 to tb_h4y, 4 to tb_h4,
            // 7 to tb_h6 and 8 to tb_h7. It is ignored until the header block exists, since pb_h
            // is checked first.
            if (G_sys.pb_h != null) {
                if (lin == 0) {
                    if (G_sys.tb_h1 != null) G_sys.tb_h1.Text = txt;
                } else if (lin == 2) {
                    if (G_sys.tb_h3 != null) G_sys.tb_h3.Text = txt;
                } else if (lin == 3) {
                    if (G_sys.tb_h4y != null) G_sys.tb_h4y.Text = txt;
                } else if (lin == 4) {
                    if (G_sys.tb_h4 != null) G_sys.tb_h4.Text = txt;
                } else if (lin == 7) {
                    if (G_sys.tb_h6 != null) G_sys.tb_h6.Text = txt;
                } else if (lin == 8) {
                    if (G_sys.tb_h7 != null) G_sys.tb_h7.Text = txt;
                }
            }
        }
        //
        public void dai_hsetpic(string picfl) {
            // Header counterpart of dai_setpic. The old image is disposed, and hp_name records the
            // loaded path or is empty.
            if (G_sys.pb_h != null) {
                if (G_sys.pb_h.Image != null) {
                    G_sys.pb_h.Image.Dispose();
                    G_sys.hp_name = "";
                }
                try {
                    if (!string.IsNullOrEmpty(picfl)) {
                        if (System.IO.File.Exists(picfl)) {
                            Bitmap bitmap = new Bitmap(picfl);

                            float rate = G_scan.pic_hw_rate2(bitmap);
                            // The header width is scaled from its height as in dai_setpic but
                            // capped at G_sys.pic_hw instead of pic_w.
                            int pic_wk = (int)((float)G_sys.pb_h.Height * rate);
                            if (pic_wk < G_sys.pic_hw) {
                                G_sys.pb_h.Width = pic_wk;
                            } else {
                                G_sys.pb_h.Width = G_sys.pic_hw;
                            }
                            G_sys.pb_h.Image = bitmap;
                            G_sys.hp_name = picfl;

                        } else {
                            G_sys.pb_h.Image = null;
                            G_sys.hp_name = "";
                        }
                    } else {
                        G_sys.pb_h.Image = null;
                        G_sys.hp_name = "";
                    }
                } catch (Exception ex) {
                    string str = ex.Message;
                    G_sys.hp_name = "";
                }
            }
        }
        //
        private void pb_h_Paint(object sender, PaintEventArgs e) {
            // Marks are drawn over the header image only when one is loaded. Markdraw receives the
            // box's current size, which dai_hcreate may have narrowed.
            if (G_sys.pb_h.Image != null) {
                //マーク印
                G_scan.Markdraw(e.Graphics, G_sys.pb_h.Width, G_sys.pb_h.Height);
            }
        }
        private void pb_h_qr_Paint(object sender, PaintEventArgs e) {
        }
        // htmlヘッダー部作成の追加作成
        public void dai_hcreate() {
            // Builds the header block once per rebuild. It consists of a title bar, label and box
            // pairs for the 物件 details taken from G_sys.c1_*, and a picture box for the 物件 image.
            // The block is skipped while pb_h still exists, so dai_alldel must run first for new
            // values to appear.
            int margin_y = G_sys.margin_y;
            int margin_x = G_sys.margin_x;
            int t1 = 0, l1 = 0;
            //
            t1 = margin_y;
            l1 = margin_x;
            if (G_sys.pb_h == null) {
                //
                G_sys.hp_name = "";
                // The title bar spans the full panel width at the top, with text from
                // G_sys.p_title.
                G_sys.lb_h0 = new Label();
                G_sys.lb_h0.Top = 1;
                G_sys.lb_h0.Left = 0;
                G_sys.lb_h0.Height = G_sys.txt_hed;
                G_sys.lb_h0.Width = panel1.Size.Width;
                G_sys.lb_h0.BorderStyle = BorderStyle.None;
                G_sys.lb_h0.BackColor = Color.LightBlue;
                G_sys.lb_h0.Text = G_sys.p_title;
                panel1.Controls.Add(G_sys.lb_h0);
                t1 = G_sys.lb_h0.Bottom;
                //
                t1 += margin_y;
                l1 = margin_x;

                //物件
                G_sys.lb_h1 = new Label();
                G_sys.lb_h1.Top = t1;
                // Labels sit at half a margin from the left, and their boxes start right after the
                // label width. Each pair is placed at the Bottom of the one above.
                G_sys.lb_h1.Left = (l1 / 2);
                G_sys.lb_h1.Height = G_sys.lbl_hh;
                G_sys.lb_h1.Width = G_sys.lbl_hw;
                G_sys.lb_h1.BorderStyle = BorderStyle.None;
                G_sys.lb_h1.Text = "物件";
                panel1.Controls.Add(G_sys.lb_h1);
                G_sys.tb_h1 = new TextBox();
                G_sys.tb_h1.Top = t1;
                G_sys.tb_h1.Left = (l1 / 2) + G_sys.lb_h1.Width;
                G_sys.tb_h1.Height = G_sys.txt_hh;
                G_sys.tb_h1.Width = G_sys.txt_hw;
                G_sys.tb_h1.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h1.BackColor = Color.WhiteSmoke;
                G_sys.tb_h1.Multiline = true;
                G_sys.tb_h1.ReadOnly = true;
                G_sys.tb_h1.TabStop = false;
                G_sys.tb_h1.Text = G_sys.c1_bukk;
                panel1.Controls.Add(G_sys.tb_h1);
                //
                t1 = G_sys.tb_h1.Bottom;
                //住所
                G_sys.lb_h4 = new Label();
                G_sys.lb_h4.Top = t1;
                G_sys.lb_h4.Left = (l1 / 2);
                G_sys.lb_h4.Height = G_sys.lbl_hh;
                G_sys.lb_h4.Width = G_sys.lbl_hw;
                G_sys.lb_h4.BorderStyle = BorderStyle.None;
                G_sys.lb_h4.Text = "住所";
                panel1.Controls.Add(G_sys.lb_h4);
                // The address uses two boxes beside one label: a 60-pixel single-line box for
                // c1_zyuno, with the full-width c1_zyusyo box directly below it.
                G_sys.tb_h4y = new TextBox();
                G_sys.tb_h4y.Top = t1;
                G_sys.tb_h4y.Left = (l1 / 2) + G_sys.lb_h4.Width;
                G_sys.tb_h4y.Height = G_sys.txt_hh;
                G_sys.tb_h4y.Width = 60;
                G_sys.tb_h4y.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h4y.BackColor = Color.WhiteSmoke;
                G_sys.tb_h4y.Multiline = false;
                G_sys.tb_h4y.ReadOnly = true;
                G_sys.tb_h4y.TabStop = false;
                G_sys.tb_h4y.Text = G_sys.c1_zyuno;
                panel1.Controls.Add(G_sys.tb_h4y);
                t1 = G_sys.tb_h4y.Bottom;
                G_sys.tb_h4 = new TextBox();
                G_sys.tb_h4.Top = t1;
                G_sys.tb_h4.Left = (l1 / 2) + G_sys.lb_h4.Width;
                G_sys.tb_h4.Height = G_sys.txt_hh;
                G_sys.tb_h4.Width = G_sys.txt_hw;
                G_sys.tb_h4.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h4.BackColor = Color.WhiteSmoke;
                G_sys.tb_h4.Multiline = true;
                G_sys.tb_h4.ReadOnly = true;
                G_sys.tb_h4.TabStop = false;
                G_sys.tb_h4.Text = G_sys.c1_zyusyo;
                panel1.Controls.Add(G_sys.tb_h4);
                //
                t1 = G_sys.tb_h4.Bottom;
                //発注者 
                G_sys.lb_h3 = new Label();
                G_sys.lb_h3.Top = t1;
                G_sys.lb_h3.Left = (l1 / 2);
                G_sys.lb_h3.Height = G_sys.lbl_hh;
                G_sys.lb_h3.Width = G_sys.lbl_hw;
                G_sys.lb_h3.BorderStyle = BorderStyle.None;
                G_sys.lb_h3.Text = "発注者";
                panel1.Controls.Add(G_sys.lb_h3);
                G_sys.tb_h3 = new TextBox();
                G_sys.tb_h3.Top = t1;
                G_sys.tb_h3.Left = (l1 / 2) + G_sys.lb_h3.Width;
                G_sys.tb_h3.Height = G_sys.txt_hh;
                G_sys.tb_h3.Width = G_sys.txt_hw;
                G_sys.tb_h3.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h3.BackColor = Color.WhiteSmoke;
                G_sys.tb_h3.Multiline = true;
                G_sys.tb_h3.ReadOnly = true;
                G_sys.tb_h3.TabStop = false;
                G_sys.tb_h3.Text = G_sys.c1_hattyu;
                panel1.Controls.Add(G_sys.tb_h3);
                //
                t1 = G_sys.tb_h3.Bottom;
                //管理会社
                G_sys.lb_h5 = new Label();
                G_sys.lb_h5.Top = t1;
                G_sys.lb_h5.Left = (l1 / 2);
                G_sys.lb_h5.Height = G_sys.lbl_hh;
                G_sys.lb_h5.Width = G_sys.lbl_hw;
                G_sys.lb_h5.BorderStyle = BorderStyle.None;
                G_sys.lb_h5.Text = "管理会社";
                panel1.Controls.Add(G_sys.lb_h5);
                G_sys.tb_h5 = new TextBox();
                G_sys.tb_h5.Top = t1;
                G_sys.tb_h5.Left = (l1 / 2) + G_sys.lb_h5.Width;
                G_sys.tb_h5.Height = G_sys.txt_hh;
                G_sys.tb_h5.Width = G_sys.txt_hw;
                G_sys.tb_h5.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h5.BackColor = Color.WhiteSmoke;
                G_sys.tb_h5.Multiline = true;
                G_sys.tb_h5.ReadOnly = true;
                G_sys.tb_h5.TabStop = false;
                G_sys.tb_h5.Text = G_sys.c1_kanri;
                panel1.Controls.Add(G_sys.tb_h5);
                //
                t1 = G_sys.tb_h5.Bottom;
                //立会者
                G_sys.lb_h6 = new Label();
                G_sys.lb_h6.Top = t1;
                G_sys.lb_h6.Left = (l1 / 2);
                G_sys.lb_h6.Height = G_sys.lbl_hh;
                G_sys.lb_h6.Width = G_sys.lbl_hw;
                G_sys.lb_h6.BorderStyle = BorderStyle.None;
                G_sys.lb_h6.Text = "立会者";
                panel1.Controls.Add(G_sys.lb_h6);
                G_sys.tb_h6 = new TextBox();
                G_sys.tb_h6.Top = t1;
                G_sys.tb_h6.Left = (l1 / 2) + G_sys.lb_h6.Width;
                G_sys.tb_h6.Height = G_sys.txt_hh;
                G_sys.tb_h6.Width = G_sys.txt_hw;
                G_sys.tb_h6.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h6.BackColor = Color.WhiteSmoke;
                G_sys.tb_h6.Multiline = true;
                G_sys.tb_h6.ReadOnly = true;
                G_sys.tb_h6.TabStop = false;
                G_sys.tb_h6.Text = G_sys.c1_tanto;
                panel1.Controls.Add(G_sys.tb_h6);
                //
                t1 = G_sys.tb_h6.Bottom;
                //完了日
                G_sys.lb_h7 = new Label();
                G_sys.lb_h7.Top = t1;
                G_sys.lb_h7.Left = (l1 / 2);
                G_sys.lb_h7.Height = G_sys.lbl_hh;
                G_sys.lb_h7.Width = G_sys.lbl_hw;
                G_sys.lb_h7.BorderStyle = BorderStyle.None;
                G_sys.lb_h7.Text = "完了日";
                panel1.Controls.Add(G_sys.lb_h7);
                G_sys.tb_h7 = new TextBox();
                G_sys.tb_h7.Top = t1;
                G_sys.tb_h7.Left = (l1 / 2) + G_sys.lb_h6.Width;
                G_sys.tb_h7.Height = G_sys.txt_hh;
                G_sys.tb_h7.Width = G_sys.txt_hw;
                G_sys.tb_h7.BorderStyle = BorderStyle.FixedSingle;
                G_sys.tb_h7.BackColor = Color.WhiteSmoke;
                G_sys.tb_h7.Multiline = true;
                G_sys.tb_h7.ReadOnly = true;
                G_sys.tb_h7.TabStop = false;
                string tstr = G_sys.c1_date2;
                // The completion date c1_date2 is shown only when it is longer than one character
                // and contains 年. Anything else leaves the box empty.
                if (tstr.Length > 1) {
                    int pp = tstr.IndexOf("年");
                    if (pp < 0) {
                        G_sys.tb_h7.Text = "";
                    } else {
                        G_sys.tb_h7.Text = tstr;
                    }
                } else {
                    G_sys.tb_h7.Text = "";
                }
                panel1.Controls.Add(G_sys.tb_h7);

                //
                t1 = G_sys.tb_h7.Bottom;
                t1 += G_sys.margin_y;
                l1 = G_sys.margin_x;
                // The header picture is twice the slot picture size. The paint hook draws place
                // marks on top of it.
                G_sys.pb_h = new PictureBox();
                G_sys.pb_h.Left = l1;
                G_sys.pb_h.Top = t1;
                G_sys.pb_h.Width = G_sys.pic_w * 2;
                G_sys.pb_h.Height = G_sys.pic_h * 2;
                G_sys.pb_h.SizeMode = PictureBoxSizeMode.Zoom;
                G_sys.pb_h.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_h_Paint);

                // An image is loaded only when pic_hfl names an existing file. Its width is scaled
                // from the height and capped at twice pic_w, as in dai_setpic.
                if (!(string.IsNullOrEmpty(G_sys.pic_hfl))) {
                    if (System.IO.File.Exists(G_sys.pic_hfl)) {
                        Bitmap bitmap = new Bitmap(G_sys.pic_hfl);
                        //縦横比を変えないで拡大縮小
                        float rate = G_scan.pic_hw_rate2(bitmap);
                        int pic_wk = (int)((float)G_sys.pb_h.Height * rate);
                        if (pic_wk < G_sys.pic_w * 2) {
                            G_sys.pb_h.Width = pic_wk;
                        } else {
                            G_sys.pb_h.Width = G_sys.pic_w * 2;
                        }
                        G_sys.pb_h.Image = bitmap;
                        G_sys.hp_name = G_sys.pic_hfl;
                    }
                }
                // The slot counter is zeroed right after, so the first dai_addcreate uses slot 0.
                panel1.Controls.Add(G_sys.pb_h);

                //
                G_sys.pnl_pic_cnt = 0;
            }
        }
        // 表示アイテム削除
        public void dai_alldel() {
            // htmlヘッダー部
            if (G_sys.pb_h != null) {
                // Removes every dynamic control from panel1 and nulls the G_sys references. Images
                // are disposed before their boxes. Disposing a WinForms control also removes it
                // from its parent's Controls collection.
                if (G_sys.pb_h.Image != null) {
                    G_sys.pb_h.Image.Dispose();
                }
                G_sys.pb_h.Dispose();
                G_sys.pb_h = null;
                G_sys.hp_name = "";
            }
            if (G_sys.pb_h_qr != null) {
                if (G_sys.pb_h_qr.Image != null) {
                    G_sys.pb_h_qr.Image.Dispose();
                }
                G_sys.pb_h_qr.Dispose();
                G_sys.pb_h_qr = null;
            }
            // htmlヘッダー部
            if (G_sys.lb_h0 != null) {
                G_sys.lb_h0.Dispose();
                G_sys.lb_h0 = null;
            }
            if (G_sys.lb_h1 != null) {
                G_sys.lb_h1.Dispose();
                G_sys.lb_h1 = null;
            }
            if (G_sys.lb_h02 != null) {
                G_sys.lb_h02.Dispose();
                G_sys.lb_h02 = null;
            }
            if (G_sys.lb_h3 != null) {
                G_sys.lb_h3.Dispose();
                G_sys.lb_h3 = null;
            }
            if (G_sys.lb_h4 != null) {
                G_sys.lb_h4.Dispose();
                G_sys.lb_h4 = null;
            }
            if (G_sys.lb_h5 != null) {
                G_sys.lb_h5.Dispose();
                G_sys.lb_h5 = null;
            }
            if (G_sys.lb_h6 != null) {
                G_sys.lb_h6.Dispose();
                G_sys.lb_h6 = null;
            }
            if (G_sys.lb_h7 != null) {
                G_sys.lb_h7.Dispose();
                G_sys.lb_h7 = null;
            }
            if (G_sys.tb_h1 != null) {
                G_sys.tb_h1.Dispose();
                G_sys.tb_h1 = null;
            }
            if (G_sys.tb_h2 != null) {
                G_sys.tb_h2.Dispose();
                G_sys.tb_h2 = null;
            }
            if (G_sys.tb_h3 != null) {
                G_sys.tb_h3.Dispose();
                G_sys.tb_h3 = null;
            }
            if (G_sys.tb_h4y != null) {
                G_sys.tb_h4y.Dispose();
                G_sys.tb_h4y = null;
            }
            if (G_sys.tb_h4 != null) {
                G_sys.tb_h4.Dispose();
                G_sys.tb_h4 = null;
            }
            if (G_sys.tb_h5 != null) {
                G_sys.tb_h5.Dispose();
                G_sys.tb_h5 = null;
            }
            if (G_sys.tb_h6 != null) {
                G_sys.tb_h6.Dispose();
                G_sys.tb_h6 = null;
            }
            if (G_sys.tb_h7 != null) {
                G_sys.tb_h7.Dispose();
                G_sys.tb_h7 = null;
            }
            // 写真
            for (int p = 0; p < G_sys.pb.Length; p++) {
                // Every slot array is scanned in full rather than up to pnl_pic_cnt, so slots left
                // over from any earlier build are removed too.
                if (G_sys.pb[p] != null) {
                    if (G_sys.pb[p].Image != null) {
                        G_sys.pb[p].Image.Dispose();
                    }
                    G_sys.pb[p].Dispose();
                    G_sys.pb[p] = null;
                    G_sys.p_name[p] = "";
                }
            }
            for (int p = 0; p < G_sys.lb.Length; p++) {
                if (G_sys.lb[p] != null) {
                    G_sys.lb[p].Dispose();
                    G_sys.lb[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_1.Length; p++) {
                if (G_sys.tb_1[p] != null) {
                    G_sys.tb_1[p].Dispose();
                    G_sys.tb_1[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_2.Length; p++) {
                if (G_sys.tb_2[p] != null) {
                    G_sys.tb_2[p].Dispose();
                    G_sys.tb_2[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_3.Length; p++) {
                if (G_sys.tb_3[p] != null) {
                    G_sys.tb_3[p].Dispose();
                    G_sys.tb_3[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_4.Length; p++) {
                if (G_sys.tb_4[p] != null) {
                    G_sys.tb_4[p].Dispose();
                    G_sys.tb_4[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_8.Length; p++) {
                if (G_sys.tb_8[p] != null) {
                    G_sys.tb_8[p].Dispose();
                    G_sys.tb_8[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_9.Length; p++) {
                if (G_sys.tb_9[p] != null) {
                    G_sys.tb_9[p].Dispose();
                    G_sys.tb_9[p] = null;
                }
            }
            for (int p = 0; p < G_sys.tb_10.Length; p++) {
                if (G_sys.tb_10[p] != null) {
                    G_sys.tb_10[p].Dispose();
                    G_sys.tb_10[p] = null;
                }
            }
            // With the counter and the vertical position reset, the next dai_hcreate and
            // dai_addcreate calls start again at slot 0.
            G_sys.p_pic_LocY = 0;
            G_sys.pnl_pic_cnt = 0;
        }
        // **************************

        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            // 表示アイテム削除
            dai_alldel();
            // Frees the panel controls and the bound table, releases the G_scan mark state set up
            // in the constructor, and shows the caller's form.
            if (_daidt != null) {
                _daidt.Dispose();
            }
            G_scan.Markdeinit();
            start.Show();
        }
        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            //図を削除
            {
                // The preview and edit boxes are cleared only when an image is present. A previous
                // row without a readable photo leaves its text in place until it is overwritten
                // below.
                if (pictureBox1.Image != null) {
                    pictureBox1.Image.Dispose(); pictureBox1.Image = null;
                    txt_date.Text = ""; txt_jotai.Text = ""; txt_basyo.Text = ""; txt_kasyo.Text = "";
                    txt_jokyo.Text = ""; txt_teki2.Text = ""; txt_biko.Text = "";
                    t_markid.Text = ""; t_pics.Text = "";
                    G_sys.c2_pics = 0;
                }
            }
            // rw stays -1 when no row is selected, for example right after the grid is cleared,
            // and the handler then stops.
            int rw = -1;
            // 行の取得
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) {
                dataGridView1.ClearSelection();
                return;
            }

            // MultiSelect is off, so at most one row is selected and the loop yields its index.
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows) {
                rw = dr.Index;
            }
            if (rw < 0) return;
            //
            int rwcnt = daidt.Rows.Count;
            // An index outside the bound table clears the selection instead of reading data.
            if (rwcnt <= 0 || rw >= rwcnt) {
                dataGridView1.ClearSelection();
                return;
            }

            try {
                string c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11, c12, c13;
                int c14;
                // Every column is read by name, and ID is cast straight to int. A table missing a
                // column or holding a non-integer ID throws, and the outer catch reports corrupt
                // data.
                c1 = daidt.Rows[rw]["物件"].ToString();
                c2 = daidt.Rows[rw]["日付"].ToString();
                c3 = daidt.Rows[rw]["撮影日付"].ToString();
                c4 = daidt.Rows[rw]["状態"].ToString();
                //詳細
                c5 = daidt.Rows[rw]["場所"].ToString();
                c6 = daidt.Rows[rw]["箇所"].ToString();
                c7 = daidt.Rows[rw]["詳細箇所"].ToString();
                c8 = daidt.Rows[rw]["内容"].ToString();
                c9 = daidt.Rows[rw]["内容箇所"].ToString();
                c10 = daidt.Rows[rw]["状況"].ToString();
                c11 = daidt.Rows[rw]["摘要"].ToString();
                c12 = daidt.Rows[rw]["備考"].ToString();
                c13 = daidt.Rows[rw]["写真"].ToString();

                //写真台帳編集欄
                txt_date.Text = c3;
                txt_jotai.Text = c4;
                txt_basyo.Text = c5;
                txt_kasyo.Text = c6;
                txt_jokyo.Text = c10;
                txt_teki2.Text = c11;
                txt_biko.Text = c12;
                t_markid.Text = daidt.Rows[rw]["場所マーク"].ToString();
                string s15 = daidt.Rows[rw]["写真番号"].ToString();
                string s16 = daidt.Rows[rw]["写真情報"].ToString();
                c14 = (int)daidt.Rows[rw]["ID"];

                //写真 251025
                string s13 = _daidt.Rows[rw]["写真"].ToString();
                // _daidt is the grid's DataSource, so it holds the same row. The count of
                // ':'-separated photo names goes into t_pics and c2_pics, and the delete handler
                // needs more than one.
                int t = Dt_prc.Get_Picfl_Count(":", s13);
                t_pics.Text = t.ToString();

                // 写真番号 picks the entry to preview, resolved against the photo folder. The resolved
                // path is also kept in c2_pic.
                string s151 = Dt_prc.Get_Picfl(":", s15,s13);  
                string picflx151 = Dt_prc.pic_FlName(G_dir.bukken_dir, s151);
                try {
                    if (!(string.IsNullOrEmpty(picflx151))) {
                        if (System.IO.File.Exists(picflx151)) {
                            Bitmap bitmap = new Bitmap(picflx151);
                            //縦横比を変えないで拡大縮小
                            float rate = G_scan.pic_hw_rate2(bitmap);
                            // The preview is narrowed to the image's aspect ratio from its fixed
                            // height. The saved designer width is the maximum, so a wide image
                            // cannot grow the box beyond its layout.
                            int pic_wk = (int)((float)pictureBox1.Height * rate);
                            if (pic_wk < pbox1_svwidth) {
                                pictureBox1.Width = pic_wk;
                            } else {
                                pictureBox1.Width = pbox1_svwidth;
                            }
                            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox1.Image = bitmap;
                        }
                    }
                } catch (Exception ex) {
                    // A photo that fails to load leaves the preview empty, and the row's text
                    // still appears.
                    string s2 = ex.Message;
                }

                //
                G_sys.c2_sel = rw;
                // These c2_* values are the hand-off to other handlers. c2_sel drives reordering
                // and mark edits, c2_ts2_id is the record updated by b_txthen_C and
                // b_addpic_Click, and c2_pic_names, c2_pic_no and c2_op3_str are written back on
                // save.
                G_sys.c2_bukk = c1;
                G_sys.c2_date = date0;
                G_sys.c2_date2 = c3;
                G_sys.c2_jotai = c4;
                G_sys.c2_basyo1m = c5;
                G_sys.c2_basyo1s = c6;
                G_sys.c2_basyo2m = "";
                G_sys.c2_naiyo1m = " ";
                G_sys.c2_naiyo1s = "";
                G_sys.c2_jokyo = c10;
                G_sys.c2_teki = c11;
                // The 摘要 edit box shows the parts joined by spaces. b_txthen_C saves whatever text
                // this box holds.
                txt_teki2.Text = c11.Replace(":", " ");
                G_sys.c2_note = c12;
                G_sys.c2_pic = picflx151;
                G_sys.c2_markid = daidt.Rows[rw]["場所マーク"].ToString();
                G_sys.c2_pic_no = s15;
                G_sys.c2_op3_str = s16;
                G_sys.c2_pics = t;
                G_sys.c2_pic_names = s13;   //251024

                G_sys.c2_ts2_id = c14;
                // Scrolls panel1 to this row's slot. Slot rw starts (rw+3) slot heights plus a
                // margin down the panel, so a scroll of (rw+2) slot heights leaves one slot height
                // above it; rw 0 with pic_one_h 300 scrolls to 600.
                panel1.AutoScrollPosition = new Point(panel1.AutoScrollPosition.X, (rw + 2) * (G_sys.pic_one_h));
            } catch (Exception ex) {
                // A read failure marks err_err but keeps the window open. Only b_dai_C closes on
                // error.
                string s = ex.Message;
                MessageBox.Show("ファイルが破損しているかもしれません！\r\n終了して下さい！", "写真台帳データエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                err_err = 1;
            }
            // Focus moves to the 場所 box so the user can edit right away.
            this.ActiveControl = txt_basyo;
        }
        // **************************
        private void b_del_Click(object sender, EventArgs e) {
            // Deletes the selected record by its ID after confirmation. The prompt shows the
            // 1-based row number, and the list is then reloaded with row 0 selected.
            int db;
            int seli = 0;

            // 行の取得
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows) {
                seli = dr.Index;
            }
            if (seli < 0) return;
            //
            int rwcnt = daidt.Rows.Count;
            if (rwcnt <= 0 || seli >= rwcnt) return;

            if (DialogResult.Yes == MessageBox.Show((seli + 1) + "行目 写真台帳データを削除してよろしいですか？",
                        "写真台帳データの削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {

                // DBがオープンされているか
                if (G_db.tsbjctconn == null) {
                    db = DbClass.tsubj_Open(G_dir.home_dir);
                    if (db < 0) {
                        MessageBox.Show("写真台帳情報Open Err！", "写真台帳データの削除", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The delete is keyed by 物件, date and the ID read from the selected row, so grid
                // row and table row must still line up, which the disabled sorting keeps.
                int id = (int)daidt.Rows[seli]["ID"];
                db = DbClass.dai_Delete(bukk,date0,id);

                // 通常表示
                b_dai_C(0);
            }
        }
        // **************************
        // 写真台帳データ変更の抽出
        private void b_txthen_C(int sel) {
            // Writes the edit boxes and the stored c2_* values back to one record, then reloads
            // with row sel selected. sel is used only for the range check and the reselect; the
            // record updated is G_sys.c2_ts2_id, set by the last SelectionChanged.
            int rtn;
            //
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            if (sel < 0) return; //行の選択がない場合
            //
            int rwcnt = daidt.Rows.Count;
            if (rwcnt <= 0 || sel >= rwcnt) return;
            // DBがオープンされているか
            if (G_db.tsbjctconn == null) {
                rtn = DbClass.tsubj_Open(G_dir.home_dir);
                if (rtn < 0) {
                    MessageBox.Show("物件情報Open Err！", "変更", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The SET list rewrites every column. 詳細箇所, 内容 and 内容箇所 are always blanked, and 写真,
            // 写真番号 and 写真情報 come from the c2_* values instead of the form.
            string updatestr = "物件 = " + DbClass.Db_sqltxt(bukk) +
                                ",日付 = " + DbClass.Db_sqltxt(date0) +
                                ",撮影日付 = " + DbClass.Db_sqltxt(txt_date.Text) +
                                ",状態 = " + DbClass.Db_sqltxt(txt_jotai.Text) +
                                ",場所 = " + DbClass.Db_sqltxt(txt_basyo.Text) +
                                ",箇所 = " + DbClass.Db_sqltxt(txt_kasyo.Text) +
                                ",詳細箇所 = " + DbClass.Db_sqltxt("") +
                                ",内容 = " + DbClass.Db_sqltxt("") +
                                ",内容箇所 = " + DbClass.Db_sqltxt("") +
                                ",状況 = " + DbClass.Db_sqltxt(txt_jokyo.Text) +
                                ",摘要 = " + DbClass.Db_sqltxt(txt_teki2.Text) +
                                ",備考 = " + DbClass.Db_sqltxt(txt_biko.Text) +
                                ",写真 = " + DbClass.Db_sqltxt(G_sys.c2_pic_names)+
                                ",場所マーク = " + DbClass.Db_sqltxt(t_markid.Text) +
                                ",写真番号 = " + DbClass.Db_sqltxt(G_sys.c2_pic_no) +
                                ",写真情報 = " + DbClass.Db_sqltxt(G_sys.c2_op3_str);
            // The return value is not checked. The reload shows whatever the database now holds.
            rtn = DbClass.dai_Update2(updatestr, G_sys.c2_ts2_id);

            //表示切替
            b_dai_C(sel);
        }
        // 通常Excel変更ボタン押下
        private void b_txthen_Click(object sender, EventArgs e) {
            // Saves the edit boxes for the selected row after confirmation. The 場所 and 箇所 boxes
            // must both be non-empty.
            int del;
            int seli = 0;

            // 行の取得
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            foreach (DataGridViewRow dr in dataGridView1.SelectedRows) {
                seli = dr.Index;
            }
            if (seli < 0) return;
            //
            int rwcnt = daidt.Rows.Count;
            if (rwcnt <= 0 || seli >= rwcnt) return;
            //
            if (string.IsNullOrEmpty(txt_kasyo.Text) || (string.IsNullOrEmpty(txt_basyo.Text))) {
                // The record is left unchanged when either box is empty.
                MessageBox.Show("場所 箇所を入力して下さい！", "変更", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DialogResult.Yes == MessageBox.Show((seli + 1) + "行目 写真台帳データを変更してよろしいですか？",
                        "写真台帳データの削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {

                // DBがオープンされているか
                if (G_db.tsbjctconn == null) {
                    del = DbClass.tsubj_Open(G_dir.home_dir);
                    if (del < 0) {
                        MessageBox.Show("物件情報Open Err！", "変更", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The mark stored on the row is compared with the typed one. G_scan.MarkId_change
                // is called before the database update so the marks and the record change
                // together.
                string olid = _daidt.Rows[seli]["場所マーク"].ToString();
                G_sys.c2_markid = t_markid.Text;
                G_scan.MarkId_change(olid, G_sys.c2_markid);    //マークの差し替え

                // 通常表示
                b_txthen_C(seli);
            }
        }
        // 保存フォルダの表示
        private void b_outdata() {
            // Exports every record of this 物件 and date, with the header fields and all photo
            // bytes, into a single binary file. A marks file is copied beside it.
            int db;
            // DBがオープンされているか
            if (G_db.tsbjctconn == null) {
                db = DbClass.tsubj_Open(G_dir.home_dir);
                if (db < 0) {
                    MessageBox.Show("施工データがありません！", "施工データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // 砂時計マウスカーソル
            Cursor.Current = Cursors.WaitCursor;
            int datacnt;
            DataTable dtb = new DataTable();
            // The export ignores the display filters and always takes all records for bukk and
            // date0.
            string dbstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 日付 = " + DbClass.Db_sqltxt(date0);
            db = DbClass.dai_Get(dbstr, dtb);
            // Any return of zero or below from dai_Get aborts with the "no data" message before
            // the save dialog opens.
            if (db <= 0) {
                dtb.Dispose();
                Cursor.Current = Cursors.Default;
                MessageBox.Show("施工写真データがありません", "施工写真データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            datacnt = dtb.Rows.Count;
            Cursor.Current = Cursors.Default;


            // The default file name is the 物件 name followed by 写真1.bsk, in the photo folder. The
            // user is asked before an existing file is overwritten.
            saveFileDialog1.FileName = G_sys.c1_bukk + "写真1.bsk";
            saveFileDialog1.InitialDirectory = G_dir.bukken_dir;
            saveFileDialog1.Filter = "BINファイル(*.bsk)|*.bsk";
            saveFileDialog1.Title = "保存するファイルを指定してください";
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.CheckPathExists = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                Cursor.Current = Cursors.WaitCursor; // 砂時計マウスカーソル
                System.IO.FileStream fs = null;
                try {
                    //ファイルを開く
                    fs = new System.IO.FileStream(
                        saveFileDialog1.FileName, System.IO.FileMode.Create);
                    // The file starts with DtConst.daifl_id, written through the BinaryWriter
                    // overload for its type. After it comes a series of strings, each written as a
                    // 4-byte little-endian byte count and then its Shift_JIS bytes; a two-byte
                    // string is written as 2 followed by those 2 bytes.
                    System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                    //署名を書き込む
                    bw.Write(DtConst.daifl_id);
                    //「物件」を書き込む
                    byte[] signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_bukk);
                    // Header string order: 物件, date, 発注者, the two address parts, 管理会社, 立会者, note,
                    // completion date, c1_siryou, c1_op2, c1_op3 and the header image's bare name.
                    // A reader must follow this exact order.
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_date);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_hattyu);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_zyuno);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_zyusyo);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_kanri);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_tanto);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_note);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);
                    //「日付」を書き込む
                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_date2);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_siryou);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_op2);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);

                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(G_sys.c1_op3);
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);
                    //「写真名」を書き込む
                    signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(Dt_prc.pic_NameOnly(G_sys.c1_pic));
                    bw.Write(signs.Length);    //文字数
                    bw.Write(signs);
                    //「写真ファイル」を書き込む
                    long pic_size = 0;
                    byte[] picbuffer = null;
                    // The header image is written as an 8-byte length followed by the whole file.
                    // A missing file writes length 0 with no bytes after it.
                    if (!string.IsNullOrEmpty(G_sys.c1_pic) && System.IO.File.Exists(G_sys.c1_pic)) {
                        //ファイルを読み込む（bufferのサイズが大きすぎると無理かも）
                        picbuffer = System.IO.File.ReadAllBytes(G_sys.c1_pic);
                        pic_size = picbuffer.LongLength;
                        //ファイルサイズを書き込む
                        bw.Write(pic_size);
                        //ファイルを書き込む
                        bw.Write(picbuffer);
                    } else {
                        //ファイルサイズをただ書き込みだと無理かも
                        bw.Write(pic_size);
                    }
                    // The record count is written as an 8-byte value before the records.
                    long datacount = datacnt;
                    bw.Write(datacount);
                    //施工写真追加版
                    string c1 = "";
                    string c2 = "";
                    string c3 = "";
                    string c4 = "";
                    string c5 = "";
                    string c6 = "";
                    string c7 = "";
                    string c8 = "";
                    string c9 = "";
                    string c10 = "";
                    string c11 = "";
                    string c12 = "";
                    string c13 = "";
                    string c14 = "";
                    string c15 = "";
                    string c16 = "";
                    // Per record: twelve strings from 物件 to 備考, then 場所マーク, 写真番号 and 写真情報, then
                    // the ':'-separated 写真 list last. After that come the photo files in list
                    // order.
                    for (int p = 0; p < datacnt; p++) {
                        c1 = dtb.Rows[p]["物件"].ToString();
                        c2 = dtb.Rows[p]["日付"].ToString();
                        c3 = dtb.Rows[p]["撮影日付"].ToString();
                        c4 = dtb.Rows[p]["状態"].ToString();
                        //詳細
                        c5 = dtb.Rows[p]["場所"].ToString();
                        c6 = dtb.Rows[p]["箇所"].ToString();
                        c7 = dtb.Rows[p]["詳細箇所"].ToString();
                        c8 = dtb.Rows[p]["内容"].ToString();
                        c9 = dtb.Rows[p]["内容箇所"].ToString();
                        c10 = dtb.Rows[p]["状況"].ToString();
                        c11 = dtb.Rows[p]["摘要"].ToString();
                        c12 = dtb.Rows[p]["備考"].ToString();
                        c13 = dtb.Rows[p]["写真"].ToString();
                        c14 = dtb.Rows[p]["場所マーク"].ToString();
                        c15 = dtb.Rows[p]["写真番号"].ToString();
                        c16 = dtb.Rows[p]["写真情報"].ToString();

                        //「c1」を書き込む
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c1);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //「c2」を書き込む
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c2);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //「c3」を書き込む
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c3);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //「c4」を書き込む
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c4);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //場所
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c5);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //箇所
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c6);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //場所詳細
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c7);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c8);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //内容箇所
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c9);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //状況
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c10);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //摘要
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c11);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //備考
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c12);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //場所マーク
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c14);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //写真番号
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c15);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //写真情報
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c16);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //元写真名
                        signs = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(c13);
                        bw.Write(signs.Length);    //文字数
                        bw.Write(signs);
                        //写真ファイル
                        int picflcnt;
                        // Each name in the list adds an 8-byte length and its bytes. An empty name
                        // or a missing file writes length 0, so a reader can match the entries one
                        // to one with the names.
                        picflcnt = Dt_prc.Get_Picfl_Count(":", c13);
                        for (int o = 0; o < picflcnt; o++) {
                            //写真情報
                            string sapic = Dt_prc.Getint_Picfl(":", o, c13);
                            pic_size = 0;
                            if ((!string.IsNullOrEmpty(sapic)) && (System.IO.File.Exists(Dt_prc.pic_FlName(G_dir.bukken_dir, sapic)))) {
                                //ファイルを読み込む（bufferのサイズが大きすぎると無理かも）
                                picbuffer = System.IO.File.ReadAllBytes(Dt_prc.pic_FlName(G_dir.bukken_dir, sapic));
                                pic_size = picbuffer.LongLength;
                                //ファイルサイズを書き込む
                                bw.Write(pic_size);
                                //ファイルを書き込む
                                bw.Write(picbuffer);
                            } else {
                                //ファイルサイズをただ書き込みだと無理かも
                                bw.Write(pic_size);
                            }
                        }
                    }
                    //閉じる
                    bw.Close();
                    // Both streams are closed before the marks file is copied and the success
                    // message appears.
                    fs.Close();
                    bw.Dispose();
                    fs.Dispose();

                    // マーク印ファイルの保存 251118
                    try {
                        // The marks file goes next to the export under the same path, with every
                        // ".bsk" in it replaced by ".mrk". An existing file is overwritten, and a
                        // failed copy is swallowed, so the export is still reported as successful.
                        string mrkf = saveFileDialog1.FileName.Replace(".bsk", ".mrk");

                        string sorf = System.IO.Path.Combine(G_dir.bukken_dir, G_scan.Tmarkfile);
                        System.IO.File.Copy(sorf, mrkf, true);

                    } catch (Exception ee) {
                        string cce = ee.Message;
                    }
                    MessageBox.Show("施工写真データファイル( " + saveFileDialog1.FileName + " )を作成しました。",
                               "施工写真データ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                } catch (Exception ex) {
                    string fex = ex.Message;
                    // On a write failure, the file stream is closed and any error from closing is
                    // ignored, so the error message always appears.
                    try { if (fs != null) fs.Close(); } catch { }   // 書き残しの書き出しに失敗しても閉じる
                    MessageBox.Show("施工写真データを書き出せません！", "施工写真データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Cursor.Current = Cursors.Default;
            }
            dtb.Dispose();
        }
        // **************************
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Row header cells only: the default cell is painted, then the 1-based row number is
            // drawn right-aligned and vertically centred in the cell shrunk by 2 pixels per side.
            // Handled stops the grid from painting the cell again.
            if ((e.ColumnIndex < 0) && (e.RowIndex >= 0)) {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rct = e.CellBounds;
                rct.Inflate(-2, -2);

                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font, rct,
                    e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                e.Handled = true;
            }
        }
        /// <summary>
        /// Binary export of the records of this 物件 and date.
        /// </summary>
        private void 写真台帳データのエクスポートToolStripMenuItem_Click(object sender, EventArgs e) {
            b_outdata();
        }
        // **************************
        // 表の操作
        private void FuncToolStripMenuItem_Click(object sender, EventArgs e) {
            // Repainting the header box runs pb_h_Paint, which redraws the place marks over the
            // image.
            if (G_sys.pb_h.Image != null) {
                G_sys.pb_h.Refresh();
            }
        }
        /// <summary>
        /// Moves the selected record one row up. Moves are allowed only in the unfiltered view,
        /// because d_updown deletes every record of this 物件 and date and reinserts only the rows in
        /// the grid's table, which a filtered view would leave out.
        /// </summary>
        private void b_up_Click(object sender, EventArgs e) {
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            if (daidt.Rows.Count <= 0) return;
            if (G_sys.dai_select != 0) {
                MessageBox.Show("全データ表示時以外では\r\n施工写真データの位置の移動は出来ません！", "施工写真データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Moves the row last selected through c2_sel. updown 1 means up.
            d_updown(1, G_sys.c2_sel);
        }
        private void b_down_Click(object sender, EventArgs e) {
            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            if (daidt.Rows.Count <= 0) return;
            if (G_sys.dai_select != 0) {
                MessageBox.Show("全データ表示時以外では\r\n施工写真データの位置の移動は出来ません！", "施工写真データ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // updown 0 moves the record one row down, under the same unfiltered-view rule.
            d_updown(0, G_sys.c2_sel);
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }
        // **********************
        // 指定行列の文字色設定
        private void dgv_fcolor(int rw, int clm, Color colr) {
            // Only upper bounds are checked. A negative row or column reaches the indexer. Update
            // repaints the grid immediately.
            if (dataGridView1 == null) return;
            if (rw >= dataGridView1.Rows.Count) return;
            if (clm >= dataGridView1.Columns.Count) return;
            dataGridView1[clm, rw].Style.ForeColor = colr;
            dataGridView1.Update();
        }
        // 指定行列の文字色設定(選択時)
        private void dgv_sfcolor(int rw, int clm, Color colr) {
            if (dataGridView1 == null) return;
            if (rw >= dataGridView1.Rows.Count) return;
            if (clm >= dataGridView1.Columns.Count) return;
            dataGridView1[clm, rw].Style.SelectionForeColor = colr;
            dataGridView1.Update();
        }
        // 指定行列の背景色設定
        private void dgv_bcolor(int rw, int clm, Color colr) {
            // Color.Empty leaves the cell's colour unchanged. Unlike the other three helpers, this
            // one does not force a repaint, so the loop in b_dai_C can tint many cells cheaply.
            if (dataGridView1 == null) return;
            if (rw >= dataGridView1.Rows.Count) return;
            if (clm >= dataGridView1.Columns.Count) return;
            if (colr != Color.Empty)
                dataGridView1[clm, rw].Style.BackColor = colr;
        }
        // 指定行列の背景色設定(選択時)
        private void dgv_sbcolor(int rw, int clm, Color colr) {
            if (dataGridView1 == null) return;
            if (rw >= dataGridView1.Rows.Count) return;
            if (clm >= dataGridView1.Columns.Count) return;
            dataGridView1[clm, rw].Style.SelectionBackColor = colr;
            dataGridView1.Update();
        }
        // **********************
        private void pictureBox_Click(object sender, EventArgs e) {
            // Any panel slot picture with an image opens a modal viewer. Slots without an image
            // ignore the click.
            var pictureBox = (PictureBox)sender;
            if (pictureBox.Image != null) {
                F_Pic frm = new F_Pic(pictureBox.Image);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Changing either filter reloads from the database and selects row 0.
        /// </summary>
        private void c_Box1_CheckedChanged(object sender, EventArgs e) {
            b_dai_C(0);
        }

        private void c_Box2_CheckedChanged(object sender, EventArgs e) {
            b_dai_C(0);
        }

        private void b_mark_Click(object sender, EventArgs e) {
            // The mark dialog needs a scan file path, a non-empty loaded list and a non-empty mark
            // ID, which the designer limits to two characters.
            if (string.IsNullOrEmpty(G_sys.scan_flpath)) {
                return;
            }
            if (_daidt == null) return;

            if (_daidt_cnt <= 0) return;

            //マーク設定
            if (string.IsNullOrEmpty(t_markid.Text)) {
                MessageBox.Show("場所マークのIDを入力して下さい！", "場所マーク設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The old mark is read from the row in c2_sel, the row last selected.
            string oldmarkid = _daidt.Rows[G_sys.c2_sel]["場所マーク"].ToString();

            G_sys.c2_markid = t_markid.Text;

            F_mark frm = new F_mark(oldmarkid, G_sys.c2_markid);
            DialogResult rtn = frm.ShowDialog();
            frm.Dispose();

            //変更のある場合は、保存 251118
            if ((rtn==DialogResult.Yes) && (!t_markid.Text.Equals(oldmarkid))) {
                // The record is saved only when the dialog returns Yes and the typed ID differs
                // from the stored one. b_txthen_C writes t_markid into 場所マーク together with the
                // other edit boxes.
                b_txthen_C(G_sys.c2_sel);
            }
        }

        private void 場所マークを全てクリアするToolStripMenuItem_Click(object sender, EventArgs e) {
            // After confirmation, every mark is cleared and the cleared state is saved through
            // G_scan. The header image is then repainted so no marks remain drawn.
            if (DialogResult.Yes == MessageBox.Show("場所マークを全てクリアしてよろしいですか？", "場所マークのクリア", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                //場所マーク消去
                G_scan.Markallclr();
                G_scan.Marksave();
                if (G_sys.pb_h.Image != null) {
                    G_sys.pb_h.Refresh();
                }
            }
        }

        private void 写真台帳をEXCELファイルに出力ToolStripMenuItem_Click(object sender, EventArgs e) {
            //Monoでは ProgID を問えないので、Excel(stubs)へそのまま進む
            if (Type.GetType("Mono.Runtime") != null || Type.GetTypeFromProgID("Excel.Application") != null) {
                // Runs on Mono, or when the Excel ProgID resolves. Any other case gets the "not
                // installed" message and no file.
                System.Windows.Forms.SaveFileDialog savedlg = new System.Windows.Forms.SaveFileDialog();
                //[ファイルにする]ダイアログ表示
                savedlg.OverwritePrompt = true;
                savedlg.FileName = bukk + "_写真台帳.xlsx";
                savedlg.InitialDirectory = G_dir.bukken_dir;
                savedlg.Filter = "Excel ファイル (*.xlsx)|*.xlsx";
                savedlg.DefaultExt = "xlsx";
                savedlg.Title = "施工写真台帳の作成ファイルを設定してください";
                savedlg.RestoreDirectory = true;
                savedlg.CheckFileExists = false;
                savedlg.CheckPathExists = true;
                savedlg.AddExtension = true;

                // Cancelling or leaving the name empty ends the handler without writing.
                DialogResult res = savedlg.ShowDialog();
                if (string.IsNullOrEmpty(savedlg.FileName) || res != DialogResult.OK) {
                    savedlg.Dispose();
                    return;
                }
                savedlg.Dispose();

                string savename = savedlg.FileName;
                // The chosen path goes to excl.f_Write together with the sheet name "sheetpic".
                excl.f_Write(savename, "sheetpic");
            } else {
                MessageBox.Show(this, "Excelがインストールされていません！");
            }


        }

        /// <summary>
        /// A left click on the preview opens the same modal viewer as the panel slots. Other
        /// buttons, or an empty preview, do nothing.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e) {
            if (pictureBox1.Image != null) {
                if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                    F_Pic frm = new F_Pic(pictureBox1.Image);
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }

        }

        /// <summary>
        /// Appends a photo to the selected record. F_txtent2 runs in mode 1 to pick the photo, the
        /// record is read by c2_ts2_id, and the update appends the name to 写真 and the entered 摘要
        /// part to 摘要.
        /// </summary>
        private void b_addpic_Click(object sender, EventArgs e) {
            int db;
            int rtn = 0;
            //追加用の変数
            string bat1 = "", bat2 = "", bat3 = "", bat4 = "", bat5 = "", bat6 = "", bat7 = "", bat8 = "", bat9 = "", bat14 = "", bat15 = "", bat16 = "";

            if (G_sys.licen_f != 1 && G_sys.licen_f != 2 &&
                  G_sys.licen_f != 3) {
                return;
            }

            DataTable daidt = (DataTable)dataGridView1.DataSource;
            if (daidt == null) return;
            // A record must already exist, because the photo is added to the row selected last,
            // identified by G_sys.c2_ts2_id.
            if (daidt.Rows.Count <= 0) return;

            string cchk = "";
            this.Hide();
            // This window is hidden while F_txtent2 runs. Cancel shows it again and stops.
            using (F_txtent2 frm2 = new F_txtent2(1, bukk, G_dir.bukken_dir)) {
                frm2.ShowDialog();
                if (frm2.DialogResult != DialogResult.OK) {
                    this.Show();
                    return;
                }
            }
            this.Show();
            bat1 = G_sys.pic_bukk;
            bat2 = G_sys.pic_date2;
            bat3 = G_sys.pic_jotai;
            bat4 = G_sys.pic_basyo;
            bat5 = G_sys.pic_kasyo;
            bat8 = G_sys.pic_jokyo;
            bat9 = G_sys.pic_teki;
            bat7 = G_sys.pic_naiyo1s;
            // cchk is built the same way bpicsele_Click built 写真情報. bat6 is still empty at this
            // point, so the two strings are comparable.
            cchk = bat1 + bat3 + bat4 + bat5 + bat6 + bat7 + bat8;

            if (!(string.IsNullOrEmpty(G_sys.pic_fl))) {
                // DBがオープンされているか
                if (G_db.tsbjctconn == null) {
                    db = DbClass.tsubj_Open(G_dir.home_dir);
                    if (db < 0) {
                        MessageBox.Show("物件情報Open Err！", "追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //
                Cursor.Current = Cursors.WaitCursor; // 砂時計マウスカーソル

                // The record is fetched by its ID alone. Only a positive return from dai_Get is
                // treated as found, and row 0 is used.
                string dbwhere = "ID = " + G_sys.c2_ts2_id;
                DataTable idt = new DataTable();
                string pic_names = "";
                int addok = 0;
                string picinf, addnm;
                db = DbClass.dai_Get(dbwhere, idt);
                if (db > 0) {
                    addnm = Dt_prc.pic_NameOnly(G_sys.pic_fl);
                    addok = 0;
                    picinf = idt.Rows[0]["写真情報"].ToString();
                    pic_names = idt.Rows[0]["写真"].ToString();
                    int picflcnt = Dt_prc.Get_Picfl_Count(":", pic_names);
                    for (int c = 0; c < picflcnt; c++) {
                        string picnm = Dt_prc.Getint_Picfl(":", c, pic_names);
                        if (!string.IsNullOrEmpty(picnm)) {
                            // A bare name already present among the record's photos blocks the
                            // add, with an error message.
                            if (addnm.Equals(picnm)) {
                                addok = 1; break;
                            }
                        }
                    }
                    if (addok != 0) {
                        Cursor.Current = Cursors.Default; // カーソルを戻す
                        MessageBox.Show("既に登録されています！", "施工写真の追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor.Current = Cursors.WaitCursor; // 砂時計マウスカーソル
                    }
                    // A mismatch between the new information and the stored 写真情報 asks for
                    // confirmation. No sets addok to 1, so nothing is written.
                    if ((!(cchk.Equals(picinf))) && (addok == 0)) {
                        Cursor.Current = Cursors.Default; // カーソルを戻す
                        if (DialogResult.Yes != MessageBox.Show("施工情報が異なります。追加しますか？", "施工写真の追加", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                            addok = 1;
                        }
                        Cursor.Current = Cursors.WaitCursor; // 砂時計マウスカーソル
                    }
                    if (addok == 0) {
                        pic_names = idt.Rows[0]["写真"].ToString();
                        int piccnt = Dt_prc.Get_Picfl_Count(":", pic_names);
                        // c2_pic_maxentrys caps the photos per record. For example, with a cap of
                        // 4 and 4 names stored, the add is refused.
                        if (piccnt < G_sys.c2_pic_maxentrys) {
                            // The new name goes to the end of the ':' list, so existing 写真番号
                            // indexes keep pointing at the same photos.
                            pic_names = Dt_prc.Add_Picfl(":", pic_names, addnm);
                            bat1 = idt.Rows[0]["物件"].ToString();
                            bat14 = idt.Rows[0]["日付"].ToString();
                            bat2 = idt.Rows[0]["撮影日付"].ToString();
                            bat3 = idt.Rows[0]["状態"].ToString();
                            bat4 = idt.Rows[0]["場所"].ToString();
                            bat5 = idt.Rows[0]["箇所"].ToString();
                            bat6 = idt.Rows[0]["詳細箇所"].ToString();
                            bat7 = idt.Rows[0]["内容箇所"].ToString();
                            bat8 = idt.Rows[0]["状況"].ToString();
                            // The newly entered 摘要 part is appended through Dt_prc.Add_teki with
                            // ':' to the stored 摘要, keeping photos and 摘要 parts in parallel lists.
                            bat9 = Dt_prc.Add_teki(":", idt.Rows[0]["摘要"].ToString(), bat9);
                            string bat21 = idt.Rows[0]["備考"].ToString();
                            // bat14 ends up holding 場所マーク. The 日付 value read into it two lines
                            // earlier is replaced here, and the update takes its 日付 from
                            // G_sys.c1_date.
                            bat14 = idt.Rows[0]["場所マーク"].ToString();
                            bat15 = idt.Rows[0]["写真番号"].ToString();
                            bat16 = idt.Rows[0]["写真情報"].ToString();
                            // Except for 写真 and 摘要, every column is rewritten with its stored
                            // value. 物件 and 日付 come from G_sys.c1_bukk and c1_date.
                            string strsql = "物件 = " + DbClass.Db_sqltxt(G_sys.c1_bukk)+","
                                  + "日付 = " + DbClass.Db_sqltxt(G_sys.c1_date) +","
                                  + "撮影日付 = " + DbClass.Db_sqltxt(bat2) + ","
                                  + "状態 = " + DbClass.Db_sqltxt(bat3) + ","
                                  + "場所 = " + DbClass.Db_sqltxt(bat4) + ","
                                  + "箇所 = " + DbClass.Db_sqltxt(bat5) + ","
                                  + "詳細箇所 = " + DbClass.Db_sqltxt(bat6) + ","
                                  + "内容 = " + DbClass.Db_sqltxt("") +","
                                  + "内容箇所 = " + DbClass.Db_sqltxt(bat7) +","
                                  + "状況 = " + DbClass.Db_sqltxt(bat8) +","
                                  + "摘要 = " + DbClass.Db_sqltxt(bat9) +","
                                  + "備考 = " + DbClass.Db_sqltxt(bat21) + ","
                                  + "写真 = " + DbClass.Db_sqltxt(pic_names) +","
                                  + "場所マーク = " + DbClass.Db_sqltxt(bat14) + ","
                                  + "写真番号 = " + DbClass.Db_sqltxt(bat15) + ","
                                  + "写真情報 = " + DbClass.Db_sqltxt(bat16);
                            db = DbClass.dai_Update2(strsql, G_sys.c2_ts2_id);
                            if (db == 0) {
                                rtn++;
                            }
                        } else {
                            Cursor.Current = Cursors.Default; // カーソルを戻す
                            MessageBox.Show("これ以上追加出来ません！", "施工写真の追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Cursor.Current = Cursors.WaitCursor; // 砂時計マウスカーソル
                        }
                    }
                }
                idt.Dispose();
            }
            Cursor.Current = Cursors.Default;
            // Only a zero return from the update counts. The list then reloads and reselects the
            // row in c2_sel.
            if (rtn != 0) {
                MessageBox.Show("施工写真を追加しました。", "施工写真の追加", MessageBoxButtons.OK, MessageBoxIcon.Information);
                b_dai_C(G_sys.c2_sel);
            } else {
                MessageBox.Show("施工写真は追加されませんでした！", "施工写真の追加", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Removes one photo from the selected record. It needs a preview image and at least two
        /// photos, so the last photo of a record can never be removed this way.
        /// </summary>
        private void 施工写真の削除ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (pictureBox1.Image == null) {
                return;
            }
            if (G_sys.c2_pics <= 1) {
                return;
            }

            //251024
            G_sys.c2_selpicidx = 0;
            G_sys.c2_selpicfl = "";
            // F_selpic lets the user pick a photo, and its index is read back from
            // G_sys.c2_selpicidx. Any result other than Yes cancels.
            F_selpic frm1 = new F_selpic(G_sys.c2_bukk, G_sys.c2_pics, G_sys.c2_pic_names, "施工写真削除の指定");
            DialogResult resu = frm1.ShowDialog();
            frm1.Dispose();
            if (resu != DialogResult.Yes) {
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("指定した写真を削除してよろしいですか？", "施工写真の削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                return;
            }
            // An empty result from Delint_Picfl is treated as "nothing removed", and no save
            // happens.
            string s1 = Dt_prc.Delint_Picfl(":", G_sys.c2_selpicidx, G_sys.c2_pic_names);
            if (!(s1.Equals(""))) {
                //施工写真の削除
                G_sys.c2_pic_names = s1;
                string s2 = G_sys.c2_pic_no;
                int f2 = Dt_prc.Get_Picfl_Count(":", G_sys.c2_pic_names);
                int m2 = 0;
                // The shown-photo index is checked against the shorter list. Example: three photos
                // with index 2 shown, after one is removed, leave count 2, and 2 ≥ 2 resets the
                // index to 0.
                if (!(int.TryParse(s2, out m2))) {
                    m2 = 0;
                }
                if (m2 >= f2) {
                    m2 = 0;
                    G_sys.c2_pic_no = m2.ToString();
                }
                //摘要　　削除 251124
                G_sys.c2_teki = Dt_prc.Delint_Picfl(":", G_sys.c2_selpicidx, G_sys.c2_teki);
                // The same index is removed from the 摘要 list so the 摘要 parts stay aligned with the
                // photos, and the result is placed in txt_teki2 before b_txthen_C saves the
                // record.
                txt_teki2.Text = G_sys.c2_teki;    // b_txthen_C は txt_teki2 を保存する
                //
                b_txthen_C(G_sys.c2_sel);
            }
        }

        /// <summary>
        /// Chooses which of the record's photos is shown. The same two-photo minimum applies, and
        /// the record is saved only when the chosen index differs from the stored 写真番号.
        /// </summary>
        private void 施工写真の設定ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (pictureBox1.Image == null) {
                return;
            }
            if (G_sys.c2_pics <= 1) {
                return;
            }

            G_sys.c2_selpicidx = 0;
            G_sys.c2_selpicfl = "";

            F_selpic frm1 = new F_selpic(G_sys.c2_bukk, G_sys.c2_pics, G_sys.c2_pic_names, "施工写真表示の設定");
            DialogResult resu = frm1.ShowDialog();
            frm1.Dispose();

            if (resu != DialogResult.Yes) {
                return;
            }
            // The index picked in F_selpic becomes the new 写真番号 as text. b_txthen_C writes
            // G_sys.c2_pic_no into that column.
            string p1 = G_sys.c2_selpicidx.ToString();
            if (!(G_sys.c2_pic_no.Equals(p1))) {
                G_sys.c2_pic_no = p1;
                //
                b_txthen_C(G_sys.c2_sel);
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        /// <summary>
        /// The photo-select button reuses the menu handler, with all of its checks.
        /// </summary>
        private void b_selpic_Click(object sender, EventArgs e) {
            施工写真の設定ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The photo-delete button likewise forwards to the menu handler, including its two-photo
        /// minimum and its confirmation.
        /// </summary>
        private void b_delpic_Click(object sender, EventArgs e) {
            施工写真の削除ToolStripMenuItem_Click(sender, e);
        }
    }
}
