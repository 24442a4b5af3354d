/*
 * Recommendation node that adds nothing to CIADummyCQ.
 */
using IxveLin.ItemArbol;

using VelvaTix;

namespace IxveLin.AnalisisQuimico
{
    public class DummyRecomendacion : CIADummyCQ
    {
        public DummyRecomendacion() : base()
        {
        }
    }

}
