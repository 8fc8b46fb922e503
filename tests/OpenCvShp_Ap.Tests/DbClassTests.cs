using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class DbClassTests
    {
        [Fact]
        public void Smoke()
        {
            string home = TestEnv.NewHome();
            Assert.True(File.Exists(Path.Combine(home, "SEKOU_IK.db")));
            using (TestEnv.Answer(DialogResult.Yes, DialogResult.No))
            {
                Assert.Equal(DialogResult.Yes, MessageBox.Show("a", "b", MessageBoxButtons.YesNo));
                Assert.Equal(DialogResult.No, MessageBox.Show("a", "b", MessageBoxButtons.YesNo));
            }
        }
    }
}
