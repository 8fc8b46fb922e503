/*
 * Drives the F_mark dialog by calling its private click handler through reflection, then reloads
 * the saved mark file to check where marks land. It also checks that the Form1 menu item for
 * clearing all marks saves an empty table. NewProperty gives each test a fresh property folder
 * with a 400×300 plan image at G_sys.scan_flpath.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class MarkTests
    {
        static void NewProperty()
        {
            string dir = TestEnv.NewProperty("物件M");
            G_sys.scan_flpath = Path.Combine(dir, "plan.jpg");
            using (Bitmap bmp = new Bitmap(400, 300)) bmp.Save(G_sys.scan_flpath);
            G_scan.Markinit();
            G_scan.Markallclr();
        }

        static void Click(string oid, string nid, int x, int y)
        {
            using (F_mark f = new F_mark(oid, nid))
            {
                PictureBox pb = (PictureBox)typeof(F_mark).GetField("pb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                pb.Size = new Size(400, 300);
                typeof(F_mark).GetMethod("pb_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { pb, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
                // A handled click closes the dialog with Yes.
                Assert.Equal(DialogResult.Yes, f.DialogResult);
            }
        }

        // Reads Tmpmark.bin again and gives the positions of the slots holding id.
        static Point[] Saved(string id)
        {
            // Clearing before Markinit makes the result come from the saved file, not from the
            // arrays the click left in memory.
            G_scan.Markallclr();
            G_scan.Markinit();
            int n = Array.FindAll(G_scan.Tmark, t => t == id).Length;
            Point[] p = new Point[n];
            for (int i = 0, k = 0; i < G_scan.Tmark.Length; i++)
                if (G_scan.Tmark[i] == id) p[k++] = G_scan.Tmarkcenter[i];
            return p;
        }

        [Fact]
        public void ClickPlacesAndMovesMark()
        {
            NewProperty();
            Click("", "A1", 100, 150);
            // The click at (100,150) is saved as (25,50), with x divided by 4 and y by 3. The move
            // to (300,75) below gives (75,25) and leaves a single A1 slot.
            Assert.Equal(new[] { new Point(25, 50) }, Saved("A1"));
            Click("A1", "A1", 300, 75);
            Assert.Equal(new[] { new Point(75, 25) }, Saved("A1"));
        }

        [Fact]
        public void ClearAllIsSaved()
        {
            NewProperty();
            Click("", "B2", 200, 150);
            Form start = new Form();
            Form1 f1 = new Form1(start, "物件M", "2026/12/18");
            f1.Show();
            // Yes answers the modal dialog that the menu handler opens.
            using (TestEnv.Answer(DialogResult.Yes))
                typeof(Form1).GetMethod("場所マークを全てクリアするToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f1, new object[] { null, EventArgs.Empty });
            f1.Close(); f1.Dispose(); start.Dispose();
            Assert.Empty(Saved("B2"));
            Assert.All(G_scan.Tmark, t => Assert.Equal("", t));
        }
    }
}
