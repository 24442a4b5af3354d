/*
 * Dummy node that holds a directly assigned chemical composition. Setting CQ through the property
 * stores it and then resynchronizes the linked tree item.
 */
using IxveLin.ItemArbol;

using VelvaTix;
using System.ComponentModel;

namespace IxveLin.AnalisisQuimico
{
    public class CIADummyCQ: CIACustomDummyCQ
    {
        protected CIACQuimica FCQ;

        [Browsable(false)]
        public CIACustomMenu Menu{ get; set; }

        protected override CIACQuimica GetCQ()
        {
            return FCQ;
        }

        protected void SetCQ(CIACQuimica val)
        {
            FCQ = val;
            SincronizarItem();
        }

        public CIADummyCQ():base()
        {
        }

        public CIACQuimica CQ { get => GetCQ(); set => SetCQ(value); }
    }
}
