/*
 * Runs the Excel ledger export and the scan job end to end. A property with two ledger rows and
 * their photo files is registered, Form1 is opened on it, and its export menu handler is invoked
 * with the save dialog and result message answered by TestEnv.Steps. The workbook is read back
 * with ClosedXML to check its cells, a border, the paper size and the picture positions. A second
 * export with a photo missing must write nothing. Cls_gz1_Scan3 checks that a scan replaces its
 * target file with a JPEG.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    // The jobs that run through the stand-ins of stubs/ (Excel, WIA scanner).
    public class StubTests
    {
        [Fact]
        public void excl_f_Write()
        {
            string bukk = "テスト邸", date = "2026年12月18日";
            string bdir = TestEnv.NewProperty(bukk);
            G_sys.c1_zyusyo = "東京都";
            G_sys.c1_pic = Cls_gz1.CreatePic("plan");
            // Each value is quoted by Db_sqltxt and joined into one comma list; the ninth value is
            // the plan picture path.
            Assert.Equal(0, DbClass.bukk_Insert(string.Join(",", new[] { bukk, date, "", "東京都", "", "", "", "", G_sys.c1_pic, "", "", "" }.Select(DbClass.Db_sqltxt))));
            for (int i = 1; i <= 2; i++)
            {
                File.Move(Cls_gz1.CreatePic("p" + i), Path.Combine(bdir, "p" + i + "pic.jpg"));
                // The row number i goes after the quoted list, unquoted. The thirteenth value,
                // p1pic or p2pic, names the photo file moved into the folder just above.
                Assert.Equal(0, DbClass.dai_Insert(string.Join(",", new[] { bukk, date, "2026121" + i, "施工_前", "浴室" + i, "床", "", "", "", "良好", "", "備考" + i, "p" + i + "pic", "", "0", "" }.Select(DbClass.Db_sqltxt)) + "," + i));
            }
            string xlsx = Path.Combine(bdir, "ledger.xlsx"), xlsx2 = Path.Combine(bdir, "ledger2.xlsx");
            using (var start = new Form())
            using (var f = new Form1(start, bukk, date))
            {
                f.Show();
                Application.DoEvents();
                // DoEvents lets the load finish, so the second row's place text is shown in
                // tb_3[1].
                Assert.Equal("浴室2", G_sys.tb_3[1].Text.Replace("場所：", ""));
                // the Excel menu: its save dialog given the path, then the result message
                Action<string> export = path =>
                {
                    using (TestEnv.Steps(TestEnv.FileName(path), m => m.DialogResult = DialogResult.OK))
                        typeof(Form1).GetMethod("写真台帳をEXCELファイルに出力ToolStripMenuItem_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(f, new object[] { null, EventArgs.Empty });
                };
                export(xlsx);
                // a photo gone from the folder: no workbook is written without it
                File.Delete(Path.Combine(bdir, "p2pic.jpg"));
                export(xlsx2);
                Assert.False(File.Exists(xlsx2));
                f.Close();
            }
            using (var book = new XLWorkbook(xlsx))
            {
                var ws = book.Worksheet("sheetpic");
                Assert.Equal("施工写真台帳", ws.Cell(4, 1).GetText());
                Assert.Equal(bukk, ws.Cell(6, 2).GetText());
                Assert.Equal("東京都", ws.Cell(9, 2).GetText());
                // entries at rows 59*(j+1)+1+3 and +20; texts in column 6 (F)
                Assert.Equal("No.1", ws.Cell(63, 6).GetText());
                Assert.Equal("場所：浴室1", ws.Cell(65, 6).GetText());
                Assert.Equal("備考：備考1", ws.Cell(73, 6).GetText());
                Assert.Equal("No.2", ws.Cell(80, 6).GetText());
                // Row 2's date 20261212 is shown as 2026年12月12日 in its entry, which starts at F80,
                // 17 rows below row 1's start at F63.
                Assert.Equal("撮影日：2026年12月12日", ws.Cell(81, 6).GetText());
                Assert.Equal(XLBorderStyleValues.Thin, ws.Cell(63, 10).Style.Border.RightBorder);
                Assert.Equal(XLPaperSize.A4Paper, ws.PageSetup.PaperSize);
                var at = ws.Pictures.Select(p => p.TopLeftCell.Address.ToString()).OrderBy(a => a).ToArray();
                // Three pictures: one at A18 above the entries, and one beside each entry at A63
                // and A80.
                Assert.Equal(new[] { "A18", "A63", "A80" }, at);
            }
        }

        [Fact]
        public void Cls_gz1_Scan3()
        {
            string home = TestEnv.NewHome();
            string page = Cls_gz1.CreatePic("page");
            string scan = Path.Combine(home, "scan.jpg");
            // The target holds text beforehand, so the JPEG checks below prove Scan3 rewrote it.
            File.WriteAllText(scan, "old");
            // The page image path goes in through this variable, which is cleared in finally so
            // later tests do not pick it up.
            Environment.SetEnvironmentVariable("WIA_STAND_IN_PAGE", page);
            try
            {
                using (TestEnv.Answer(DialogResult.Yes))
                    Assert.Equal(1, Cls_gz1.Scan3(scan));
            }
            finally { Environment.SetEnvironmentVariable("WIA_STAND_IN_PAGE", null); }
            using (var img = Image.FromFile(scan))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                Assert.Equal(new Size(512, 384), img.Size);
            }
        }
    }
}
