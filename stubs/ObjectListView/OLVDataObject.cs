// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System.Collections;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>The data carried by a drag that starts in an ObjectListView: its model objects.</summary>
    public class OLVDataObject : DataObject
    {
        public OLVDataObject(ObjectListView olv, IList modelObjects)
        {
            ListView = olv;
            ModelObjects = modelObjects ?? new ArrayList();
        }

        public ObjectListView ListView { get; }

        public IList ModelObjects { get; }
    }
}
