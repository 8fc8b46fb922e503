/*
 * Starts the main window Formbuk_t as the program starts it, then works it through its private
 * fields and Click handlers by reflection. Start closes any open settings database and points
 * XDG_CONFIG_HOME at a fresh folder. It then stores the test's home there with hm_Update and shows
 * the window, which lists that home's properties. The tests check the database rows, the property
 * folders and files, and the static G_sys and G_dir values set by choosing a row or pressing a
 * button. Dialogs are answered through TestEnv.Answer.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class FormbukTests
    {
        const string Date = "2026年12月18日";

        /// The main window started as the program starts it, with `home` already kept in a temp SEKOUSYS.db.
        static Formbuk_t Start(string home)
        {
            // hm_Close comes first, so hm_Get opens the settings file in the new config folder.
            DbClass.hm_Close();
            // This value is not restored afterwards; each Start sets a new folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
                Path.Combine(Path.GetTempPath(), "sekou_cfg_" + Guid.NewGuid().ToString("N")));
            Assert.True(DbClass.hm_Get() >= 0);
            Assert.True(DbClass.hm_Update(home) >= 0);
            var f = new Formbuk_t();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Reads a private field of the window, such as one of its controls.
        /// </summary>
        static T Ctl<T>(Formbuk_t f, string name) =>
            (T)typeof(Formbuk_t).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        static void Call(Formbuk_t f, string name, params object[] args) =>
            typeof(Formbuk_t).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);

        /// <summary>
        /// Handlers are named after the button plus _Click and take a sender and EventArgs.
        /// </summary>
        static void Click(Formbuk_t f, string button) => Call(f, button + "_Click", null, EventArgs.Empty);

        static DataTable Rows(string table, string where)
        {
            var dt = new DataTable();
            // Any table name other than "bukken" reads ledger rows with dai_Get; bukk_Get is given
            // an empty order.
            if (table == "bukken") DbClass.bukk_Get(where, "", dt); else DbClass.dai_Get(where, dt);
            return dt;
        }

        static void Insert(string bukk, string zyusyo, string pic)
        {
            // The twelve values in column order. Only the name, the address and the picture vary;
            // the rest are fixed.
            Assert.Equal(0, DbClass.bukk_Insert(string.Join(",", DbClass.Db_sqltxt(bukk), DbClass.Db_sqltxt(Date),
                "'発注'", DbClass.Db_sqltxt(zyusyo), "'管理'", "'立会'", "'備考'", "'2027年1月31日'",
                DbClass.Db_sqltxt(pic), "'a.pdf'", "'s2'", "'s3'")));
        }

        [Fact]
        public void Start_UnlicensedWithoutKey_ListsHomeAndFillsChosenProperty()
        {
            string home = TestEnv.NewHome();
            Insert("佐藤邸", "", "");
            Insert("山田邸", "123-4567&東京都新宿区", Path.Combine(home, "plan.png"));
            // licen_f is set to 1 before the window starts.
            G_sys.licen_f = 1;
            Formbuk_t f = Start(home);
            try
            {
                // With no licence key, the window must leave licen_f outside 1 to 3.
                Assert.NotInRange(G_sys.licen_f, 1, 3);
                Assert.Equal(home, G_dir.home_dir);
                DataGridView grid = Ctl<DataGridView>(f, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                // Moving CurrentCell to row 1 makes the window copy that row into the G_sys.c1_
                // values straight away.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.Equal("山田邸", G_sys.c1_bukk);
                Assert.Equal(Date, G_sys.c1_date);
                // The long date in its eight-digit form.
                Assert.Equal("20261218", G_sys.c1_serdate);
                // The stored address 123-4567&東京都新宿区 is split at & into c1_zyuno and c1_zyusyo.
                Assert.Equal("123-4567", G_sys.c1_zyuno);
                Assert.Equal("東京都新宿区", G_sys.c1_zyusyo);
                Assert.Equal("2027年1月31日", G_sys.c1_date2);
                Assert.Equal(Path.Combine(home, "plan.png"), G_sys.c1_pic);
                // scan_flpath follows c1_pic.
                Assert.Equal(G_sys.c1_pic, G_sys.scan_flpath);
                Assert.Equal("a.pdf", G_sys.c1_siryou);
                Assert.Equal("s3", G_sys.c1_op3);
                // Going back to 佐藤邸, whose address and picture are empty, clears the values set
                // from 山田邸.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.Equal("佐藤邸", G_sys.c1_bukk);
                Assert.Equal("", G_sys.c1_zyusyo);
                Assert.Equal("", G_sys.scan_flpath);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Register_InsertsAllColumnsAndFolder_ThenChange()
        {
            string home = TestEnv.NewHome();
            Formbuk_t f = Start(home);
            try
            {
                Ctl<TextBox>(f, "t_bukk").Text = "山田邸";
                Ctl<DateTimePicker>(f, "dtp_date").Value = new DateTime(2026, 12, 18);
                // With dtp_date2 unchecked, the 完了日 column is stored empty.
                Ctl<DateTimePicker>(f, "dtp_date2").Checked = false;
                Ctl<TextBox>(f, "t_hattyu").Text = "山田";
                Ctl<TextBox>(f, "t_zyuno").Text = "123-4567";
                Ctl<TextBox>(f, "t_zyusyo").Text = "東京都";
                Ctl<TextBox>(f, "t_note").Text = "メモ";
                // b_ins must write all twelve columns: the address as number&address, and empty
                // text for the end date and the fields left unset. It must also make the folder
                // name_yyyyMMdd in home and choose the new property.
                Click(f, "b_ins");
                DataTable dt = Rows("bukken", "");
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(new object[] { "山田邸", Date, "山田", "123-4567&東京都", "", "", "メモ", "", "", "", "", "" },
                             dt.Rows[0].ItemArray);
                Assert.True(Directory.Exists(Path.Combine(home, "山田邸_20261218")));
                Assert.Equal("山田邸", G_sys.c1_bukk);

                Ctl<TextBox>(f, "t_note").Text = "変更後";
                Ctl<DateTimePicker>(f, "dtp_date2").Value = new DateTime(2027, 1, 31);
                Ctl<DateTimePicker>(f, "dtp_date2").Checked = true;
                // b_upd writes the end date in the long form 2027年1月31日 and keeps the address
                // joined as before.
                Click(f, "b_upd");
                DataRow r = Rows("bukken", "").Rows[0];
                Assert.Equal("変更後", r["備考"]);
                Assert.Equal("2027年1月31日", r["完了日"]);
                Assert.Equal("123-4567&東京都", r["住所"]);
                // c1_note follows the updated remark without the row being chosen again.
                Assert.Equal("変更後", G_sys.c1_note);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Register_RefusesEmptyNameAndSameNameAndDate()
        {
            string home = TestEnv.NewHome();
            Insert("山田邸", "", "");
            Formbuk_t f = Start(home);
            try
            {
                Ctl<DateTimePicker>(f, "dtp_date").Value = new DateTime(2026, 12, 18);
                // A name of blanks only and a name already registered on the same date are both
                // refused with a message answered OK.
                foreach (string name in new[] { "  ", "山田邸" })
                {
                    Ctl<TextBox>(f, "t_bukk").Text = name;
                    using (TestEnv.Answer(DialogResult.OK))
                        Click(f, "b_ins");
                }
                // Both attempts were refused, so the table still holds the one inserted row.
                Assert.Equal(1, Rows("bukken", "").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Delete_RemovesPropertyItsLedgerRowsAndMarkFile_PhotosStay()
        {
            string home = TestEnv.NewHome();
            Insert("山田邸", "", "");
            Insert("佐藤邸", "", "");
            // Each property gets one ledger row with photo p.jpg, so the delete can be seen to
            // touch only 山田邸's row.
            foreach (string b in new[] { "山田邸", "佐藤邸" })
                Assert.Equal(0, DbClass.dai_Insert(DbClass.Db_sqltxt(b) + "," + DbClass.Db_sqltxt(Date) + ",'','','','','','','','','','','p.jpg','','','',1"));
            string dir = Path.Combine(home, "山田邸_20261218");
            Directory.CreateDirectory(dir);
            // A mark file and a photo in 山田邸's folder: the delete must remove the first and keep
            // the second.
            File.WriteAllText(Path.Combine(dir, G_scan.Tmarkfile), "m");
            File.WriteAllText(Path.Combine(dir, "p.jpg"), "p");
            Formbuk_t f = Start(home);
            try
            {
                DataGridView grid = Ctl<DataGridView>(f, "dataGridView1");
                // The list puts 佐藤邸 first, so row 1 is 山田邸.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.Equal("山田邸", G_sys.c1_bukk);
                // Yes answers the confirmation.
                using (TestEnv.Answer(DialogResult.Yes))
                    Click(f, "b_del");
                Assert.Equal(0, Rows("bukken", "物件 = '山田邸'").Rows.Count);
                Assert.Equal(0, Rows("s_daityo", "物件 = '山田邸'").Rows.Count);
                Assert.Equal(1, Rows("s_daityo", "物件 = '佐藤邸'").Rows.Count);
                Assert.False(File.Exists(Path.Combine(dir, G_scan.Tmarkfile)));
                Assert.True(File.Exists(Path.Combine(dir, "p.jpg")));
                // The grid is reloaded with 佐藤邸 alone.
                Assert.Equal(1, grid.Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Picture_GoesToColumnAndToC1PicAndScanPath()
        {
            string home = TestEnv.NewHome();
            Insert("山田邸", "", "");
            Formbuk_t f = Start(home);
            try
            {
                string pic = Path.Combine(home, "山田邸_20261218", "山田邸_scan.jpg");
                // pic_Set is called directly with a path, which the test never creates. It must
                // write the path to the property's 写真 column and to both static values.
                Call(f, "pic_Set", pic);
                Assert.Equal(pic, Rows("bukken", "").Rows[0]["写真"]);
                Assert.Equal(pic, G_sys.c1_pic);
                Assert.Equal(pic, G_sys.scan_flpath);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void HomeChange_KeepsNewFolderAndListsItsProperties()
        {
            string home = TestEnv.NewHome();
            Insert("山田邸", "", "");
            string home2 = TestEnv.NewHome();
            // Closes the databases left open by the second NewHome before the window starts on the
            // first home.
            DbClass.alldb_Close();
            Formbuk_t f = Start(home);
            try
            {
                // The folder dialog's SelectedPath is set beforehand and its result is answered
                // OK, so b_home takes home2.
                Ctl<FolderBrowserDialog>(f, "folderBrowserDialog1").SelectedPath = home2;
                using (TestEnv.Answer(DialogResult.OK))
                    Click(f, "b_home");
                Assert.Equal(home2, G_dir.home_dir);
                // The database folder G_db.db_bkkh follows the new home.
                Assert.Equal(home2, G_db.db_bkkh);
                // home2 has no properties, so the grid is empty and no property is chosen.
                Assert.Equal(0, Ctl<DataGridView>(f, "dataGridView1").Rows.Count);
                Assert.Equal("", G_sys.c1_bukk);
                // Reading the settings again gives home2, so the change is stored in the file, not
                // only in memory.
                DbClass.hm_Get();
                Assert.Equal(home2, G_dir.home_dir);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void OpenLedger_HidesMainWindowUntilForm1Closes()
        {
            string home = TestEnv.NewHome();
            Insert("山田邸", "", "");
            Formbuk_t f = Start(home);
            try
            {
                // b_open must open Form1 for the chosen property and hide this window.
                Click(f, "b_open");
                Assert.False(f.Visible);
                Form1 led = null;
                // The ledger window is looked up in Application.OpenForms.
                foreach (Form o in Application.OpenForms) if (o is Form1) led = (Form1)o;
                Assert.NotNull(led);
                // The property folder is the home folder plus name_yyyyMMdd.
                Assert.Equal(Path.Combine(home, "山田邸_20261218"), G_dir.bukken_dir);
                led.Close();
                // Closing the ledger must show the main window again.
                Assert.True(f.Visible);
            }
            finally { f.Close(); }
        }
    }
}
