/*
 * Remembers the source behind the current tree item: DoSelectItem returns early when ItemArbol is
 * already the remembered one, otherwise stores ItemArbol cast to CIAFuenteCQ, which is null for
 * other item types.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using System.Windows.Forms;

namespace TormeRa
{
    public class CAgregarFuenteCQ : CAgregarItemArbol
    {
        private CIAFuenteCQ cqActual;
        private CIAFuenteCQ FuenteCQ => GetFuenteCQ();

        public CAgregarFuenteCQ()
        {
            cqActual = null;
        }
        public void DoCambioFuente()
        {

        }
        public void DoSelectItem()
        {
            if (cqActual == ItemArbol)
            {
                return;
            }
            cqActual = FuenteCQ;
        }

        public CIAFuenteCQ GetFuenteCQ()
        {
            return ItemArbol as CIAFuenteCQ;
        }
    }
}
