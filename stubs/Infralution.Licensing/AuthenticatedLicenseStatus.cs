// Stand-in for the Infralution.Licensing library, written from this program's callers: its licence server always refuses.
namespace Infralution.Licensing.Forms
{
    /// <summary>The state of a licence after it was checked.</summary>
    public enum AuthenticatedLicenseStatus
    {
        Unvalidated,
        Invalid,
        Unauthenticated,
        Valid
    }
}
