// SKELETON: compile-only placeholder (issue "Licence library stand-in").
namespace cylerelLicensing
{
    public enum LicensingResult { OKAY, NoLicenseAvailable, BlackListed, TamperedDLL, Incorrect, Invalid, Expired, IncorrectProduct, OKTooOldedProducts }
    public class X { public int A; public int B; }
    public class Validator
    {
        public LicensingResult Validate(string key, ref X x) { return LicensingResult.Invalid; }
    }
}
