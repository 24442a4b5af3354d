using MenusPlus.Domain.Activacion;
using MenusPlus.Domain.Tipos;

namespace TormeRa
{
    /// <summary>
    /// Las comprobaciones de licencia y de la versión de evaluación de la ventana principal, para
    /// las bibliotecas que solo conocen IValidar.
    /// </summary>
    public class ServicioValidar : IValidar
    {
        public bool EsMaximoMenusTrial(int cantMenusImportar = 0) => FormMenusPlus.Validar.EsMaximoMenusTrial(cantMenusImportar);

        public bool ValidarAccion(AccionMenusPlus accion, bool mostrarMensaje = true) => FormMenusPlus.Validar.ValidarAccion(accion, mostrarMensaje);
    }
}
