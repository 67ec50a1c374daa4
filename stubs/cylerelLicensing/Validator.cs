// A stand-in for the licence maker's key validator (assembly cylerelLicensing), which can't be
// had. Without the maker's key scheme and licence server no key can be shown to be genuine, so
// Validate refuses every key, and no key, setting, date or switch makes it accept one.
namespace cylerelLicensing
{
    /// <summary>
    /// The results Licensing reads from Validate. The stand-in never returns OKAY.
    /// </summary>
    public enum LicensingResult { OKAY, NoLicenseAvailable, BlackListed, TamperedDLL, Incorrect, Invalid, Expired, IncorrectProduct, OKTooOldedProducts }

    /// <summary>
    /// What a genuine key names: A the product id and B the product version.
    /// </summary>
    public class X
    {
        public int A;
        public int B;
    }

    public class Validator
    {
        /// <summary>
        /// Refuses the key: NoLicenseAvailable for an empty one, Invalid for any other. x is
        /// cleared, since a key that can't be checked names no product and no version.
        /// </summary>
        public LicensingResult Validate(string key, ref X x)
        {
            x = new X();
            if (string.IsNullOrEmpty(key))
            {
                return LicensingResult.NoLicenseAvailable;
            }
            return LicensingResult.Invalid;
        }
    }
}
