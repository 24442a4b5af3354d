/*
 * Declares the contract for objects exposing one household measure, read-only.
 */
namespace IxveLin.Modelos
{
    public interface IMedidaCasera
    {
        MedidaCasera MedidaCasera { get; }
    }
}
