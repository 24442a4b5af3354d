/*
 * Defines the checks that limit menus imported in trial mode and decide whether a given action may
 * run.
 */
using MenusPlus.Domain.Tipos;

namespace MenusPlus.Domain.Activacion
{
    public interface IValidar
    {
        bool EsMaximoMenusTrial(int cantMenusImportar = 0);

        bool ValidarAccion(AccionMenusPlus accion, bool mostrarMensaje = true);
    }
}
