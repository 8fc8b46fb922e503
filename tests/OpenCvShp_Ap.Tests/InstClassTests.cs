using OpenCvShp_Ap;
using Xunit;

namespace OpenCvShp_Ap.Tests
{
    public class InstClassTests
    {
        [Fact]
        public void Inst_LicenCheck_refuses_short_keys_foreign_symbols_and_bad_check_symbols()
        {
            Assert.Equal(-1, InstClass.Inst_LicenCheck("ABC123", 1));
            // The short key still gives -1 when the second argument is 0.
            Assert.Equal(-1, InstClass.Inst_LicenCheck("ABC123", 0));
            Assert.Equal(-2, InstClass.Inst_LicenCheck("00000I0000000", 1));
            Assert.Equal(-2, InstClass.Inst_LicenCheck("000000000000o", 1));
            Assert.Equal(-3, InstClass.Inst_LicenCheck("0000000000001", 1));
        }
    }
}
