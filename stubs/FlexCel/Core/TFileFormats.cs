// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    public enum TFileFormats { Automatic, Xls, Xlsx }
}
