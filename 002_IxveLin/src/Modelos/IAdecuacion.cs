/*
 * Declares read-only access to recommendations, adequacy results, the client container and the
 * person's anthropometric control.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;

namespace IxveLin.Modelos
{
    #region IntakeCalc Interfaces

    public interface IAdecuacion
    {
        CIARecomendaciones Recomendaciones { get; }
        CIAAdecuacion Adecuacion { get; }
        CIAContenedor Cliente { get; }
        Antro.ControlPersona ControlPersona { get; }
    }

    #endregion IntakeCalc Interfaces
}
