/*
 * Exercises DbClass on databases made fresh for each test, in a temporary home folder from
 * TestEnv.NewHome or, for the home setting, a settings folder under XDG_CONFIG_HOME. It covers
 * opening and reopening the database file, storing the home folder, and inserting, selecting,
 * updating, deleting and renumbering rows of the two tables. Return codes are checked as the calls
 * give them: 0 for success, row counts from the Get calls, and negative values for refusals and
 * failures.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class DbClassTests
    {
        /// <summary>
        /// Builds the sixteen values dai_Insert takes, followed by the ID. Property, date and place
        /// go through Db_sqltxt, and the rest are fixed literals.
        /// </summary>
        static string Row(string bukk, string date, string basyo, int id)
        {
            return DbClass.Db_sqltxt(bukk) + "," + DbClass.Db_sqltxt(date) + ",'20261218_100000','施工_前',"
                + DbClass.Db_sqltxt(basyo) + ",'床','','','','施工前','','','p1','','',''," + id;
        }

        [Fact]
        public void tsubj_Open_creates_the_database_with_both_tables_in_the_home_folder()
        {
            string home = TestEnv.NewHome();
            // The file must exist after NewHome, and Db_CheckTable must return 1 for each table on
            // the connection it left open.
            Assert.True(File.Exists(Path.Combine(home, DbConst.fs_tsubject)));
            Assert.Equal(1, DbClass.Db_CheckTable(G_db.tsbjctconn, DbConst.ts1_bukken));
            Assert.Equal(1, DbClass.Db_CheckTable(G_db.tsbjctconn, DbConst.ts2_daityo));
            // opened again on the existing file: the tables are found, not created twice
            DbClass.tsubj_Close();
            Assert.Equal(1, DbClass.tsubj_Open(home));
            // A folder that does not exist gives -3.
            Assert.Equal(-3, DbClass.tsubj_Open(Path.Combine(home, "missing")));
        }

        [Fact]
        public void hm_Update_keeps_the_home_folder_in_SEKOUSYS_under_the_application_data_folder()
        {
            // A unique config folder, so the settings file is created from nothing. The previous
            // XDG_CONFIG_HOME is put back in finally.
            string cfg = Path.Combine(Path.GetTempPath(), "sekou_cfg_" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", cfg);
            try
            {
                // hm_Close comes first, so hm_Get works on the file in the new folder and not on a
                // connection an earlier test left open.
                DbClass.hm_Close();
                Assert.True(DbClass.hm_Get() >= 0);
                // A new settings file holds no home folder yet, so home_dir comes back empty.
                Assert.Equal("", G_dir.home_dir);
                Assert.True(File.Exists(Path.Combine(cfg, "Sekou_QuataZo", DbConst.f_sekou)));
                Assert.Equal(0, DbClass.hm_Update("/tmp/施工"));
                // Closing and clearing home_dir before hm_Get shows that the value is read back
                // from the file, not left over in memory.
                DbClass.hm_Close();
                G_dir.home_dir = "";
                DbClass.hm_Get();
                Assert.Equal("/tmp/施工", G_dir.home_dir);
            }
            finally
            {
                DbClass.hm_Close();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }

        [Fact]
        public void bukken_rows_are_inserted_selected_updated_and_deleted()
        {
            TestEnv.NewHome();
            // The quote in O'Hara is doubled by hand here. bukk_Update and bukk_Delete are given
            // the plain name O'Hara邸 and still match the row.
            Assert.Equal(0, DbClass.bukk_Insert("'O''Hara邸','2026年12月18日','','','','','','','','','',''"));
            Assert.Equal(0, DbClass.bukk_Insert("'A邸','2026年12月17日','','','','','','','','','',''"));
            Assert.Equal(0, DbClass.bukk_Update("備考 = " + DbClass.Db_sqltxt("変更"), "O'Hara邸", "2026年12月18日"));
            DataTable dt = new DataTable();
            // With ts1_order, A邸 comes back first, so the changed remark is in row 1.
            Assert.Equal(2, DbClass.bukk_Get("", DbConst.ts1_order, dt));
            Assert.Equal("A邸", dt.Rows[0]["物件"].ToString());
            Assert.Equal("変更", dt.Rows[1]["備考"].ToString());
            Assert.Equal(0, DbClass.bukk_Delete("O'Hara邸", "2026年12月18日"));
            dt = new DataTable();
            Assert.Equal(1, DbClass.bukk_Get("", DbConst.ts1_order, dt));
            // An empty property name gives -2.
            Assert.Equal(-2, DbClass.bukk_Delete("", "2026年12月18日"));
        }

        [Fact]
        public void daityo_rows_are_inserted_selected_updated_and_deleted()
        {
            TestEnv.NewHome();
            // dai_GetNum gives the ID the next row should take, which is 0 on an empty table.
            Assert.Equal(0, DbClass.dai_GetNum());
            Assert.Equal(0, DbClass.dai_Insert(Row("A邸", "d1", "台所", 0)));
            Assert.Equal(0, DbClass.dai_Insert(Row("A邸", "d1", "浴室", 1)));
            Assert.Equal(0, DbClass.dai_Insert(Row("B邸", "d2", "玄関", 2)));
            Assert.Equal(3, DbClass.dai_GetNum());
            Assert.Equal(0, DbClass.dai_Update2("場所 = " + DbClass.Db_sqltxt("居間"), 1));
            DataTable dt = new DataTable();
            Assert.Equal(1, DbClass.dai_Get("ID = 1", dt));
            Assert.Equal("居間", dt.Rows[0]["場所"].ToString());
            // Deletes only the A邸/d1 row with ID 0, so IDs 1 and 2 remain.
            Assert.Equal(0, DbClass.dai_Delete("A邸", "d1", 0));
            // the first free ID is taken again
            Assert.Equal(0, DbClass.dai_GetNum());
            // dai_Delete0 removes the A邸/d1 row that is left, with no ID given, so only B邸's row
            // remains.
            Assert.Equal(0, DbClass.dai_Delete0("A邸", "d1"));
            dt = new DataTable();
            Assert.Equal(1, DbClass.dai_Get("", dt));
            Assert.Equal("B邸", dt.Rows[0]["物件"].ToString());
        }

        [Fact]
        public void dai_re_id_numbers_rows_from_0_and_keeps_them_all_when_an_insert_fails()
        {
            TestEnv.NewHome();
            // IDs 5, 7 and 9 leave gaps, so the renumbering can be seen.
            Assert.Equal(0, DbClass.dai_Insert(Row("A邸", "d1", "玄関", 5)));
            Assert.Equal(0, DbClass.dai_Insert(Row("A邸", "d1", "居間", 7)));
            Assert.Equal(0, DbClass.dai_Insert(Row("A邸", "d1", "台所", 9)));
            // The rows keep their order and take the IDs 0, 1 and 2.
            Assert.Equal(0, DbClass.dai_re_id());
            Assert.Equal(new[] { "0玄関", "1居間", "2台所" }, Ids());
            // The insert of the 台所 row is made to fail and its error message is answered OK.
            // dai_re_id then returns a negative value, and all three rows keep their IDs.
            TestEnv.FailInsertsOf("台所");
            using (TestEnv.Answer(DialogResult.OK))
                Assert.True(DbClass.dai_re_id() < 0);
            Assert.Equal(new[] { "0玄関", "1居間", "2台所" }, Ids());
        }

        /// <summary>
        /// Gives each row as its ID followed by its place, in dai_Get order, for example "0玄関".
        /// </summary>
        static string[] Ids()
        {
            DataTable dt = new DataTable();
            DbClass.dai_Get("", dt);
            return dt.Rows.Cast<DataRow>().Select(r => r["ID"] + r["場所"].ToString()).ToArray();
        }
    }
}
