// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
namespace BrightIdeasSoftware
{
    /// <summary>Typed access to the model objects of an ObjectListView.</summary>
    public class TypedObjectListView<T> where T : class
    {
        public TypedObjectListView(ObjectListView olv)
        {
            ListView = olv;
        }

        public ObjectListView ListView { get; set; }

        /// <summary>The selected model when it is a T, null otherwise.</summary>
        public T SelectedObject => ListView.SelectedObject as T;

        public T GetModelObject(int index)
        {
            return ListView.GetModelObject(index) as T;
        }
    }
}
