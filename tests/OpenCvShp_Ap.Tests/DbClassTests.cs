using System;
using System.Data;
using System.IO;
using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class DbClassTests
    {
        [Fact]
        public void Smoke()
        {
            string home = Path.Combine(Path.GetTempPath(), "sekou_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Assert.Equal(0, DbClass.tsubj_Open(home));
            Assert.True(File.Exists(Path.Combine(home, "SEKOU_IK.db")));
            DbClass.tsubj_Close();
        }
    }
}
