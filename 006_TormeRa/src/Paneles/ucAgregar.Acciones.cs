using TormeRa.Acciones;
using TormeRa.Ayuda;
using TormeRa.Clases;
using AccionMenusPlus = MenusPlus.Domain.Tipos.AccionMenusPlus;

namespace TormeRa.Paneles
{
    public partial class ucAgregar
    {
        /// <summary>
        /// Acciones del panel de búsqueda que se ejecutan desde la ventana principal: crear un
        /// alimento personalizado con el texto buscado y agregarlo al elemento seleccionado.
        /// </summary>
        private void AccionesPanel()
        {
            Mp.Acciones[AccionMenusPlus.Crear_alimento] = new AccionGui
            {
                Nombre = "Crear alimento personalizado",
                Titulo = "Crear alimento",
                Descripcion = AyudaContextual.ConvertirAlimentoPersonalizado,
                ImagenPequeña = Mp.ilSmall.Images[Iconos.Mas],
                OnEjecutar = (a, o, e) => CrearAlimento()
            };
        }
    }
}
