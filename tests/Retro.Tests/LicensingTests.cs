/*
 * Checks that the program's licence validator gives a result other than OKAY for a made-up key.
 */
using Xunit;
using cylerelLicensing;

namespace Retro.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void ValidateRefusesAKey()
        {
            string errorText;
            Assert.NotEqual(LicensingResult.OKAY, Program.Licensing.Validate("ABCD-EFGH-IJKL-MNOP", out errorText));
        }
    }
}
