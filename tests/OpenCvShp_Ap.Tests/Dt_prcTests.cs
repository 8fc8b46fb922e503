/*
 * Checks the string helpers of Dt_prc. These cover photo-name lists joined by a separator and
 * summary lists that keep one slot for each photo. They also cover cutting a photo's bare name
 * from a path, building the file name back in a folder, and turning a long Japanese date into an
 * eight-digit folder date.
 */
using System.IO;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class Dt_prcTests
    {
        [Fact]
        public void Photo_lists_add_count_pick_and_delete_names()
        {
            // Add_Picfl puts no separator before the first name and drops a trailing separator
            // before joining. An empty name leaves the list unchanged.
            Assert.Equal("a", Dt_prc.Add_Picfl(":", "", "a"));
            Assert.Equal("a:b", Dt_prc.Add_Picfl(":", "a", "b"));
            Assert.Equal("a:b", Dt_prc.Add_Picfl(":", "a:", "b"));
            Assert.Equal("a", Dt_prc.Add_Picfl(":", "a", ""));
            Assert.Equal(0, Dt_prc.Get_Picfl_Count(":", ""));
            Assert.Equal(3, Dt_prc.Get_Picfl_Count(":", "a:b:c"));
            // Getint_Picfl counts from 0. Index 3, past the end of a three-name list, gives the
            // first name.
            Assert.Equal("b", Dt_prc.Getint_Picfl(":", 1, "a:b:c"));
            Assert.Equal("a", Dt_prc.Getint_Picfl(":", 3, "a:b:c"));
            // Get_Picfl takes the index as text. Index 2, beyond two names, and the non-number x
            // both give the first name.
            Assert.Equal("b", Dt_prc.Get_Picfl(":", "1", "a:b"));
            Assert.Equal("a", Dt_prc.Get_Picfl(":", "2", "a:b"));
            Assert.Equal("a", Dt_prc.Get_Picfl(":", "x", "a:b"));
            // Delint_Picfl removes the name at a 0-based index. Index 5, beyond the list, returns
            // it unchanged.
            Assert.Equal("a:c", Dt_prc.Delint_Picfl(":", 1, "a:b:c"));
            Assert.Equal("b", Dt_prc.Delint_Picfl(":", 0, "a:b"));
            Assert.Equal("a:b", Dt_prc.Delint_Picfl(":", 5, "a:b"));
        }

        [Fact]
        public void Summary_slots_keep_one_slot_a_photo()
        {
            // the first photo had no summary: the second one's stands in slot 1
            string teki = Dt_prc.Add_teki(":", "", "壁");
            // An empty first slot, the separator, then the new summary: two slots for two photos.
            Assert.Equal(":壁", teki);
            Assert.Equal(2, Dt_prc.Get_Picfl_Count(":", teki));
            Assert.Equal("壁", Dt_prc.Delint_Picfl(":", 0, teki));
            Assert.Equal(":", Dt_prc.Delint_Picfl(":", 1, teki));
            // Two empty summaries still keep both slots, giving ":".
            Assert.Equal(":", Dt_prc.Add_teki(":", "", ""));
            Assert.Equal("床:壁", Dt_prc.Add_teki(":", "床", "壁"));
            // A separator inside the new summary is removed, so "a:b" fills one slot as "ab".
            Assert.Equal("床:ab", Dt_prc.Add_teki(":", "床", "a:b"));
        }

        [Fact]
        public void Photo_names_are_cut_from_this_hosts_paths_and_rebuilt_in_the_folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "A邸_20261218");
            Assert.Equal("IMG_0001", Dt_prc.pic_NameOnly(Path.Combine(dir, "IMG_0001.jpg")));
            // A backslash path with an upper-case JPG extension is cut to the same bare name.
            Assert.Equal("IMG_0002", Dt_prc.pic_NameOnly(@"C:\photo\IMG_0002.JPG"));
            // The dot in the folder name v1.2 is not taken as the extension.
            Assert.Equal("IMG_0003", Dt_prc.pic_NameOnly(Path.Combine(dir, "v1.2", "IMG_0003.jpg")));
            Assert.Equal("IMG_0001.jpg", Dt_prc.Get_FnameOnly2(Path.Combine(dir, "IMG_0001.jpg")));
            Assert.Equal(Path.Combine(dir, "IMG_0001.jpg"), Dt_prc.pic_FlName(dir, "IMG_0001"));
            // pic_FlName adds .jpg only when the name lacks it. An empty folder gives an empty
            // string.
            Assert.Equal(Path.Combine(dir, "IMG_0001.jpg"), Dt_prc.pic_FlName(dir, "IMG_0001.jpg"));
            Assert.Equal("", Dt_prc.pic_FlName("", "IMG_0001"));
        }

        [Fact]
        public void date_Tostr_gives_the_folder_date_of_a_long_date()
        {
            // Year, month and day are written together: 2026年12月18日 becomes 20261218, and text
            // that is no such date gives "".
            Assert.Equal("20261218", Dt_prc.date_Tostr("2026年12月18日"));
            Assert.Equal("", Dt_prc.date_Tostr("not a date"));
            Assert.Equal("20241020", Dt_prc.date_Tostr("2024年10月20日"));
        }
    }
}
