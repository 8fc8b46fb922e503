/*
 * Drives Form1 through its private handlers by reflection, as its buttons and menu would. Modal
 * dialogs are answered, in the order they appear, by TestEnv.Steps or TestEnv.Answer. Each test
 * opens the ledger on a new property from TestEnv.NewProperty and inserts ledger rows straight
 * into the database. Most tests then call b_dai_C with 0, so the later handlers act on the first
 * row. The tests check the database rows, the grid and the panel controls held in G_sys. Dispose
 * closes the form and its owner and sets the static licen_f back to 0, so the next test does not
 * inherit it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    // The photo ledger (Form1) opened as the main window opens it, on a real database in a temp home.
    public class Form1Tests : IDisposable
    {
        const string Bukk = "物件A", Date = "2026年12月18日";
        /// <summary>
        /// Passed to Form1 as the window that opened it; it is disposed in Dispose.
        /// </summary>
        readonly Form start = new Form();
        Form1 f;

        void Open()
        {
            TestEnv.NewProperty(Bukk);
            // The property row is inserted before the form opens, with each of its twelve values
            // quoted by Db_sqltxt.
            Assert.Equal(0, DbClass.bukk_Insert(string.Join(",", new[] { Bukk, Date, "", "", "", "", "", "", "", "", "", "" }.Select(DbClass.Db_sqltxt))));
            f = new Form1(start, Bukk, Date);
            f.Show();
            // Processes the messages queued by Show before the test goes on.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // f is still null if Open failed before the form was made.
            if (f != null) f.Close();
            start.Dispose();
            // New_entry_then_one_more_photo sets licen_f to 1, and this puts it back.
            G_sys.licen_f = 0;
        }

        // A JPEG in the property folder (as a photo already copied there), its stored name returned.
        static string Pic(string name, string dir = null)
        {
            // Without dir, the file goes into G_dir.bukken_dir.
            string fl = Path.Combine(dir ?? G_dir.bukken_dir, name + ".jpg");
            using (var b = new Bitmap(64, 48)) b.Save(fl, ImageFormat.Jpeg);
            return name;
        }

        static void Row(string jotai, string basyo, string pics, string teki)
        {
            string[] v = { Bukk, Date, "20261218_100000", jotai, basyo, "床", "", "", "", "施工前", teki, "", pics, "", "0", "" };
            // The ID is the next one from dai_GetNum, so rows in a new property are numbered 0, 1,
            // 2 in insert order.
            Assert.Equal(0, DbClass.dai_Insert(string.Join(",", v.Select(DbClass.Db_sqltxt)) + "," + DbClass.dai_GetNum()));
        }

        static DataTable Rows()
        {
            var dt = new DataTable();
            DbClass.dai_Get("物件 = " + DbClass.Db_sqltxt(Bukk), dt);
            return dt;
        }

        T Get<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        void Call(string name, params object[] args)
        {
            // With no arguments, Call passes the sender and EventArgs pair that a Click handler
            // takes.
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog with that result.
        /// </summary>
        static Action<Form> Answer(DialogResult r) => m => m.DialogResult = r;

        /// <summary>
        /// Finds the control by name anywhere in the dialog's control tree.
        /// </summary>
        static T Ctl<T>(Form m, string name) where T : Control => (T)m.Controls.Find(name, true)[0];

        // OpenFileDialog: the file typed into its name box and opened; then F_txtent's notice, its
        // place/spot/condition chosen and OK; then Form1's result message.
        static Action<Form>[] AddSteps(string file) => new[] {
            TestEnv.FileName(file),
            Answer(DialogResult.OK),
            m => { foreach (var n in new[] { "comboBasyo", "comboKasyo", "comboJokyo" }) Ctl<ComboBox>(m, n).SelectedIndex = 0;
                   m.DialogResult = DialogResult.Yes; },
            Answer(DialogResult.OK) };

        /// <summary>
        /// Picks the photo at the 0-based idx in the picker list and closes the picker with Yes.
        /// </summary>
        static Action<Form> PickPic(int idx) => m => { Ctl<ListBox>(m, "listBox1").SelectedIndex = idx; m.DialogResult = DialogResult.Yes; };

        [Fact]
        public void Ledger_lists_entry_and_builds_panel_block()
        {
            Open();
            Row("施工_前", "玄関", Pic("p1"), "");
            // Choosing row 0 fills panel block 0: tb_3[0] shows the place, pb[0] the photo, and
            // tb_h1 the property.
            Call("b_dai_C", 0);
            Assert.Equal(1, Get<DataGridView>("dataGridView1").Rows.Count);
            Assert.Equal("場所：玄関", G_sys.tb_3[0].Text);
            Assert.NotNull(G_sys.pb[0].Image);
            Assert.Equal(Bukk, G_sys.tb_h1.Text);
        }

        [Fact]
        public void Before_filter_keeps_only_before_entries()
        {
            Open();
            Row("施工_前", "玄関", "", "");
            Row("施工_後", "居間", "", "");
            // Ticking c_Box1 alone must reload the grid, whose DataSource then holds only the 施工_前
            // row.
            Get<CheckBox>("c_Box1").Checked = true;
            var dt = (DataTable)Get<DataGridView>("dataGridView1").DataSource;
            Assert.Equal("施工_前", dt.Rows.Cast<DataRow>().Single()["状態"]);
        }

        [Fact]
        public void New_entry_then_one_more_photo()
        {
            Open();
            // Sets the licence flag to 1 for both additions; Dispose puts it back to 0.
            G_sys.licen_f = 1;
            string src = Path.Combine(G_dir.home_dir, "src");
            Directory.CreateDirectory(src);
            Pic("p1", src); Pic("p2", src);
            // bpicsele_Click makes the entry from p1, and b_addpic_Click adds p2 to that same row.
            // The row then lists p1:p2 with two empty summary slots, ":".
            using (TestEnv.Steps(AddSteps(Path.Combine(src, "p1.jpg")))) Call("bpicsele_Click");
            using (TestEnv.Steps(AddSteps(Path.Combine(src, "p2.jpg")))) Call("b_addpic_Click");
            var r = Rows().Rows.Cast<DataRow>().Single();
            Assert.Equal("p1:p2", r["写真"]);
            Assert.Equal(":", r["摘要"]);
            // Stored as eight digits, an underscore, then six digits.
            Assert.Matches(@"^\d{8}_\d{6}$", (string)r["撮影日付"]);
            // The added photo is copied into the property folder.
            Assert.True(File.Exists(Path.Combine(G_dir.bukken_dir, "p2.jpg")));
        }

        [Fact]
        public void Removing_second_photo_drops_its_name_and_summary_slot()
        {
            Open();
            Row("施工_前", "玄関", Pic("a") + ":" + Pic("b"), "x:y");
            Call("b_dai_C", 0);
            // PickPic(1) picks b and Yes confirms. Its name and its summary y go, and an empty
            // last slot is left in both lists.
            using (TestEnv.Steps(PickPic(1), Answer(DialogResult.Yes))) Call("b_delpic_Click");
            var r = Rows().Rows[0];
            Assert.Equal("a:", r["写真"]);
            Assert.Equal("x:", r["摘要"]);
        }

        [Fact]
        public void Choosing_photo_2_stores_its_number()
        {
            Open();
            Row("施工_前", "玄関", Pic("a") + ":" + Pic("b"), "");
            Call("b_dai_C", 0);
            using (TestEnv.Steps(PickPic(1))) Call("b_selpic_Click");
            // 写真番号 holds the 0-based index as text, so the second photo is "1".
            Assert.Equal("1", Rows().Rows[0]["写真番号"]);
        }

        [Fact]
        public void Change_stores_fields_and_empty_place_is_refused()
        {
            Open();
            Row("施工_前", "玄関", "", "");
            Call("b_dai_C", 0);
            Get<TextBox>("txt_basyo").Text = "";
            // An empty place is refused with a message answered OK, and the row keeps 玄関.
            using (TestEnv.Answer(DialogResult.OK)) Call("b_txthen_Click");
            Assert.Equal("玄関", Rows().Rows[0]["場所"]);
            Get<TextBox>("txt_basyo").Text = "居間";
            Get<TextBox>("txt_biko").Text = "備考1";
            // Yes answers the confirmation, and both place and remark are written.
            using (TestEnv.Answer(DialogResult.Yes)) Call("b_txthen_Click");
            Assert.Equal("居間", Rows().Rows[0]["場所"]);
            Assert.Equal("備考1", Rows().Rows[0]["備考"]);
        }

        [Fact]
        public void Delete_removes_row()
        {
            Open();
            Row("施工_前", "玄関", "", "");
            Row("施工_前", "居間", "", "");
            Call("b_dai_C", 0);
            // b_dai_C chose row 0, so 玄関 is deleted and 居間 stays.
            using (TestEnv.Answer(DialogResult.Yes)) Call("b_del_Click");
            Assert.Equal("居間", Rows().Rows.Cast<DataRow>().Single()["場所"]);
        }

        [Fact]
        public void Move_down_twice_takes_the_first_entry_last_and_a_failed_move_loses_no_entry()
        {
            Open();
            Row("施工_前", "玄関", "", "");
            Row("施工_前", "居間", "", "");
            Row("施工_前", "台所", "", "");
            Call("b_dai_C", 0);
            // Each move takes the chosen entry one place down, and it stays chosen, so two moves
            // take 玄関 from first to last.
            Call("b_down_Click");
            Call("b_down_Click");
            Assert.Equal(new[] { "居間", "台所", "玄関" }, Rows().Rows.Cast<DataRow>().Select(x => (string)x["場所"]));
            // moving 玄関 up again fails at its insert (the error message answered): the order stays
            TestEnv.FailInsertsOf("玄関");
            using (TestEnv.Answer(DialogResult.OK)) Call("b_up_Click");
            // All three rows remain after the failed move, in the same order.
            Assert.Equal(new[] { "居間", "台所", "玄関" }, Rows().Rows.Cast<DataRow>().Select(x => (string)x["場所"]));
        }

        [Fact]
        public void Export_writes_the_ledger_with_its_photos_to_a_bsk_file()
        {
            Open();
            Row("施工_前", "玄関", Pic("p1"), "");
            Call("b_dai_C", 0);
            string bsk = Path.Combine(G_dir.bukken_dir, "出力.bsk");
            // the save dialog asks whether to create the file, then the result message
            using (TestEnv.Steps(TestEnv.FileName(bsk), Answer(DialogResult.OK), Answer(DialogResult.OK)))
                Call("写真台帳データのエクスポートToolStripMenuItem_Click");
            using (var br = new BinaryReader(File.OpenRead(bsk)))
            {
                // The .bsk file starts with the Int32 DtConst.daifl_id, then the property name as
                // an Int32 length followed by that many Shift_JIS bytes.
                Assert.Equal(DtConst.daifl_id, br.ReadInt32());
                Assert.Equal(Bukk, System.Text.Encoding.GetEncoding("shift_jis").GetString(br.ReadBytes(br.ReadInt32())));
                // The whole file must be larger than p1.jpg on its own.
                Assert.True(br.BaseStream.Length > new FileInfo(Path.Combine(G_dir.bukken_dir, "p1.jpg")).Length);
            }
        }
    }
}
