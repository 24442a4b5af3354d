// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Report
{
    /// <summary>Splits a table into blocks of SplitCount rows of its parent.</summary>
    public class TSplitLink
    {
        public TSplitLink(VirtualDataTableState parentDataSource, int splitCount)
        {
            ParentDataSource = parentDataSource;
            SplitCount = splitCount;
        }

        public VirtualDataTableState ParentDataSource { get; }
        public int SplitCount { get; }
    }
}
