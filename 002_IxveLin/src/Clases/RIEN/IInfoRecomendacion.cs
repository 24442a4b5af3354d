/*
 * Declares the contract for objects holding macro- and micronutrient recommendation information.
 */
namespace IxveLin.Clases.RIEN
{
    public interface IInfoRecomendacion
    {
        InfoMacro InfoMacro { get; set; }

        InfoMicro InfoMicro { get; set; }
    }
}
