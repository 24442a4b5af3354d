/*
 * Observable collection of cooking methods; its Metodos property returns this same instance.
 */
using VCLClasses;

namespace IxveLin.Clases
{
    public class ListaMetodoCoccion : RangeObservableColletion<MetodoCoccion>
    {
        public ListaMetodoCoccion Metodos => this;
    }
}
