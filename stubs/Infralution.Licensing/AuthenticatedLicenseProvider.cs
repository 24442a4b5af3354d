// Stand-in for the Infralution.Licensing library, written from this program's callers: its licence server always refuses.
using System.IO;

namespace Infralution.Licensing.Forms
{
    /// <summary>
    /// Finds, installs and authenticates licences. There is no licence server behind this
    /// stand-in: every key is refused and no licence is ever authenticated or saved, so the
    /// program stays in evaluation mode.
    /// </summary>
    public class AuthenticatedLicenseProvider
    {
        public AuthenticatedLicenseProvider(string licenseFile)
        {
            LicenseFile = licenseFile;
        }

        /// <summary>Where an installed licence key would be kept.</summary>
        public string LicenseFile { get; }

        /// <summary>
        /// The licence key found in the licence file, checked with the server (which refuses it),
        /// or null when none is there.
        /// </summary>
        public AuthenticatedLicense GetLicense()
        {
            if (string.IsNullOrEmpty(LicenseFile) || !File.Exists(LicenseFile))
            {
                return null;
            }
            var licencia = new AuthenticatedLicense(File.ReadAllText(LicenseFile).Trim());
            licencia.Status = AuthenticateLicense(licencia);
            return licencia;
        }

        /// <summary>Sends the key to the server, which refuses it; nothing is saved.</summary>
        public AuthenticatedLicense InstallLicense(string licenseKey)
        {
            var licencia = new AuthenticatedLicense(licenseKey);
            licencia.Status = string.IsNullOrWhiteSpace(licenseKey)
                ? AuthenticatedLicenseStatus.Invalid
                : AuthenticateLicense(licencia);
            return licencia;
        }

        /// <summary>Asks the server to authenticate the licence; it never does.</summary>
        public AuthenticatedLicenseStatus AuthenticateLicense(AuthenticatedLicense license)
        {
            return license == null ? AuthenticatedLicenseStatus.Unvalidated : AuthenticatedLicenseStatus.Unauthenticated;
        }
    }
}
