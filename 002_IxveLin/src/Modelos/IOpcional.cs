/*
 * Declares the contract for elements that can be marked optional.
 */
using VCLClasses;
using IxveLin.Clases;
using IxveLin.Parametros;

namespace IxveLin.Modelos
{
    public interface IOpcional
    {
        bool Opcional { get; set; }
    }
}
