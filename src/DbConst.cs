/*
 * Gathers the SQLite names shared across the application: G_db holds static connection fields that
 * any code can read or assign, and DbConst holds database file names, table definitions and column
 * names. Each table has a definition string of the form table(column type,...) plus one constant
 * per column. A column renamed in a definition string must therefore be renamed in its matching
 * constant too, or queries built from the constants will name a column that does not exist.
 */
using System.Data.SQLite;       // ADO.NET
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    /// <summary>
    /// Static fields here are process-wide; the three connections start as null and stay null until
    /// some code assigns an opened SQLiteConnection to them.
    /// </summary>
    class G_db
    {
        public static string db_bkkh;
        public static SQLiteConnection tsbjctconn = null;
        public static SQLiteConnection hmconn = null;
        public static SQLiteConnection bpicconn = null;
    }
    
    class DbConst
    {
        // SEKOUSYS.db
        public const string f_sekou = "SEKOUSYS.db";

        public const string t_hminf = "hmdir";
        /// <summary>
        /// Holds one int column and one text column, whose names f_num and f_hmpath repeat for use
        /// in queries.
        /// </summary>
        public const string t_hminfcrt = "hmdir(num int,hmpath text)";  // 工事写真保存場所情報
        public const string f_num = "num";
        public const string f_hmpath = "hmpath";
        // ============================================================
        // 工事写真テンプレート情報
        public const string fs_tsubject = "SEKOU_IK.db";

        // サブジェクトテーブル１　bukken   物件情報テーブル
        public const string ts1_bukken = "bukken";
        /// <summary>
        /// All twelve columns are text, including the two date columns, so any comparison or
        /// ordering on 登録日 compares strings rather than dates.
        /// </summary>
        public const string ts1_bukkencrt = "bukken(物件 text,登録日 text,発注者 text,住所 text,管理会社 text,立会者 text,備考 text,完了日 text,写真 text,関連資料 text,資料2 text,資料3 text)";
        public const string ts1_bukk = "物件";   // 物件
        public const string ts1_date = "登録日";   // 登録日付
        public const string ts1_hattyu = "発注者";   // 発注者
        public const string ts1_zyusyo = "住所";   // 住所
        public const string ts1_kanri = "管理会社";   // 管理会社
        public const string ts1_tanto = "立会者";   // 立会者
        public const string ts1_note = "備考";   // 備考
        public const string ts1_date2 = "完了日";   // 完了日付
        public const string ts1_pic = "写真";   // 写真
        public const string ts1_op1 = "関連資料";   // 関連資料
        public const string ts1_op2 = "資料2";   // 資料２
        public const string ts1_op3 = "資料3";   // 資料３
        /// <summary>
        /// Written as an ORDER BY list: ascending by 物件, then the newest 登録日 first within each 物件.
        /// </summary>
        public const string ts1_order = "物件,登録日 DESC";

        // Subject 大調書情報
        public const string ts2_daityo = "s_daityo";
        /// <summary>
        /// Every column is text except the trailing ID column, which is int.
        /// </summary>
        public const string ts2_daityocrt = "s_daityo(物件 text,日付 text,撮影日付 text,状態 text,場所 text,箇所 text,詳細箇所 text,内容 text,内容箇所 text,状況 text,摘要 text,備考 text,写真 text,場所マーク text,写真番号 text,写真情報 text,ID int)";
        public const string ts2_bukk  = "物件";     // 物件
        public const string ts2_date = "日付";     // 日付
        public const string ts2_date2 = "撮影日付";    // 撮影日付
        public const string ts2_jotai = "状態";     // 状態
        public const string ts2_basyo1m = "場所";   // 場所
        public const string ts2_basyo1s = "箇所";   // 箇所
        public const string ts2_basyo2m = "詳細箇所";   // 詳細箇所
        public const string ts2_naiyo1m = "内容";   // 内容
        public const string ts2_naiyo1s = "内容箇所";   // 内容箇所
        public const string ts2_jokyo = "状況";   // 状況
        public const string ts2_teki = "摘要";   // 摘要
        public const string ts2_note = "備考";   // 備考
        public const string ts2_pic = "写真";   // 写真
        public const string ts2_markid = "場所マーク";   // 場所マーク
        public const string ts2_picnum = "写真番号";   // 写真番号
        public const string ts2_picinf = "写真情報";  // 写真説明   
        public const string ts2_id = "ID";        // ID番号
        // 場所説明
        public const string ts2_basyo2m_hen = "場所説明";
        // 部分説明
        public const string ts2_naiyo1s_hen = "部分説明";
        // 状況説明
        public const string ts2_jokyo_hen = "状況説明";
        /// <summary>
        /// ORDER BY list sorting by 場所, then 箇所, then 詳細箇所, all ascending.
        /// </summary>
        public const string ts2_order = "場所,箇所,詳細箇所";
    }
}
