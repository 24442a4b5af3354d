// Stand-in for DevComponents DotNetBar (BindingDef), written from this program's callers.
namespace DevComponents.DotNetBar
{
    /// <summary>Binds a property of an item visual to a member of its data item.</summary>
    public class BindingDef
    {
        public BindingDef() { }

        public BindingDef(string propertyName, string dataMember)
        {
            PropertyName = propertyName;
            DataMember = dataMember;
        }

        public string PropertyName { get; set; }
        public string DataMember { get; set; }
    }
}
