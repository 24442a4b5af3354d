// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    public enum TAutofitPreview { atpNoAutofit, atpFitToWidth, atpFitToHeight, atpFitToPage }
}
