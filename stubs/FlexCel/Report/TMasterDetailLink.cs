// Stand-in for the FlexCel library, written from this program's callers.
namespace FlexCel.Report
{
    /// <summary>Ties a detail table to the current row of its master: ChildField must equal ParentField.</summary>
    public class TMasterDetailLink
    {
        public TMasterDetailLink(VirtualDataTableState parentDataSource, int parentField, int childField)
        {
            ParentDataSource = parentDataSource;
            ParentField = parentField;
            ChildField = childField;
        }

        public VirtualDataTableState ParentDataSource { get; }
        public int ParentField { get; }
        public int ChildField { get; }
    }
}
