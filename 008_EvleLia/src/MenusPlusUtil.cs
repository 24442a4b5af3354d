/*
 * Selection guards for tree items that show an error toast when the selected item is not
 * acceptable; note the two return values have opposite meanings.
 */
using Infralution.Controls;
using System.Linq;

namespace EvleLia
{
    public static class MenusPlusUtil
    {

        /// <summary>
        /// Returns true, after showing the toast, for null and the four listed item types; any
        /// other item returns false with no message.
        /// </summary>
        public static bool NoEsMenu(this IxveLin.ItemArbol.CIAItemArbol item)
        {
            switch (item)
            {
                case null:
                case IxveLin.Antro.Persona _:
                case IxveLin.Antro.ControlPersona _:
                case IxveLin.Ciclo.Semana _:
                case IxveLin.AnalisisQuimico.CIAMenus _:
                    FormUtil.MensajeErrorToast("Por favor seleccione un menú");
                    return true;
            }
            return false;
        }

        public static bool EsSeleccionarTiempoComidas(IxveLin.ItemArbol.CIAItemArbol itemArbol)
        {
            // With no meals configured in the project, any item passes, even null.
            if (!IxveLin.AnalisisQuimico.Configuracion.Proyecto.Comidas.Any())
            {
                return true;
            }
            // Passes only a non-null item that is neither of the two excluded types and sits at or
            // below the project's preparation level (Nivel at least NivelPreparacion).
            if (!(itemArbol is IxveLin.AnalisisQuimico.CIAMenus) && !(itemArbol is IxveLin.AnalisisQuimico.CIAPlanAlimentacion) && itemArbol != null && itemArbol.Nivel >= IxveLin.AnalisisQuimico.Configuracion.Proyecto.NivelPreparacion)
            {
                return true;
            }

            // The wording asks for a component or a meal time, depending on whether the project
            // uses components.
            FormUtil.MensajeErrorToast("Por favor seleccione un " + (IxveLin.AnalisisQuimico.Configuracion.Proyecto.HayComponentes ? "componente" : "tiempo de comida"));
            return false;
        }
    }
}
