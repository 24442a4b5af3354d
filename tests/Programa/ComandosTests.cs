/*
 * Drives the main window's ribbon and bar commands by raising the click of each command's button,
 * then waits for the project tree, the selection, the current module or the notices in
 * VentanaPrincipal.Avisos to change, and asserts on them. Each test opens the window through
 * VentanaPrincipal.Abrir and builds the plans it needs, either through commands or straight on the
 * project. The shared VentanaPrincipal collection keeps these tests from running in parallel with
 * the other classes in it. Tests that count notices clear Avisos first, so counts and indexes
 * start from zero.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Ciclo;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using TormeRa;
using TormeRa.Acciones;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Comandos de la cinta y de las barras de la ventana principal, con el clic de su botón como
    /// lo hace el usuario; la ventana abre en modo de evaluación (la licencia no se valida).
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class ComandosTests
    {
        /// <summary>
        /// Looks up the command's action in mp.Acciones and raises Click on its Boton1 as a
        /// DotNetBar BaseItem, so the command goes through the same handler as a user's click.
        /// </summary>
        private static void Clic(FormMenusPlus mp, AccionMenusPlus accion) =>
            ((BaseItem)mp.Acciones[accion].Boton1).RaiseClick();

        [Fact]
        public void T6_AgregarMenuBorrarYDeshacer()
        {
            var mp = VentanaPrincipal.Abrir();
            var planes = mp.Proyecto.Planes;

            // El menú nuevo trae los tiempos de comida del proyecto.
            Clic(mp, AccionMenusPlus.AgregarMenu);
            // The click's effect is awaited before it is read. Single then also asserts that one
            // click added exactly one menu.
            VentanaPrincipal.Esperar(() => planes.Nodos.OfType<CIAPlanAlimentacion>().Any(), 5);
            var menu = planes.Nodos.OfType<CIAPlanAlimentacion>().Single();
            // The new menu's diet holds one node per meal time of the project, so three meals give
            // three nodes.
            Assert.Equal(mp.Proyecto.Comidas.Count, menu.Dieta.Nodos.Count);

            // El botón Borrar de una fila borra el elemento de la fila.
            var comida = menu.Dieta.Nodos[0];
            // ItemArbol is the element the Borrar command acts on, so it is set to the meal first.
            mp.ItemArbol = comida;
            VentanaPrincipal.Responder(DialogResult.Yes, null, () =>
            {
                // The wait stays inside the Responder block, so a dialog shown before the removal
                // finishes still gets Yes.
                VentanaPrincipal.Ejecutar(AccionMenusPlus.BorrarObjetoSeleccionado);
                VentanaPrincipal.Esperar(() => !menu.Dieta.Nodos.Contains(comida), 5);
            });
            Assert.DoesNotContain(comida, menu.Dieta.Nodos);

            // Deshacer lo vuelve a poner (una copia) en su lugar.
            VentanaPrincipal.Ejecutar(AccionMenusPlus.Deshacer);
            // Undo puts back a copy, so the check compares counts and names in project meal order,
            // not the original reference.
            VentanaPrincipal.Esperar(() => menu.Dieta.Nodos.Count == mp.Proyecto.Comidas.Count, 5);
            Assert.Equal(mp.Proyecto.Comidas.Select(c => c.Nombre), menu.Dieta.Nodos.Select(n => n.Nombre));
        }

        [Fact]
        public void T6_TiemposDeComidaDeUnaFila()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = mp.Proyecto.AgregarPlanAlimentacion("Martes");
            // El botón de la fila fija antes el elemento de la fila.
            mp.ItemArbol = plan;
            // AgregarComida acts on ItemArbol, so the plan has to be set there before the command
            // runs.
            VentanaPrincipal.Ejecutar(AccionMenusPlus.AgregarComida);
            VentanaPrincipal.Esperar(() => plan.Dieta.Nodos.Count > 0, 5);
            Assert.Equal(mp.Proyecto.Comidas.Select(c => c.Nombre), plan.Dieta.Nodos.Select(n => n.Nombre));
        }

        [Fact]
        public void EnEvaluacionNoSeAgreganMasDeSeisMenus()
        {
            var mp = VentanaPrincipal.Abrir();
            // Seven plans are added straight to the project, past the six-menu evaluation limit,
            // so the next AgregarMenu click has to be refused.
            for (var i = 0; i < 7; i++) mp.Proyecto.AgregarPlanAlimentacion("Menú " + i);
            mp.RecargarArboles();
            // Clearing Avisos leaves only the notice from the refused click to be counted.
            VentanaPrincipal.Avisos.Clear();

            VentanaPrincipal.Responder(DialogResult.OK, null, () =>
            {
                // OK answers the notice the refused command shows. The wait ends once at least one
                // notice is recorded.
                Clic(mp, AccionMenusPlus.AgregarMenu);
                VentanaPrincipal.Esperar(() => VentanaPrincipal.Avisos.Any(), 5);
            });
            Assert.Contains(VentanaPrincipal.Avisos, a => a.Contains("Evaluación"));
            // The plan count stays at seven, so the refused click added nothing.
            Assert.Equal(7, mp.Proyecto.Planes.Nodos.Count);
        }

        [Fact]
        public void EnEvaluacionNoSeAgreganSemanasNiPersonasPasadoElLimite()
        {
            var mp = VentanaPrincipal.Abrir();
            for (var i = 0; i < 7; i++) mp.Proyecto.AgregarPlanAlimentacion("Menú " + i);
            mp.RecargarArboles();
            VentanaPrincipal.Avisos.Clear();

            VentanaPrincipal.Responder(DialogResult.OK, null, () =>
            {
                // Both clicks run before the wait, which ends once two notices exist, one per
                // refused command.
                Clic(mp, AccionMenusPlus.AgregarSemana);
                Clic(mp, AccionMenusPlus.AgregarPersona);
                VentanaPrincipal.Esperar(() => VentanaPrincipal.Avisos.Count > 1, 5);
            });
            // Each of the two notices has to mention Evaluación.
            Assert.Equal(2, VentanaPrincipal.Avisos.Count(a => a.Contains("Evaluación")));
            Assert.Equal(7, mp.Proyecto.Planes.Nodos.Count);
        }

        [Fact]
        public void T13_LasCasillasDeLaCintaFiltranLasFuentes()
        {
            var mp = VentanaPrincipal.Abrir();
            // Campo fetches the ribbon check box by its control name. Clicking it turns the 2018
            // source off.
            var tcac2018 = mp.Campo<CheckBoxItem>("switch2018");
            tcac2018.RaiseClick();
            try
            {
                Assert.DoesNotContain(TablaFuente.Icbf2018, mp.TablasFuente);
                // La casilla de la barra de estado sigue el mismo filtro.
                Assert.False(mp.Campo<CheckBoxItem>("chk2018").Checked);
            }
            finally
            {
                // The second click in finally turns the 2018 source back on even when an assertion
                // above fails, and the last assertion checks that it did.
                tcac2018.RaiseClick();
            }
            Assert.Contains(TablaFuente.Icbf2018, mp.TablasFuente);
        }
        [Fact]
        public void ElMenuNuevoVaALaSemanaNuevaSeleccionada()
        {
            var mp = VentanaPrincipal.Abrir();
            var planes = mp.Proyecto.Planes;

            Clic(mp, AccionMenusPlus.AgregarSemana);
            VentanaPrincipal.Esperar(() => planes.Nodos.OfType<Semana>().Any(), 5);
            var semana = planes.Nodos.OfType<Semana>().Single();
            Assert.Equal("Semana 1", semana.Nombre);
            // The wait on the selection matters because AgregarMenu places the new menu under the
            // selected week, which the last two assertions check.
            VentanaPrincipal.Esperar(() => mp.ManejadorMenus.ManArbol.Seleccionado() == semana, 5);

            Clic(mp, AccionMenusPlus.AgregarMenu);
            VentanaPrincipal.Esperar(() => semana.Nodos.OfType<CIAPlanAlimentacion>().Any(), 5);
            Assert.Single(semana.Nodos.OfType<CIAPlanAlimentacion>());
            Assert.Empty(planes.Nodos.OfType<CIAPlanAlimentacion>());
        }

        [Fact]
        public void CargarElMenuActualSeleccionaElPrimerMenuDelProyecto()
        {
            var mp = VentanaPrincipal.Abrir();
            var martes = mp.Proyecto.AgregarPlanAlimentacion("Martes");
            mp.RecargarArboles();
            // CargarMenuActual runs after the reload, so the tree already holds Martes, the only
            // menu of the project.
            mp.ManejadorMenus.CargarMenuActual();
            VentanaPrincipal.Esperar(() => mp.ManejadorMenus.ManArbol.Seleccionado() == martes, 5);
            Assert.Same(martes, mp.ManejadorMenus.ManArbol.Seleccionado());
        }

        [Fact]
        public void DetallesVuelveAlEditorDesdeUnModuloYDesdePrecios()
        {
            var mp = VentanaPrincipal.Abrir();
            VentanaPrincipal.Responder(DialogResult.No, null, () =>
            {
                // AlimentosAdicionales makes PageAlimentos the current module. MostrarDetalle then
                // clears ModuloActual and goes back to the editor.
                Clic(mp, AccionMenusPlus.AlimentosAdicionales);
                VentanaPrincipal.Esperar(() => mp.ModuloActual != null, 5);
                Assert.IsType<PageAlimentos>(mp.ModuloActual);
                Clic(mp, AccionMenusPlus.MostrarDetalle);
                VentanaPrincipal.Esperar(() => mp.ModuloActual == null, 5);
                Assert.Null(mp.ModuloActual);

                // Prices appear as a modal panel rather than a module, and MostrarDetalle has to
                // close that panel too.
                Clic(mp, AccionMenusPlus.MostrarPreciosAlimentos);
                VentanaPrincipal.Esperar(() => mp.IsModalPanelDisplayed, 5);
                Assert.True(mp.IsModalPanelDisplayed);
                Clic(mp, AccionMenusPlus.MostrarDetalle);
                VentanaPrincipal.Esperar(() => !mp.IsModalPanelDisplayed, 5);
            });
            Assert.False(mp.IsModalPanelDisplayed);
            // After the return, the MostrarDetalle action stays checked.
            Assert.True(mp.Acciones[AccionMenusPlus.MostrarDetalle].Checked);
        }

        [Fact]
        public void UnAccesoDirectoConNombresDeBotonNoImpideEnlazarElMenu()
        {
            // El formato de los botones (nombres separados por comas) no es el de las teclas del menú.
            var accion = new AccionGui { Nombre = "Guardar", AccesoDirecto = "CtrlS,CtrlG" };
            // Assigning Menu copies the action's name to the item's text. The comma-separated
            // button shortcut must not stop that.
            var menu = new ToolStripMenuItem();
            accion.Menu = menu;
            Assert.Equal("Guardar", menu.Text);
        }

        [Fact]
        public void T16_T32_ConsultaRienSinSeleccionYAcercaDe()
        {
            var mp = VentanaPrincipal.Abrir();
            VentanaPrincipal.Avisos.Clear();
            VentanaPrincipal.Responder(DialogResult.OK, null, () =>
            {
                // Proyecto nuevo: no hay nada elegido en el editor de menús.
                Clic(mp, AccionMenusPlus.RienConsulta);
                // RienConsulta and then AcercaDe each add one notice, in that order, so indexes 0
                // and 1 identify them.
                VentanaPrincipal.Esperar(() => VentanaPrincipal.Avisos.Count > 0, 5);
                Clic(mp, AccionMenusPlus.AcercaDe);
                VentanaPrincipal.Esperar(() => VentanaPrincipal.Avisos.Count > 1, 5);
            });
            Assert.StartsWith("RIEN", VentanaPrincipal.Avisos[0]);
            Assert.StartsWith("Acerca de MenusPlus", VentanaPrincipal.Avisos[1]);
        }
    }
}
