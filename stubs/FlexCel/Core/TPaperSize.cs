// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    public enum TPaperSize { Letter = 1, A3 = 8, A4 = 9 }
}
