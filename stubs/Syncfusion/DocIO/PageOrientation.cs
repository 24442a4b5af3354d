// Stand-in for the Syncfusion library, written from this program's callers.
namespace Syncfusion.DocIO.DLS
{
    public enum PageOrientation { Portrait, Landscape }
}
