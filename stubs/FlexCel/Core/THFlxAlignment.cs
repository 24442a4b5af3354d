// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    public enum THFlxAlignment { general, left, center, right, fill, justify, center_across_selection }
}
