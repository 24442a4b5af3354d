// Stand-in for the Infralution.Licensing library, written from this program's callers: its licence server always refuses.
using System;

namespace Infralution.Licensing.Forms
{
    /// <summary>A licence key and what the licence server said about it.</summary>
    public class AuthenticatedLicense
    {
        public AuthenticatedLicense(string licenseKey)
        {
            LicenseKey = licenseKey;
        }

        public string LicenseKey { get; }

        /// <summary>Data the server attaches when it authenticates the licence.</summary>
        public string AuthenticationData { get; internal set; }

        public DateTime? ExpiryDate { get; internal set; }

        public AuthenticatedLicenseStatus Status { get; internal set; } = AuthenticatedLicenseStatus.Unvalidated;
    }
}
