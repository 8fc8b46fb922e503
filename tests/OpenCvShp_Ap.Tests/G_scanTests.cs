/*
 * Exercises the static mark table of G_scan in a fresh temporary property folder. Marks are
 * placed, moved, renamed and deleted through its slot methods, written with Marksave, and restored
 * by Markinit after Markallclr. Both tests start with NewProperty, so the shared static table does
 * not carry over between them.
 */
using System.IO;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class G_scanTests
    {
        static void NewProperty()
        {
            TestEnv.NewProperty("A邸");
            // Markinit comes before Markallclr, so the table left by an earlier test is emptied
            // after the new property folder is set.
            G_scan.Markinit();
            G_scan.Markallclr();
        }

        [Fact]
        public void Marks_are_saved_and_read_back_from_the_property_folder()
        {
            NewProperty();
            // An empty old id puts a new mark in the lowest free slot: A gets slot 0 and B gets
            // slot 1, as the asserts after Markinit read back.
            Assert.Equal(0, G_scan.MarkId_getset("", "A", 25, 40, 0, 0));
            Assert.Equal(0, G_scan.MarkId_getset("", "B", 60, 70, 0, 0));
            G_scan.Marksetsz(800, 600);
            G_scan.Marksave();
            Assert.True(File.Exists(Path.Combine(G_dir.home_dir, "A邸_20261218", G_scan.Tmarkfile)));
            G_scan.Markallclr();
            G_scan.Markinit();
            Assert.Equal("A", G_scan.Tmark[0]);
            Assert.Equal(new System.Drawing.Point(25, 40), G_scan.Tmarkcenter[0]);
            Assert.Equal("B", G_scan.Tmark[1]);
            Assert.Equal(800, G_scan.mark_locszw2);
        }

        [Fact]
        public void Slots_move_rename_and_free_marks()
        {
            NewProperty();
            G_scan.MarkId_getset("", "A", 10, 10, 0, 0);
            G_scan.MarkId_getset("", "B", 20, 20, 0, 0);
            // placing A again empties its slot and takes the lowest free one
            Assert.Equal(0, G_scan.MarkId_getset("A", "A", 30, 30, 0, 0));
            Assert.Equal("A", G_scan.Tmark[0]);
            Assert.Equal(30, G_scan.Tmarkcenter[0].X);
            Assert.Equal(0, G_scan.MarkId_change("B", "C"));
            Assert.Equal("C", G_scan.Tmark[1]);
            Assert.Equal(-1, G_scan.MarkId_change("X", "Y"));
            Assert.Equal(0, G_scan.Markdel("C"));
            Assert.Equal("", G_scan.Tmark[1]);
            Assert.Equal(-1, G_scan.Markdel("C"));
            // after Markdeinit nothing changes
            G_scan.Markdeinit();
            Assert.Equal(-1, G_scan.MarkId_getset("", "D", 1, 1, 0, 0));
        }
    }
}
