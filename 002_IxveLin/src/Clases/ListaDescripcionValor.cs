/*
 * Observable collection of DescripcionValor items, used for template values and portions.
 */
namespace IxveLin.Clases
{
    public class ListaDescripcionValor : RangeObservableColletion<DescripcionValor>
    {
    }
}
