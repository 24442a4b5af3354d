// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Core
{
    public enum THtmlVersion { Html_401, XHTML_10, Html_5 }
}
