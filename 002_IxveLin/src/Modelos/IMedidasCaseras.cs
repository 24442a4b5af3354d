/*
 * Declares the contract for objects holding a settable list of household measures.
 */
namespace IxveLin.Modelos
{
    public interface IMedidasCaseras
    {
        ListaMedidaCasera MedidasCaseras { get; set; }
    }
}
