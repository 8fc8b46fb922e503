/*
 * Prints a four-entry ledger through FormPrn's private BeginPrint and PrintPage handlers onto an
 * in-memory bitmap, page by page as a PrintDocument would. After each page it keeps the text
 * FormPrn leaves in prn_txt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class FormPrnTests
    {
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // A ledger of four entries prints a header page and two entry pages of three and one entries.
        [Fact]
        public void Ledger_of_four_prints_header_and_two_entry_pages()
        {
            string home = TestEnv.NewHome();
            // Photos p1.jpg to p4.jpg are written into this folder. Each row's photo list is x:pN,
            // and its 写真番号 is 1.
            G_dir.bukken_dir = Path.Combine(home, "現場A_20260101");
            Directory.CreateDirectory(G_dir.bukken_dir);
            G_sys.c1_bukk = "現場A"; G_sys.c1_pic = "";
            var dt = new DataTable();
            // Seventeen columns, in the order the ledger rows are inserted elsewhere, with ID
            // last.
            foreach (string c in new[] { "物件", "日付", "撮影日付", "状態", "場所", "箇所", "詳細箇所", "内容", "内容箇所",
                "状況", "摘要", "備考", "写真", "場所マーク", "写真番号", "写真情報", "ID" })
                dt.Columns.Add(c);
            for (int i = 1; i <= 4; i++)
            {
                using (var b = new Bitmap(64, 48)) b.Save(Path.Combine(G_dir.bukken_dir, "p" + i + ".jpg"), ImageFormat.Jpeg);
                // The shooting date is, for example for i = 1, "20260101120000".
                dt.Rows.Add("現場A", "2026/01/01", "2026010" + i + "120000", "施工_前", "場所" + i, "箇所" + i, "", "", "",
                    "状況" + i, "a:b", "", "x:p" + i, "", "1", "", i.ToString());
            }
            using (var f = new FormPrn("現場A", "2026/01/01", dt))
            using (var bmp = new Bitmap(827, 1169))
            using (var g = Graphics.FromImage(bmp))
            {
                // BeginPrint is called once before the pages, as PrintDocument does.
                Call(f, "printDocument1_BeginPrint", null, new PrintEventArgs());
                string[] texts = new string[4];
                int pages = 0;
                PrintPageEventArgs e;
                do
                {
                    // A new PrintPageEventArgs for each page, since the handler sets HasMorePages
                    // on it.
                    e = new PrintPageEventArgs(g, new Rectangle(50, 50, 727, 1069), new Rectangle(0, 0, 827, 1169), null);
                    Call(f, "printDocument1_PrintPage", null, e);
                    texts[pages++] = f.prn_txt;
                } while (e.HasMorePages && pages < 4);

                // One header page, then entry pages of three entries and one entry.
                Assert.Equal(3, pages);
                Assert.Contains("現場A", texts[0]);
                foreach (int i in new[] { 1, 2, 3 })
                    Assert.Contains("場所：場所" + i + "\n箇所：箇所" + i + "\n状況：状況" + i, texts[1]);
                Assert.Contains("No.4", texts[2]);
                Assert.Contains("状況：状況4", texts[2]);
                // The summary a:b is printed with a space in place of the separator.
                Assert.Contains("摘要：a b", texts[2]);
                // The second entry page holds entry 4 only.
                Assert.DoesNotContain("場所1", texts[2]);
            }
        }
    }
}
