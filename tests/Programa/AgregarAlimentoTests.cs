using System.Collections.Generic;
using System.Linq;
using IxveLin.Modelos;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using MenusPlus.Domain.Tipos;
using TormeRa;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// T7: buscar un alimento en el panel de búsqueda (ucBuscarAlimentos) y agregarlo al elemento
    /// seleccionado del árbol de menús (PageManejadorMenus.DoAgregarAlimento).
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class AgregarAlimentoTests
    {
        private static CIAPlanAlimentacion NuevoMenu(FormMenusPlus mp)
        {
            ((BaseItem)mp.Acciones[AccionMenusPlus.AgregarMenu].Boton1).RaiseClick();
            VentanaPrincipal.Esperar(() => mp.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Any(), 5);
            return mp.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Single();
        }

        private static void Buscar(FormMenusPlus mp, string texto)
        {
            var buscar = mp.ControlAgregar.ControlAlimentos;
            // La tabla de la base de ejemplo: Anexo ICBF 1978.
            buscar.Buscar(new HashSet<TablaFuente> { TablaFuente.AnexoIcbf1978 }, texto);
            var agregar = buscar.AgregarFuenteCQ;
            VentanaPrincipal.Esperar(() => agregar.AlimentosEncontrados > 0, 5);
            agregar.Arbol.SelectedItem = agregar.Encontrados.First();
        }

        [Fact]
        public void T7_AlimentoBuscadoSeAgregaAlTiempoDeComidaSeleccionado()
        {
            var mp = VentanaPrincipal.Abrir();
            var menu = NuevoMenu(mp);
            var comida = (CIAContenedorDieta)menu.Dieta.Nodos[0];
            mp.ItemArbol = comida;
            Buscar(mp, "huevo");
            var seleccionado = mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ.Seleccionado;

            CIACustomCliente cliente = null;
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () => cliente = mp.ManejadorMenus.DoAgregarAlimento());

            Assert.NotNull(cliente);
            Assert.Equal(seleccionado.Nombre, cliente.Nombre);
            // En un tiempo de comida el alimento va a su preparación "Ingredientes".
            Assert.Equal("Ingredientes", cliente.Contenedor.Nombre);
            Assert.Same(comida, cliente.Contenedor.Contenedor);
            Assert.True(mp.Proyecto.Modificado);
        }

        [Fact]
        public void T7_SinAlimentoSeleccionadoEnLaBusquedaAvisaYNoAgregaNada()
        {
            var mp = VentanaPrincipal.Abrir();
            var menu = NuevoMenu(mp);
            var comida = (CIAContenedorDieta)menu.Dieta.Nodos[0];
            mp.ItemArbol = comida;
            mp.ControlAgregar.ControlAlimentos.LimpiarResultados();
            VentanaPrincipal.Avisos.Clear();

            CIACustomCliente cliente = null;
            VentanaPrincipal.Responder(DialogResult.OK, null, () => cliente = mp.ManejadorMenus.DoAgregarAlimento());

            Assert.Null(cliente);
            Assert.NotEmpty(VentanaPrincipal.Avisos);
            Assert.DoesNotContain(comida.Nodos.OfType<CIAContenedorDieta>().SelectMany(c => c.Nodos), n => n is CIACustomCliente);
        }
    }
}
