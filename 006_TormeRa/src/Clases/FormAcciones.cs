/*
 * Base form that gives each subclass an AccionesGui collection, a lock object and a shortcut to
 * the configured project. IniciarAcciones is an empty overridable hook, and FinalizarAcciones
 * clears the collection.
 */
using IxveLin.AnalisisQuimico;
using DevComponents.DotNetBar;
using TormeRa.Acciones;
using EvleLia.Clases;

namespace TormeRa.Clases
{
    public class FormAcciones : TitleMetroForm
    {
        public virtual void IniciarAcciones()
        {
        }

        public void FinalizarAcciones()
        {
            Acciones.Clear();
        }

        public CProyectoMenus Proyecto => Configuracion.Proyecto;

        protected object _lockAccion = new object();

        public AccionesGui Acciones { get; } = new AccionesGui();
    }
}
