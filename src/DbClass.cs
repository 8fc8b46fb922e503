/*
 * Wraps System.Data.SQLite in static helpers that build SQL text by joining strings, run it, and
 * report results as int codes, showing a message box for most failures. Two databases are served.
 * One is a file inside a caller-chosen home folder, held open in G_db.tsbjctconn, with two tables
 * reached through the bukk_ and dai_ methods. The other sits under the user's application-data
 * folder, held in G_db.hmconn, and its single row stores the home path that is copied into
 * G_dir.home_dir. tsubj_Open has to succeed before any bukk_ or dai_ call, since each of those
 * returns -2 while that connection is null. hm_Get opens its database on demand, and alldb_Close
 * closes both.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace OpenCvShp_Ap
{
    /*====== DbClass ======*/
    class DbClass
    {
        /*====== Db_sqltxt ======*/
        public static string Db_sqltxt(string txt)
        {
            // Turns a value into a quoted SQL string literal by doubling each single quote, so
            // O'Neil becomes 'O''Neil'; null yields the empty literal ''. The WHERE clauses built
            // from values in the methods below pass through here, while setstr, valstr and whstr
            // arguments from callers are used as given.
            string str1;

            //値をそのままSQL文へ入れてしまうと、SQLエラーが発生するため

            str1 = "'" + (txt == null ? "" : txt.Replace("'", "''")) + "'";
            return str1;
        }

        /*====== Db_Create ======*/
        public static int Db_Create(string fpath, string fname)
        {
            //返却値
            //-2  引数エラー
            //-1  エラー
            //0  正常終了
            //1  元々ある
            int ret = 0;

            // Callers such as tsubj_Open read 0 as a freshly made file and 1 as an existing one,
            // and use that to decide whether tables must be created.
            if (fpath == null || fpath == "" || fname == null || fname == "")
            {
                return -2;
            }

            // Db_Open joins folder and name the same way, so both methods agree on the file.
            string path = Path.Combine(fpath, fname);

            try
            {
                // An existing file is left untouched and reported as 1, without checking that it
                // holds a valid database.
                if (File.Exists(path))
                {
                    ret = 1;
                }
                else
                {
                    // Opening a connection on a path with no file makes SQLite create an empty
                    // database file there; closing it at once leaves just the file for Db_Open to
                    // open.
                    SQLiteConnection conn = new SQLiteConnection();
                    conn.ConnectionString = "Data Source=" + path + ";";
                    conn.Open();
                    conn.Close();
                }
            }
            catch (Exception Ex)
            {
                // Any failure is shown to the user and reduced to -1, so callers see only the
                // code.
                MessageBox.Show(Ex.Message, "Db_Create",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = -1;
                return ret;
            }

            return ret;
        }

        /*====== Db_Open ======*/
        public static SQLiteConnection Db_Open(string fpath, string fname)
        {
            //データベース用ファイルが無ければ　NULL
            if (fpath == null || fpath == "" || fname == null || fname == "")
            {
                // Returns null rather than creating a file, so Db_Create must run first for a new
                // database.
                return null;
            }

            string path = Path.Combine(fpath, fname);

            SQLiteConnection conn = null;

            try
            {

                if (!File.Exists(path))
                {
                    return conn;
                }

                conn = new SQLiteConnection();
                conn.ConnectionString = "Data Source=" + path + ";";
                // The connection is returned open, and the caller owns it until Db_Close;
                // tsubj_Open and hm_Open keep theirs in G_db.
                conn.Open();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Db_Open",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // If Open throws, the half-built connection is disposed and null is returned, the
                // same result as a missing file.
                if (conn != null)
                {
                    conn.Dispose();
                    conn = null;
                }
                return conn;
            }

            return conn;
        }

        /*====== Db_Close ======*/
        public static int Db_Close(SQLiteConnection conn)
        {
            //返却値
            //-1  エラー
            //0  正常終了

            int ret = -1;

            // Only closes; null reports -1 and does nothing. tsubj_Close and hm_Close clear their
            // G_db fields after this call.
            if (conn != null)
            {
                conn.Close();
                ret = 0;
            }
            return ret;
        }

        /*====== Db_CheckTable ======*/
        public static int Db_CheckTable(SQLiteConnection conn, string table)
        {
            //返却値
            //-2  関数エラー
            //-1  エラー
            //0  正常終了
            //1  テーブルある

            int ret = 0;
            DataTable dt = null;

            // -2 covers a missing connection or empty name before any query runs.
            if (conn == null || table == null || table == "")
            {
                return -2;
            }

            try
            {
                // The fourth restriction limits schema rows to entries of type TABLE, and
                // TABLE_NAME is compared exactly and case-sensitively, so a name that differs only
                // in case counts as absent and yields 0.
                dt = conn.GetSchema("Tables", new string[] { null, null, null, "TABLE" });

                // All rows are scanned without stopping early; a match only sets ret to 1, so
                // repeated matches change nothing.
                foreach (DataRow row in dt.Rows)
                {
                    if (table == row["TABLE_NAME"].ToString())
                    {
                        ret = 1;
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Db_CheckTable",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A schema failure gives -1, which the callers below treat as fatal by closing the
                // connection.
                ret = -1;
            }

            // The schema table is disposed on both the success and the error path.
            if (dt != null)
            {
                dt.Dispose();
            }

            return ret;
        }

        /*====== Db_CreateTable ======*/
        public static int Db_CreateTable(SQLiteConnection conn, string tblstr)
        {
            //返却値
            //-4  引数エラー
            //-3  エラー
            //0  正常終了

            int ret = 0;
            // tblstr must hold everything that follows "create table", the name and column
            // definitions, since only that keyword and a semicolon are added; the DbConst *crt
            // strings supply it.
            if (conn == null || tblstr == null || tblstr == "")
            {
                return -4;
            }

            try
            {
                using SQLiteCommand cmd = conn.CreateCommand();

                string str1 = "create table " + tblstr + ";";
                cmd.CommandText = str1;
                cmd.ExecuteNonQuery();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Db_CreateTable",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An already existing table or a bad definition ends here as -3 after a message
                // box, which is why the open methods check with Db_CheckTable first.
                ret = -3;
            }

            return ret;
        }

        /*====== Db_Insert ======*/
        public static int Db_Insert(SQLiteConnection conn, string tname, string valstr)
        {
            //返却値
            //-2  引数エラー
            //-1  エラー
            //0  正常終了
            //1  既存データ　インサート禁止

            int ret = 0;
            // valstr is the comma-separated list of value literals in the table's column order,
            // because the statement names no columns; callers quote text values with Db_sqltxt.
            if (conn == null || tname == null || valstr == null ||
                tname == "" || valstr == "")
            {
                return -2;
            }

            try
            {
                using SQLiteCommand cmd = conn.CreateCommand();
                string str1 = "INSERT INTO " + tname + " values (" + valstr + ");";
                cmd.CommandText = str1;
                cmd.ExecuteNonQuery();

            }
            catch (System.Data.OleDb.OleDbException osE)
            {
                // This branch maps the one error code tested here to 1 without a message; any
                // other exception shows a message box and yields -1.
                if (osE.ErrorCode == -2147467259)
                {
                    //同じデータがあった場合
                    ret = 1;
                }
                else
                {
                    MessageBox.Show(osE.Message + "::" + osE.ErrorCode.ToString(), "Db_Insert",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = -1;
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Db_Insert",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);

                ret = -1;
            }

            return ret;
        }
        /*====== Db_Select ======*/
        public static int Db_Select(SQLiteConnection conn, string fldstr, string tname, string whstr, string order, DataTable _dt)
        {
            //返却値
            //　0未満はエラー
            //　0以上は正常終了　取得した行数

            int ret = 0;
            // Only the connection and target table are checked; the other parts go into the
            // statement as given.
            if (conn == null || _dt == null)
            {
                return -2;
            }

            SQLiteDataAdapter sdr = null;

            try
            {
                string str1;
                // Empty, null or "*" for whstr omits WHERE, and the same values for fldstr select
                // every column; ORDER BY is added whenever order is not the empty string. For
                // example fldstr "*", tname T, whstr "" and order "ID" give SELECT * FROM T ORDER
                // BY ID.
                if (whstr == "" || whstr == null || whstr == "*")
                {
                    if (fldstr == "" || fldstr == null || fldstr == "*")
                    {
                        if (order != "")
                        {
                            str1 = "SELECT * FROM " + tname + " ORDER BY " + order;
                        }
                        else
                        {
                            str1 = "SELECT * FROM " + tname;
                        }
                    }
                    else
                    {
                        if (order != "")
                        {
                            str1 = "SELECT " + fldstr + " FROM " + tname + " ORDER BY " + order;
                        }
                        else
                        {
                            str1 = "SELECT " + fldstr + " FROM " + tname;
                        }

                    }

                }
                else
                {
                    if (fldstr == "" || fldstr == null || fldstr == "*")
                    {
                        if (order != "")
                        {
                            str1 = "SELECT * FROM " + tname + " WHERE " + whstr + " ORDER BY " + order;
                        }
                        else
                        {
                            str1 = "SELECT * FROM " + tname + " WHERE " + whstr;
                        }

                    }
                    else
                    {
                        if (order != "")
                        {
                            str1 = "SELECT " + fldstr + " FROM " + tname + " WHERE " + whstr + " ORDER BY " + order;
                        }
                        else
                        {
                            str1 = "SELECT " + fldstr + " FROM " + tname + " WHERE " + whstr;
                        }

                    }
                }
                // Fill appends rows to _dt, and ret is the table's total row count afterwards, so
                // a caller passing a table that already holds rows gets a count larger than the
                // rows just read.
                sdr = new SQLiteDataAdapter(str1, conn);
                sdr.Fill(_dt);

                ret = _dt.Rows.Count;
            }
            catch (System.Data.OleDb.OleDbException osE)
            {
                MessageBox.Show(osE.Message + "::" + osE.ErrorCode.ToString(), "Db_Select",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);

                ret = -1;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Db_Select",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = -1;
            }

            // The adapter is disposed on both paths; the caller owns and disposes _dt.
            if (sdr != null)
            {
                sdr.Dispose();
            }

            return ret;
        }
        /*====== Db_Update ======*/
        public static int Db_Update(SQLiteConnection conn, string tname, string setstr, string whstr)
        {
            //返却値
            //-3  引数エラー
            //-2  引数エラー
            //-1  エラー
            //0  正常終了
            int ret = 0;

            // The -2 and -3 codes separate a missing connection from a missing table name, SET
            // text or WHERE text.
            if (conn == null)
            {
                return -2;
            }

            if (tname == null || tname == "" ||
                setstr == null || setstr == "" ||
                whstr == null || whstr == "")
            {
                return -3;
            }

            try
            {
                using SQLiteCommand cmd = conn.CreateCommand();
                string strexe1;
                // Since an empty whstr was rejected above, only "*" reaches this first branch, and
                // it updates every row of the table.
                if (whstr == "" || whstr == "*")
                {
                    strexe1 = "UPDATE " + tname + " SET " + setstr;
                }
                else
                {
                    strexe1 = "UPDATE " + tname + " SET " + setstr + " WHERE " + whstr;
                }

                cmd.CommandText = strexe1;
                cmd.ExecuteNonQuery();

            }
            catch (System.Data.OleDb.OleDbException)
            {
                // This exception type returns -1 silently, while any other shows a message box
                // first.
                ret = -1;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Db_Update",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = -1;

            }

            return ret;

        }
        /*====== Db_Delete ======*/
        public static int Db_Delete(SQLiteConnection conn, string tname, string whstr)
        {
            // Codes follow Db_Update: -2 without a connection, -3 without WHERE text, -1 on a
            // failed statement, 0 otherwise.
            int ret = 0;

            if (conn == null)
            {
                return -2;
            }
            if (whstr == null || whstr == "")
            {
                return -3;
            }

            try
            {
                using SQLiteCommand cmd = conn.CreateCommand();
                string strexe1;
                // "*" omits WHERE and removes every row, which dai_re_id uses to empty the ledger
                // table before reinserting it.
                if (whstr == "" || whstr == "*")
                {
                    strexe1 = "DELETE FROM " + tname;
                }
                else
                {
                    strexe1 = "DELETE FROM " + tname + " WHERE " + whstr;
                }

                cmd.CommandText = strexe1;
                cmd.ExecuteNonQuery();

            }
            catch (System.Data.OleDb.OleDbException osE)
            {
                MessageBox.Show(osE.Message + "::" + osE.ErrorCode.ToString(), "Db_Delete",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);

                ret = -1;
            }
            catch (Exception)
            {
                // Other exceptions return -1 without a message box, unlike most methods here.
                ret = -1;

            }

            return ret;

        }

        //-------------------------------------------------------
        //　以下専門メソッド
        //-------------------------------------------------------
        /*====== setdir_home ======*/
        public static int setdir_home(string path)
        {
            // Only stores the path in G_dir.home_dir; nothing is opened or checked on disk, and
            // hm_Update is the method that also persists it.
            if (path == null || path == "")
                return (-1);

            G_dir.home_dir = path;

            return (0);
        }


        /*====== tsubj_Open ======*/
        public static int tsubj_Open(string homepath)
        {
            //返却値
            //-３　指定のディレクトリなし
            //-２　引数エラー
            //-１　データベースファイルが取得できない
            // ０　正常終了
            // １　テーブル作成済み

            int ret = 0;

            string dbname = DbConst.fs_tsubject;

            // Validation runs before any connection change, so a bad path leaves the current
            // database open.
            if (homepath == null || homepath == "")
            {
                ret = -2;
                return (ret);
            }
            // A missing folder returns -3 without touching the open connection.
            if (!Directory.Exists(homepath + "\\"))
            {
                ret = -3;
                return (ret);
            }

            // A connection recorded for a different home folder is closed first, which clears
            // G_db.tsbjctconn so the code below opens the file in the new folder.
            if (G_db.db_bkkh != null)
            {
                if (G_db.db_bkkh != homepath)
                {
                    tsubj_Close();
                }
            }



            string upath = homepath;

            // With no connection, ret carries Db_Create's answer, 0 for a freshly made file or 1
            // for an existing one; a connection already held is kept and treated as existing.
            if (G_db.tsbjctconn == null)
            {
                ret = Db_Create(upath, dbname);
                if (ret < 0)
                {
                    return (ret);
                }


                G_db.tsbjctconn = Db_Open(upath, dbname);
                if (G_db.tsbjctconn == null)
                {
                    ret = -1;
                    return (ret);
                }
            }
            else
            {
                ret = 1;
            }

            // A new file gets both tables created in order, and any failure closes the connection
            // so no half-built database stays in G_db.
            if (ret == 0)
            {
                //ここはデータベースを新規に作った所
                ret = Db_CreateTable(G_db.tsbjctconn,
                   DbConst.ts1_bukkencrt);
                if (ret < 0)
                {
                    tsubj_Close();
                    return (ret);
                }

                ret = Db_CreateTable(G_db.tsbjctconn,
                   DbConst.ts2_daityocrt);
                if (ret < 0)
                {
                    tsubj_Close();
                    return (ret);
                }

                // G_db.db_bkkh records the folder only after both tables exist; the check near the
                // top compares against it on the next call.
                G_db.db_bkkh = homepath;

            }
            else if (ret == 1)
            {
                //ここは元々存在するデータベース
                //テーブルチェックして無ければ追加　それのみ
                ret = Db_CheckTable(G_db.tsbjctconn, DbConst.ts1_bukken);
                // Db_CheckTable gives 0 for a missing table, which is then created; 1 passes
                // through unchanged, and a negative code from either call closes the connection.
                if (ret == 0)
                {
                    ret = Db_CreateTable(G_db.tsbjctconn,
                       DbConst.ts1_bukkencrt);
                }
                if (ret < 0)
                {
                    tsubj_Close();
                    return (ret);
                }

                //台帳
                ret = Db_CheckTable(G_db.tsbjctconn, DbConst.ts2_daityo);
                if (ret == 0)
                {
                    ret = Db_CreateTable(G_db.tsbjctconn,
                       DbConst.ts2_daityocrt);
                }
                if (ret < 0)
                {
                    tsubj_Close();
                    return (ret);
                }

                // Here ret is 1 if the second table already existed or 0 if it was just created,
                // so the returned code reflects only that table; an old file missing only the
                // first table returns 1.
                if (ret >= 0)
                {
                    G_db.db_bkkh = homepath;
                }
                else
                {
                    tsubj_Close();
                }
            }

            return (ret);

        }
        /*====== tsubj_Close ======*/
        public static int tsubj_Close()
        {
            //返却値
            // -２　ハンドル取得されてない
            // -１　データベースファイルが取得できない
            // ０　正常終了

            int ret = 0;


            // -2 means nothing is open. Otherwise Db_Close on a non-null connection reports 0 and
            // both globals are cleared, so the next tsubj_Open starts fresh.
            if (G_db.tsbjctconn == null)
            {
                ret = -2;
                return (ret);
            }


            ret = Db_Close(G_db.tsbjctconn);
            if (ret == 0)
            {
                G_db.db_bkkh = null;
                G_db.tsbjctconn = null;
            }

            return (ret);
        }

        /*====== bukk_Insert ======*/
        public static int bukk_Insert(string valstr)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            // -2 covers calls made before tsubj_Open or with an empty value list; otherwise the
            // result is Db_Insert's code.
            if (G_db.tsbjctconn == null || valstr == null || valstr == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts1_bukken;

                ret = Db_Insert(G_db.tsbjctconn, tname, valstr);

            }

            return (ret);

        }
        /*====== bukk_Get ======*/
        public static int bukk_Get(string whstr, string order, DataTable _dt)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || _dt == null)
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts1_bukken;

                string fstr = "*";

                // All columns are read, and whstr and order reach Db_Select unchanged, so an empty
                // whstr returns the whole table; the result is the row count or -1.
                ret = Db_Select(G_db.tsbjctconn, fstr, tname, whstr, order, _dt);

            }

            return (ret);
        }
        /*====== bukk_Update ======*/
        public static int bukk_Update(string setstr, string bukk,
                                        string date0)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || setstr == null || setstr == "" ||
                    bukk == null || bukk == "" || date0 == null || date0 == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts1_bukken;

                // Rows are matched on both 物件 and 登録日, each quoted through Db_sqltxt, so one call
                // changes only entries with that exact pair; setstr goes in as given.
                string whtxt = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 登録日 = " + DbClass.Db_sqltxt(date0);

                ret = Db_Update(G_db.tsbjctconn, tname, setstr, whtxt);

            }

            return (ret);

        }
        /*====== bukk_Delete ======*/
        public static int bukk_Delete(string bukk, string date0)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || bukk == null || bukk == "" ||
                                            date0 == null || date0 == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts1_bukken;

                // Uses the same key pair as bukk_Update, so only entries with that 物件 and that 登録日
                // are removed.
                string whstr = "物件 = " + DbClass.Db_sqltxt(bukk) + " AND 登録日 = " + DbClass.Db_sqltxt(date0);

                ret = Db_Delete(G_db.tsbjctconn, tname, whstr);

            }

            return (ret);
        }
        /*====== bukk_Delete0 ======*/
        public static int bukk_Delete0(string bukk)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || bukk == null || bukk == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts1_bukken;

                // Only 物件 is matched, so one call can remove several rows, one per 登録日.
                string whstr = "物件 = " + DbClass.Db_sqltxt(bukk);

                ret = Db_Delete(G_db.tsbjctconn, tname, whstr);

            }

            return (ret);
        }
        //-------------------------------------------------------
        //　日、台帳で使用
        //-------------------------------------------------------
        /*====== dai_Insert ======*/
        public static int dai_Insert(string valstr)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || valstr == null || valstr == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;
                // Targets the ledger table; dai_re_id builds its valstr with the ID as the last
                // value, and other callers have to follow the same column order.
                ret = Db_Insert(G_db.tsbjctconn, tname, valstr);
            }
            return (ret);
        }
        /*====== dai_re_id ======*/
        public static int dai_re_id()
        {
            //返却値
            //０以下エラー
            //０以上正常終了

            int ret = 0;


            // -2 without an open database; otherwise the whole ledger is read into memory before
            // anything changes.
            if (G_db.tsbjctconn == null)
            {
                ret = -2;
                return (ret);
            }

            DataTable _dt = new DataTable();
            string strtb = DbConst.ts2_daityo;
            string fordstr = "*";
            // No ORDER BY is given, so rows are renumbered in whatever order SQLite returns them;
            // an empty table or a read error returns here with 0 or -1 and nothing is touched.
            ret = Db_Select(G_db.tsbjctconn, fordstr, strtb, "", "", _dt);
            if (ret <= 0)
            {
                _dt.Dispose();
                return ret;
            }

            int rows = ret;
            strtb = DbConst.ts2_daityo;
            // 削除と再登録は一つのトランザクション：途中で失敗すれば元の行に戻す
            SQLiteTransaction tran = G_db.tsbjctconn.BeginTransaction();
            // The table is emptied with "*" after the transaction begins, so the rollback below
            // can restore the deleted rows.
            ret = Db_Delete(G_db.tsbjctconn, strtb, "*");

            // The loop stops at the first negative result, and the remaining rows are never
            // inserted; the rollback then undoes the delete.
            for (int i = 0; ret >= 0 && i < rows; i++)
            {
                //取得した日、台帳のデータを１行ずつ取得
                string bukkstr = _dt.Rows[i]["物件"].ToString();
                string datestr0 = _dt.Rows[i]["日付"].ToString();
                string datestr = _dt.Rows[i]["撮影日付"].ToString();
                string strjyotai = _dt.Rows[i]["状態"].ToString();
                string basyostr = _dt.Rows[i]["場所"].ToString();
                string strkasyo = _dt.Rows[i]["箇所"].ToString();
                string strkasyo2 = _dt.Rows[i]["詳細箇所"].ToString();
                string strnaiyou = _dt.Rows[i]["内容"].ToString();
                string strnaiyou2 = _dt.Rows[i]["内容箇所"].ToString();
                string strjyoukyou = _dt.Rows[i]["状況"].ToString();
                string striyou = _dt.Rows[i]["摘要"].ToString();
                string strbikou = _dt.Rows[i]["備考"].ToString();
                string safilepath = _dt.Rows[i]["写真"].ToString();
                string strbmatcher = _dt.Rows[i]["場所マーク"].ToString();
                string strimgnum = _dt.Rows[i]["写真番号"].ToString();
                string strimgstr = _dt.Rows[i]["写真情報"].ToString();

                // The row index becomes the new ID, so three rows with IDs 0, 5 and 9 are
                // reinserted as 0, 1 and 2.
                int icount = i;

                //値の組み立て
                string valstr = Db_sqltxt(bukkstr) + ",";
                // Sixteen text values, each quoted through Db_sqltxt, come before the numeric ID,
                // and their order must match the ledger table's columns because dai_Insert names
                // no columns.
                valstr += Db_sqltxt(datestr0) + ",";
                valstr += Db_sqltxt(datestr) + ",";
                valstr += Db_sqltxt(strjyotai) + ",";
                valstr += Db_sqltxt(basyostr) + ",";
                valstr += Db_sqltxt(strkasyo) + ",";
                valstr += Db_sqltxt(strkasyo2) + ",";
                valstr += Db_sqltxt(strnaiyou) + ",";
                valstr += Db_sqltxt(strnaiyou2) + ",";
                valstr += Db_sqltxt(strjyoukyou) + ",";
                valstr += Db_sqltxt(striyou) + ",";
                valstr += Db_sqltxt(strbikou) + ",";
                valstr += Db_sqltxt(safilepath) + ",";
                valstr += Db_sqltxt(strbmatcher) + ",";
                valstr += Db_sqltxt(strimgnum) + ",";
                valstr += Db_sqltxt(strimgstr) + ",";
                valstr += icount.ToString();

                ret = dai_Insert(valstr);


            }
            // Commits only when the delete and every insert succeeded; on success ret is the last
            // insert's 0.
            if (ret >= 0)
            {
                tran.Commit();
            }
            else
            {
                tran.Rollback();
            }
            tran.Dispose();

            _dt.Dispose();

            return (ret);
        }

        /*====== dai_GetNum ======*/
        public static int dai_GetNum()
        {
            //返却値
            //０以下エラー
            //０以上正常終了

            int ret = 0;
            int num = 0;

            // -2 without an open database.
            if (G_db.tsbjctconn == null)
            {
                ret = -2;
                return (ret);
            }

            DataTable _dt = new DataTable();
            string strtb = DbConst.ts2_daityo;
            string fordstr = "*";
            // Rows come back sorted by ID, which the gap search below depends on.
            ret = Db_Select(G_db.tsbjctconn, fordstr, strtb, "", "ID", _dt);
            // An empty table returns 0 here, which is also the first free ID; a read error returns
            // -1.
            if (ret <= 0)
            {
                _dt.Dispose();
                return ret;
            }

            int igyaku = 0;
            int maxID = 0;
            // Walks IDs in ascending order and stops at the first row whose ID differs from its
            // position; for IDs 0, 1, 3 the mismatch at index 2 returns 2.
            for (int i = 0; i < ret; i++)
            {
                int seqid = (int)_dt.Rows[i]["ID"];
                if (seqid != i)
                {
                    num = i;
                    igyaku = 1;
                    break;
                }

                if (maxID < seqid)
                {
                    maxID = seqid;
                }

            }
            // With no gap the IDs are exactly 0 to ret-1, so maxID+1 equals the row count; IDs 0,
            // 1, 2 give 3.
            if (igyaku == 0)
            {
                if (maxID >= int.MaxValue)
                {
                    MessageBox.Show("これ以上追加出来ません。\n今あるデータからデータベースを再作成する必要があります！",
                        "施工写真の追加",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // -10 tells the caller, after the message box, that no further ID can be
                    // issued.
                    num = -10;
                }
                else
                {
                    num = maxID + 1;
                }

            }

            _dt.Dispose();
            ret = num;

            return (ret);

        }

        /*====== dai_Get ======*/
        public static int dai_Get(string whstr, DataTable _dt)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || _dt == null)
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;

                string fstr = "*";

                // Reads all columns with whstr as given and no ordering; returns Db_Select's row
                // count or -1.
                ret = Db_Select(G_db.tsbjctconn, fstr, tname, whstr, "", _dt);

            }

            return (ret);
        }

        /*====== dai_Update ======*/
        public static int dai_Update(string setstr, string bukk,
                                        string date0, string date2)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || setstr == null || setstr == "" ||
                    bukk == null || bukk == "" || date0 == null || date0 == ""
                    || date2 == null || date2 == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;

                // Rows are matched on 物件, 日付 and 撮影日付 together, each quoted through Db_sqltxt, and
                // all three must be non-empty.
                string whtxt = "物件 = " + Db_sqltxt(bukk) + " AND 日付 = " + Db_sqltxt(date0);
                whtxt += " AND 撮影日付 = " + Db_sqltxt(date2);

                ret = Db_Update(G_db.tsbjctconn, tname, setstr, whtxt);

            }

            return (ret);

        }

        /*====== dai_Update2 ======*/
        public static int dai_Update2(string setstr, int id)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            // Only the SET text is checked; the id is used as given.
            if (G_db.tsbjctconn == null || setstr == null || setstr == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;

                // Targets a single row by ID, the value dai_GetNum hands out and dai_re_id
                // renumbers, so an ID read before a renumbering may point at another row
                // afterwards.
                string whtxt = "ID = " + id.ToString();
                ret = Db_Update(G_db.tsbjctconn, tname, setstr, whtxt);

            }

            return (ret);

        }
        /*====== dai_Delete ======*/
        public static int dai_Delete(string bukk, string date0, int id)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || bukk == null || bukk == "" ||
                                            date0 == null || date0 == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;

                // The id is added as a number, and all three conditions must hold, so a mismatched
                // 物件 or 日付 deletes nothing.
                string whstr = "物件 = " + Db_sqltxt(bukk) + " AND 日付 = " + Db_sqltxt(date0) + " AND ID = " + id.ToString();

                ret = Db_Delete(G_db.tsbjctconn, tname, whstr);

            }

            return (ret);
        }

        /*====== dai_Delete0 ======*/
        public static int dai_Delete0(string bukk, string date)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.tsbjctconn == null || bukk == null || bukk == "" ||
                    date == null || date == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;

                // With no ID condition, every row for that 物件 and 日付 is removed.
                string whstr = "物件 = " + Db_sqltxt(bukk) + " AND 日付 = " + Db_sqltxt(date);

                ret = Db_Delete(G_db.tsbjctconn, tname, whstr);

            }

            return (ret);

        }

        /*====== dai_Deletebukk ======*/
        public static int dai_Deletebukk(string bukk, string date)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            // Unlike dai_Delete0, date is not checked here; a null date becomes the literal ''
            // through Db_sqltxt, so only rows whose 日付 is empty are removed.
            if (G_db.tsbjctconn == null || bukk == null || bukk == "")
            {
                ret = -2;
            }
            else
            {
                //テーブル名入力
                string tname = DbConst.ts2_daityo;

                string whstr = "物件 = " + Db_sqltxt(bukk) + " AND 日付 = " + Db_sqltxt(date);

                ret = Db_Delete(G_db.tsbjctconn, tname, whstr);

            }

            return (ret);

        }


        //-------------------------------------------------------
        //　hmdirを操作するための関数群
        //-------------------------------------------------------

        /*====== hm_Open ======*/
        public static int hm_Open()
        {
            //返却値
            //-１　データベースファイルが取得できない
            // ０　正常終了
            // １　テーブル作成済み

            int ret = 0;

            // The home database lives in a Sekou_QuataZo folder under the user's application-data
            // folder, independent of the chosen home path.
            string dbname = DbConst.f_sekou;

            string upath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "Sekou_QuataZo");


            // ハブフォルダーを作る
            Directory.CreateDirectory(upath);


            // The CreateDirectory call above does nothing if the folder already exists. A
            // connection is made only when none is held, and Db_Create's 0 or 1 is then replaced
            // by the table check below.
            if (G_db.hmconn == null)
            {
                ret = Db_Create(upath, dbname);
                if (ret < 0)
                {
                    return (ret);
                }
                G_db.hmconn = Db_Open(upath, dbname);
                if (G_db.hmconn == null)
                {
                    ret = -1;
                    return (ret);
                }
            }


            // Returns 1 when the table already exists and 0 after creating it; on any negative
            // code the connection is closed, so G_db.hmconn is null again.
            ret = Db_CheckTable(G_db.hmconn, DbConst.t_hminf);
            if (ret == 0)
            {
                ret = Db_CreateTable(G_db.hmconn,
                   DbConst.t_hminfcrt);
            }
            if (ret < 0)
            {
                hm_Close();
            }



            return (ret);

        }

        /*====== hm_Close ======*/
        public static int hm_Close()
        {
            //返却値
            //　-２　ハンドルが取得されていない
            //　０　正常終了

            int ret = 0;


            // Returns -2 when nothing is open. Otherwise it returns Db_Close's 0 and clears the
            // field, so hm_Open reconnects next time.
            if (G_db.hmconn == null)
            {
                ret = -2;
            }
            else
            {
                ret = Db_Close(G_db.hmconn);
                G_db.hmconn = null;
            }



            return (ret);
        }

        /*====== hm_Get ======*/
        public static int hm_Get()
        {
            //返却値
            //  ０以上は正常終了
            //  ０以下はエラーコード
            int ret = 0;
            string tname, whstr, fldname;
            string hmpath = "";


            // Opens the home database on demand, so callers need not call hm_Open first.
            if (G_db.hmconn == null)
            {
                ret = hm_Open();
                if (ret < 0)
                {
                    return ret;
                }
            }

            DataTable _dt = new DataTable();

            //数値があればデータを取得する

            while (true)
            {
                tname = DbConst.t_hminf;
                whstr = "";   //where は未使用
                fldname = "*";
                // A read that returns rows ends the loop with the row count as the result. An
                // empty table gets the default row from hm_InsertA and is read again, and a read
                // error becomes -3.
                ret = Db_Select(G_db.hmconn, fldname, tname, whstr, "", _dt);
                if (ret > 0)
                {
                    // Only the first row's second column, the stored path, is used; both branches
                    // yield the same string, and an empty value gives "".
                    if (_dt.Rows[0][1].ToString() == "")
                    {
                        hmpath = "";
                    }
                    else
                    {
                        hmpath = _dt.Rows[0][1].ToString();
                    }

                    break;
                }
                else if (ret == 0)
                {
                    //なければ作る
                    ret = hm_InsertA();
                    // A failed insert ends the loop with its own negative code instead of -3.
                    if (ret < 0)
                    {
                        break;
                    }
                }
                else
                {
                    ret = -3;
                    break;
                }


            }

            _dt.Dispose();

            // G_dir.home_dir is overwritten on every path that reaches here, including errors,
            // where it becomes the empty string.
            G_dir.home_dir = hmpath;

            return (ret);

        }
        /*====== hm_InsertA ======*/
        public static int hm_InsertA()
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            //テーブル名入力
            string tname = DbConst.t_hminf;

            // Inserts the default row, num 0 with an empty path, which hm_Update later targets
            // with num = 0. G_db.hmconn is not checked here, so a null connection comes back as
            // Db_Insert's -2.
            string valstr = "0" + " , " + "''";

            ret = Db_Insert(G_db.hmconn, tname, valstr);


            return (ret);

        }

        /*====== hm_Update ======*/
        public static int hm_Update(string path)
        {
            //返却値
            // ０以下はエラーコード
            // ０以上は正常コード

            int ret = 0;

            if (G_db.hmconn == null)
            {
                ret = -2;
            }
            else
            {

                string tname = DbConst.t_hminf;
                string setstr = "hmpath = " + Db_sqltxt(path);

                // Matches the single num 0 row made by hm_InsertA; a null path is stored as the
                // empty string through Db_sqltxt.
                string whstr = "num = 0";

                ret = Db_Update(G_db.hmconn, tname, setstr, whstr);

                // The in-memory home folder changes only when the database update succeeded.
                if (ret >= 0)
                {
                    G_dir.home_dir = path;
                }
            }

            return (ret);

        }


        /*====== alldb_Close ======*/
        public static int alldb_Close()
        {
            //返却値
            //エラーは
            // ０以下
            int ret;

            // Both databases are closed but only tsubj_Close's code is returned, and hm_Close's
            // result is discarded, so -2 here means only that no home-folder database was open.
            ret = tsubj_Close();
            hm_Close();


            return ret;

        }



    }
}
