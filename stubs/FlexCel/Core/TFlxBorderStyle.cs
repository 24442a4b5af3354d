// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    public enum TFlxBorderStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair }
}
