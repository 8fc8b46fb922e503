/*
 * Prints and previews a photo ledger on A4 portrait paper. Page 1 holds the property header from
 * G_sys and the property photo with its location marks. Each later page holds up to three rows of
 * daidt, with the photo on the left and the text on the right. One PrintDocument drives both the
 * preview control and the printer: BeginPrint resets page_no, and each PrintPage draws page
 * page_no, advances it and stops at page_max. prn_str and prn_pic do the drawing, and prn_str also
 * gathers every string of the page into prn_txt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace OpenCvShp_Ap
{
    // 写真台帳の印刷（A4縦　1頁目：物件ヘッダー、2頁目から：3件／頁）
    public partial class FormPrn : Form
    {
        private DataTable daidt;
        /// <summary>
        /// Zero-based index of the page to draw next; 0 is the header page.
        /// </summary>
        private int page_no = 0;
        private const int page_cnt = 3;
        /// <summary>
        /// Reset at the start of each prn_page call, so it holds only the strings of one page.
        /// </summary>
        internal string prn_txt = "";   // 最後に描いた頁の文字

        public FormPrn(string bukk, string date0, DataTable _daidt) {
            daidt = _daidt;
            InitializeComponent();
            Text = "写真台帳の印刷　" + bukk;
            printDocument1.DocumentName = G_sys.p_title + "_" + bukk;
            // Size in hundredths of an inch, which is A4 (8.27 × 11.69 in).
            printDocument1.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            printDocument1.DefaultPageSettings.Landscape = false;
            n_page.Maximum = page_max();
            printPreviewControl1.Document = printDocument1;
        }
        /// <summary>
        /// One header page plus the row pages, rounded up; 7 rows give 1 + (7+2)/3 = 4 pages, and 0
        /// rows give the header page alone.
        /// </summary>
        private int page_max() {
            return 1 + (daidt.Rows.Count + page_cnt - 1) / page_cnt;
        }
        /// <summary>
        /// The preview and each Print run the document from the start, so without this reset a
        /// second run would begin past the last page.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e) {
            page_no = 0;
        }
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e) {
            // 頁は 1/100インチの2倍の画像に描いてから出す（Mono の印刷面は文字の位置がずれる）
            using (Bitmap bmp = new Bitmap(e.PageBounds.Width * 2, e.PageBounds.Height * 2))
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.Clear(Color.White);
                // The bitmap is twice the page size, so scaling by 2 lets prn_page keep drawing in
                // page units; DrawImage then shrinks the result back into PageBounds.
                g.ScaleTransform(2, 2);
                prn_page(g, e.MarginBounds);
                e.Graphics.DrawImage(bmp, e.PageBounds);
            }
            page_no++;
            // With 4 pages, after drawing index 3 page_no becomes 4, so printing stops.
            e.HasMorePages = page_no < page_max();
        }
        private void prn_page(Graphics g, Rectangle mb) {
            prn_txt = "";
            using (Font fnt = new Font("MS UI Gothic", 10)) {
                if (page_no == 0) {
                    // ヘッダー　タイトル
                    using (Font tfnt = new Font("MS UI Gothic", 14, FontStyle.Bold)) {
                        g.FillRectangle(Brushes.LightBlue, mb.Left, mb.Top, mb.Width, 30);
                        prn_str(g, G_sys.p_title, tfnt, new Rectangle(mb.Left + 5, mb.Top + 4, mb.Width, 26));
                    }
                    // The completion date is left blank unless it contains 年.
                    string d2 = G_sys.c1_date2.IndexOf("年") < 0 ? "" : G_sys.c1_date2;
                    // The row with an empty label continues the address on a second line.
                    string[,] htbl = { { "物件", G_sys.c1_bukk }, { "住所", "〒" + G_sys.c1_zyuno }, { "", G_sys.c1_zyusyo },
                        { "発注者", G_sys.c1_hattyu }, { "管理会社", G_sys.c1_kanri }, { "立会者", G_sys.c1_tanto }, { "完了日", d2 } };
                    int y = mb.Top + 40;
                    // Each header row steps 26 down and draws a 24-high box, leaving a 2-unit gap.
                    for (int i = 0; i < htbl.GetLength(0); i++, y += 26) {
                        prn_str(g, htbl[i, 0], fnt, new Rectangle(mb.Left, y + 4, 90, 22));
                        g.FillRectangle(Brushes.WhiteSmoke, mb.Left + 90, y, mb.Width - 90, 24);
                        g.DrawRectangle(Pens.Gray, mb.Left + 90, y, mb.Width - 90, 24);
                        prn_str(g, htbl[i, 1], fnt, new Rectangle(mb.Left + 93, y + 4, mb.Width - 96, 20));
                    }
                    // 物件の写真と場所マーク
                    Rectangle r = prn_pic(g, G_sys.c1_pic, new Rectangle(mb.Left, y + 10, mb.Width, mb.Bottom - y - 10));
                    // Marks are drawn only when a photo was drawn; Markdraw takes coordinates
                    // relative to the photo, so the origin moves to its corner and is restored
                    // afterwards.
                    if (r.Width > 0) {
                        System.Drawing.Drawing2D.Matrix m = g.Transform;
                        g.TranslateTransform(r.X, r.Y);
                        G_scan.Markdraw(g, r.Width, r.Height);
                        g.Transform = m;
                    }
                } else {
                    // 3件／頁　左に写真、右に文字
                    int h3 = mb.Height / page_cnt;
                    for (int i = 0; i < page_cnt; i++) {
                        // Row index for the slot; on page_no 2, slot 1 gives row 4, printed as
                        // No.5.
                        int p = (page_no - 1) * page_cnt + i;
                        if (p >= daidt.Rows.Count) break;
                        DataRow row = daidt.Rows[p];
                        Rectangle slot = new Rectangle(mb.Left, mb.Top + i * h3, mb.Width, h3 - 10);
                        g.DrawRectangle(Pens.Gray, slot);
                        // The photo takes 55% of the slot width, and the text takes the rest.
                        int pw = slot.Width * 55 / 100;
                        // Picks one photo name out of the ":"-separated 写真 list, using 写真番号.
                        string bf = Dt_prc.Get_Picfl(":", row["写真番号"].ToString(), row["写真"].ToString());
                        prn_pic(g, Dt_prc.pic_FlName(G_dir.bukken_dir, bf), new Rectangle(slot.X + 5, slot.Y + 5, pw - 10, slot.Height - 10));
                        string s = row["撮影日付"].ToString();
                        // Turns an 8-or-more-character date into year/month/day from characters
                        // 0-3, 4-5 and 6-7; shorter values print unchanged.
                        if (s.Length >= 8) {
                            s = s.Substring(0, 4) + "年" + s.Substring(4, 2) + "月" + s.Substring(6, 2) + "日";
                        }
                        string mk = row["場所マーク"].ToString();
                        string txt = "No." + (p + 1).ToString() + (mk.Equals("") ? "" : "  場所マーク：" + mk)
                            + "\n撮影日：" + s + "\n場所：" + row["場所"] + "\n箇所：" + row["箇所"]
                            + "\n状況：" + row["状況"] + "\n摘要：" + row["摘要"].ToString().Replace(":", " ")
                            + "\n備考：" + row["備考"];
                        prn_str(g, txt, fnt, new Rectangle(slot.X + pw, slot.Y + 5, slot.Width - pw - 5, slot.Height - 10));
                    }
                }
            }
        }
        private void prn_str(Graphics g, string s, Font fnt, Rectangle r) {
            g.DrawString(s, fnt, Brushes.Black, r);
            prn_txt += s + "\n";
        }
        // 縦横比を変えないで枠に収める（写真がなければ空）
        private Rectangle prn_pic(Graphics g, string picfl, Rectangle area) {
            // An empty rectangle has width 0, which the header page tests before drawing marks.
            if (string.IsNullOrEmpty(picfl) || !System.IO.File.Exists(picfl)) return Rectangle.Empty;
            using (Bitmap bmp = new Bitmap(picfl)) {
                float rate = G_scan.pic_hw_rate2(bmp);
                // Fits the width first and shrinks to the height if needed; a 500×300 area with
                // rate 1.25 gives h 400 > 300, so h = 300 and w = 375.
                int w = area.Width, h = (int)(area.Width / rate);
                if (h > area.Height) { h = area.Height; w = (int)(h * rate); }
                Rectangle r = new Rectangle(area.X, area.Y, w, h);
                g.DrawImage(bmp, r);
                return r;
            }
        }
        private void n_page_ValueChanged(object sender, EventArgs e) {
            // The spinner counts from 1, but StartPage counts from 0.
            printPreviewControl1.StartPage = (int)n_page.Value - 1;
        }
        private void b_print_Click(object sender, EventArgs e) {
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK) {
                // プレビューが替えた PrintController（Mono は戻さない）をプリンター用にする
                printDocument1.PrintController = new StandardPrintController();
                printDocument1.Print();
            }
        }
        private void b_close_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
