/*
 * Program-wide static state. It holds the license status, the selected property (filled by
 * Formbuk_t.bukk_Sel), the selected ledger row, the results of photo text entry, the display
 * panel's layout sizes and controls, and the pick lists for place and state. Nothing here is
 * encapsulated, so any form can read or overwrite these values, and each one means whatever the
 * last writer left in it.
 */
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // 共通データ
    static class G_sys
    {
        // 表示できる施工写真の数（Form1 はこれより１つ少ない件数まで追加できる）
        public const int pnl_max = 51;

        // ライセンス
        public static int licen_f = 0;          // 1:正常 2:期限迫る 3:期限間近 それ以外:ライセンス切れ
        public static string licen_k = "";      // 期限 yyyyMMdd
        public static string licen_t = "";      // 表示文字
        public static string licen_op = "";     // オプション文字
        public static string licen_opstr = "";
        /// <summary>
        /// Holds 13 integers, all zero at start.
        /// </summary>
        public static int[] lic_w = new int[13];
        public static string[] lic_tbl = {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "A", "B", "C", "D", "E", "F", "G", "H", "J", "K", "L", "M",
            "N", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        /// <summary>
        /// Each entry equals its own index, 0 to 33, so lic_etbl[i] is the position of lic_tbl[i]
        /// in that table.
        /// </summary>
        public static int[] lic_etbl = {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9,
            10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21,
            22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33 };

        // 物件情報（選択中の物件）
        public static string c1_bukk = "";
        /// <summary>
        /// Stored as the grid shows it. bukk_Sel derives c1_serdate from it.
        /// </summary>
        public static string c1_date = "";      // 登録日
        public static string c1_serdate = "";   // 登録日 yyyyMMdd（物件フォルダ名）
        public static string c1_hattyu = "";
        /// <summary>
        /// Filled from part 1 of the "&amp;"-joined address column. c1_zyusyo takes part 2.
        /// </summary>
        public static string c1_zyuno = "";     // 〒
        public static string c1_zyusyo = "";
        public static string c1_kanri = "";
        public static string c1_tanto = "";
        public static string c1_note = "";
        public static string c1_date2 = "";     // 完了日
        /// <summary>
        /// Formbuk_t.bukk_Sel copies the same path into scan_flpath.
        /// </summary>
        public static string c1_pic = "";       // 物件の写真（フルパス）
        public static string c1_siryou = "";    // 関連資料 "?" 区切り
        public static string c1_op2 = "";
        public static string c1_op3 = "";
        public static string g_bukken = "";
        public static string g_bdate = "";
        public static string scan_flpath = "";  // 物件の写真（マーク設定用）

        // 台帳情報（選択中の行）
        public static int c2_sel = 0;
        public static string c2_bukk = "";
        public static string c2_date = "";
        public static string c2_date2 = "";
        public static string c2_jotai = "";
        public static string c2_basyo1m = "";
        public static string c2_basyo1s = "";
        public static string c2_basyo2m = "";
        public static string c2_naiyo1m = "";
        public static string c2_naiyo1s = "";
        public static string c2_jokyo = "";
        public static string c2_teki = "";
        public static string c2_note = "";
        public static string c2_pic = "";
        public static string c2_markid = "";
        public static string c2_pic_no = "";    // 写真番号
        public static string c2_pic_names = ""; // 写真 ":" 区切り
        public static string c2_op3_str = "";
        public static int c2_pics = 0;
        public static int c2_ts2_id = 0;
        public static int c2_selpicidx = 0;
        public static string c2_selpicfl = "";
        /// <summary>
        /// Starts at 10, but any form may overwrite it.
        /// </summary>
        public static int c2_pic_maxentrys = 10;    // １件の写真、関連資料の最大数
        public static int dai_select = 0;

        // 写真の入力結果（F_txtent, F_txtent2）
        public static string pic_fl = "";
        public static string pic_bukk = "";
        public static string pic_date2 = "";
        public static string pic_jotai = "";
        public static string pic_basyo = "";
        public static string pic_kasyo = "";
        public static string pic_jokyo = "";
        public static string pic_teki = "";
        public static string pic_naiyo1s = "";
        public static string pic_hfl = "";      // ヘッダーの写真

        // 表示パネルの寸法
        public static string p_title = "施工写真台帳";
        public static int margin_x = 10;
        public static int margin_y = 10;
        /// <summary>
        /// 240 by 180 gives a 4:3 picture frame.
        /// </summary>
        public static int pic_w = 240;
        public static int pic_h = 180;
        /// <summary>
        /// This is 70 more than pic_h, which leaves room under each picture within one entry.
        /// </summary>
        public static int pic_one_h = 250;      // １件分の高さ
        /// <summary>
        /// Twice pic_w.
        /// </summary>
        public static int pic_hw = 480;         // ヘッダーの写真の幅
        public static int txt_w = 270;
        public static int txt_h = 20;
        public static int txt_hed = 24;
        public static int lbl_hh = 22;
        public static int lbl_hw = 70;
        public static int txt_hh = 22;
        public static int txt_hw = 440;
        public static int pnl_width = 0;
        public static int pnl_height = 0;
        public static int pnl_pic_cnt = 0;
        public static int p_pic_LocY = 0;

        // 表示パネルの部品
        public static string hp_name = "";
        /// <summary>
        /// The header picture and header controls are single shared instances, so only one display
        /// panel can use them at a time.
        /// </summary>
        public static PictureBox pb_h = null;
        public static PictureBox pb_h_qr = null;
        public static Label lb_h0, lb_h02, lb_h1, lb_h3, lb_h4, lb_h5, lb_h6, lb_h7;
        public static TextBox tb_h1, tb_h2, tb_h3, tb_h4, tb_h4y, tb_h5, tb_h6, tb_h7;
        /// <summary>
        /// All of these per-photo arrays have pnl_max elements, indices 0 to 50, and start as nulls
        /// until a form creates the controls.
        /// </summary>
        public static PictureBox[] pb = new PictureBox[pnl_max];
        public static Label[] lb = new Label[pnl_max];
        public static string[] p_name = new string[pnl_max];
        public static TextBox[] tb_1 = new TextBox[pnl_max];
        public static TextBox[] tb_2 = new TextBox[pnl_max];
        public static TextBox[] tb_3 = new TextBox[pnl_max];
        public static TextBox[] tb_4 = new TextBox[pnl_max];
        public static TextBox[] tb_8 = new TextBox[pnl_max];
        public static TextBox[] tb_9 = new TextBox[pnl_max];
        public static TextBox[] tb_10 = new TextBox[pnl_max];

        // 場所、箇所、状況
        public static string[] basyo_tbl = {
            "玄関", "居間", "台所", "浴室", "洗面所", "トイレ", "寝室", "和室", "廊下・階段", "外壁", "屋根" };
        public static string[] basyo1s0_tbl = { "玄関ドア", "土間", "上がり框", "下駄箱", "天井" };
        public static string[] basyo1s1_tbl = { "床", "壁", "天井", "窓", "照明" };
        public static string[] basyo1s2_tbl = { "流し台", "コンロ", "換気扇", "床", "壁" };
        public static string[] basyo1s3_tbl = { "浴槽", "壁", "床", "天井", "水栓" };
        public static string[] basyo1s4_tbl = { "洗面台", "洗濯機置場", "床", "壁", "天井" };
        public static string[] basyo1s5_tbl = { "便器", "手洗い", "床", "壁", "天井" };
        public static string[] basyo1s6_tbl = { "床", "壁", "天井", "収納", "窓" };
        public static string[] basyo1s7_tbl = { "畳", "襖", "障子", "押入", "天井" };
        public static string[] basyo1s8_tbl = { "床", "壁", "手すり", "階段", "天井" };
        /// <summary>
        /// Shared by the last two places, 外壁 and 屋根, so it lists items for both.
        /// </summary>
        public static string[] basyo1s9_10_tbl = { "外壁", "屋根", "雨樋", "軒天", "基礎", "ベランダ" };
        /// <summary>
        /// Seven work states, in the order the list offers them.
        /// </summary>
        public static string[] jokyo_tbl = { "施工前", "解体", "下地", "施工中", "施工完了", "補修", "清掃" };
    }
}
