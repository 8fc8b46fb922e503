/*
 * Checks that Cls_gz1.CreatePic writes a 512×384 JPEG named after its argument plus "pic.jpg" into
 * the fresh home folder. The picture must be white paper with dark ink near the top-left, and the
 * call must give the same path when it is repeated.
 */
using System.Drawing;
using System.IO;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class Cls_gz1Tests
    {
        [Fact]
        public void CreatePic_draws_a_test_photo_into_the_home_folder()
        {
            string home = TestEnv.NewHome();
            string fl = Cls_gz1.CreatePic("台所01");
            Assert.Equal(Path.Combine(home, "台所01pic.jpg"), fl);
            using (Bitmap bmp = new Bitmap(fl))
            {
                Assert.Equal(512, bmp.Width);
                Assert.Equal(384, bmp.Height);
                // white paper with the name written on it in black
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(500, 380).ToArgb());
                // Scans the top-left 200×60 block for any pixel with brightness under 0.5; both
                // loops stop at the first one found.
                bool ink = false;
                for (int x = 0; x < 200 && !ink; x++)
                    for (int y = 0; y < 60 && !ink; y++)
                        ink = bmp.GetPixel(x, y).GetBrightness() < 0.5f;
                Assert.True(ink);
            }
            // made again over the old one
            Assert.Equal(fl, Cls_gz1.CreatePic("台所01"));
        }
    }
}
