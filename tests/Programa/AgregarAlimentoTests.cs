/*
 * Drives the main window through its own controls to add foods to the menu tree. Each test opens
 * the shared window from VentanaPrincipal, creates a menu by clicking the Agregar menú action,
 * selects a meal and opens the search panel. A search sets the text box and raises its key-up
 * handler through reflection so the panel's own search runs. It then waits for matching results
 * and selects the first one. Dialogs are answered through VentanaPrincipal.Responder so message
 * boxes cannot block a test, and the "VentanaPrincipal" collection keeps tests on the shared
 * window one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using TormeRa;
using TormeRa.Paneles;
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
        /// <summary>
        /// The helper waits until a plan appears, and Single then requires exactly one, so each
        /// test must start with a window that has no plans.
        /// </summary>
        private static CIAPlanAlimentacion NuevoMenu(FormMenusPlus mp)
        {
            ((BaseItem)mp.Acciones[AccionMenusPlus.AgregarMenu].Boton1).RaiseClick();
            VentanaPrincipal.Esperar(() => mp.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Any(), 5);
            return mp.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Single();
        }

        /// <summary>
        /// Agregar → Alimento con el elemento seleccionado: el panel de búsqueda se abre sin error
        /// (el que la ventana mostraría en su cuadro de error).
        /// </summary>
        private static ucAgregar AbrirPanel(FormMenusPlus mp)
        {
            // Errors raised by UI handlers reach Application.ThreadException. Recording them ends
            // the wait early and lets the test fail with the real exception.
            Exception error = null;
            ThreadExceptionEventHandler anotar = (s, e) => error = e.Exception;
            Application.ThreadException += anotar;
            ((BaseItem)mp.Acciones[AccionMenusPlus.AgregarAlimento].Boton1).RaiseClick();
            VentanaPrincipal.Esperar(() => mp.IsModalPanelDisplayed || error != null, 5);
            // The handler is removed before asserting, so a failing assertion leaves no handler on
            // the shared application.
            Application.ThreadException -= anotar;
            Assert.Null(error);
            Assert.True(mp.IsModalPanelDisplayed);
            return mp.ControlAgregar;
        }

        /// <summary>
        /// El usuario escribe en el cuadro de búsqueda (la búsqueda corre al dejar de escribir, en
        /// las fuentes marcadas de la ventana) y elige el primer resultado.
        /// </summary>
        private static void Escribir(ucAgregar panel, string texto)
        {
            var buscar = panel.Campo<TextBoxDropDown>("txtBuscarAlimentos");
            buscar.Text = texto;
            // Setting Text alone does not search; the inner text box's key-up handler starts the
            // search, so it is invoked by reflection with an arbitrary letter key.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(buscar.TextBox, new object[] { new KeyEventArgs(Keys.O) });
            var agregar = panel.ControlAlimentos.AgregarFuenteCQ;
            // Only the food names are lower-cased, so texto must be given in lower case. The first
            // match in result order is the food that gets added.
            VentanaPrincipal.Esperar(() => agregar.Encontrados.Any(a => a.Nombre.ToLower().Contains(texto)), 5);
            agregar.Arbol.SelectedItem = agregar.Encontrados.First(a => a.Nombre.ToLower().Contains(texto));
        }

        /// <summary>
        /// Cancel answers any dialog that the click opens, so a message box shown while saving
        /// cannot block the test.
        /// </summary>
        private static void Clic(ucAgregar panel, string boton) =>
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () => panel.Campo<ButtonItem>(boton).RaiseClick());

        /// <summary>
        /// Foods sit two levels below the meal, inside its child containers such as the
        /// "Ingredientes" preparation, so those are flattened here.
        /// </summary>
        private static List<CIACustomCliente> Alimentos(CIAContenedorDieta comida) =>
            comida.Nodos.OfType<CIAContenedorDieta>().SelectMany(c => c.Nodos).OfType<CIACustomCliente>().ToList();

        [Fact]
        public void T7_AgregarAlimentoDesdeElPanelEscribiendoLaBusquedaYGuardando()
        {
            var mp = VentanaPrincipal.Abrir();
            // The first diet node of a new menu is taken as the meal; putting it in ItemArbol
            // decides where Agregar → Alimento places the food.
            var comida = (CIAContenedorDieta)NuevoMenu(mp).Dieta.Nodos[0];
            mp.ItemArbol = comida;

            var panel = AbrirPanel(mp);
            Escribir(panel, "huevo");
            Clic(panel, "saveButton");

            var cliente = Alimentos(comida).Single();
            Assert.Equal("Huevo entero, crudo", cliente.Nombre);
            // En un tiempo de comida el alimento va a su preparación "Ingredientes".
            Assert.Equal("Ingredientes", cliente.Contenedor.Nombre);
            Assert.True(mp.Proyecto.Modificado);
            // Guardar cierra el panel.
            Assert.False(mp.IsModalPanelDisplayed);
        }

        [Fact]
        public void T7_GuardarYAgregarMasDejaElPanelAbiertoParaOtroAlimento()
        {
            var mp = VentanaPrincipal.Abrir();
            var comida = (CIAContenedorDieta)NuevoMenu(mp).Dieta.Nodos[0];
            mp.ItemArbol = comida;

            var panel = AbrirPanel(mp);
            Escribir(panel, "huevo");
            // This button adds the food but keeps the panel open, so a second search in the same
            // panel adds another food to the same meal.
            Clic(panel, "btnGuardarAgregar");
            Assert.True(mp.IsModalPanelDisplayed);

            Escribir(panel, "avena");
            Clic(panel, "saveButton");
            // Both foods land in the meal in the order they were added.
            Assert.Equal(new[] { "Huevo entero, crudo", "Avena en hojuelas" }, Alimentos(comida).Select(a => a.Nombre));
            Assert.False(mp.IsModalPanelDisplayed);
        }

        [Fact]
        public void T7_ConElMenuSeleccionadoElAlimentoVaAlPrimerTiempoDeComida()
        {
            var mp = VentanaPrincipal.Abrir();
            var menu = NuevoMenu(mp);

            // Con el menú seleccionado, Agregar → Alimento busca el contenedor desde el menú; sus
            // tiempos de comida están vacíos y el alimento va a los ingredientes del primero.
            var contenedor = menu.ContenedorAlimento();

            Assert.Equal("Ingredientes", contenedor.Nombre);
            Assert.Same(menu.Dieta.Nodos[0], contenedor.Contenedor);
        }

        [Fact]
        public void T7_UnaLetraEnLosResultadosNoAgregaElAlimento()
        {
            var mp = VentanaPrincipal.Abrir();
            var comida = (CIAContenedorDieta)NuevoMenu(mp).Dieta.Nodos[0];
            mp.ItemArbol = comida;

            var panel = AbrirPanel(mp);
            Escribir(panel, "huevo");
            // La M comparte los bits de Enter; solo Enter agrega el alimento elegido.
            var arbol = panel.ControlAlimentos.AgregarFuenteCQ.Arbol;
            // The key goes to the results tree with Cancel answering any dialog; nothing may be
            // added and the panel must stay open.
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () =>
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(arbol, new object[] { new KeyEventArgs(Keys.M) }));

            Assert.Empty(Alimentos(comida));
            Assert.True(mp.IsModalPanelDisplayed);
            // Cancel closes the panel so the shared window has no modal panel left for the next
            // test.
            Clic(panel, "cancelButton");
        }

        [Fact]
        public void T13_ElArrozDeLaTablaDe1978SeEncuentraConSuFiltro()
        {
            var mp = VentanaPrincipal.Abrir();
            mp.ItemArbol = (CIAContenedorDieta)NuevoMenu(mp).Dieta.Nodos[0];
            // The window's source tables must include Icbf1978 for the search to reach that table.
            Assert.Contains(TablaFuente.Icbf1978, mp.TablasFuente);

            var panel = AbrirPanel(mp);
            Escribir(panel, "arroz");
            // Single requires exactly one result with this name, and its table id must be
            // Icbf1978.
            var arroz = panel.ControlAlimentos.AgregarFuenteCQ.Encontrados.Single(a => a.Nombre == "Arroz blanco, crudo");
            Assert.Equal((int)TablaFuente.Icbf1978, arroz.IdTabla);
            Clic(panel, "cancelButton");
        }

        [Fact]
        public void T7_LosAlimentosAdicionalesDelComboDeFuentesSonLosEstandar()
        {
            VentanaPrincipal.Abrir();
            // Built apart from the window with a plain ComboBox. With index 0 selected, EsEstandar
            // must hold, and EstandarCQ must return the very node list of the configured server,
            // not a copy.
            var agregar = new CAgregarEnMenu { ComboFuente = new ComboBox() };
            agregar.Iniciar();
            agregar.ComboFuente.SelectedIndex = 0;

            Assert.True(agregar.EsEstandar());
            Assert.Same(Configuracion.ServidorFuentesCQ.Alimentos.Nodos, agregar.EstandarCQ());
        }

        [Fact]
        public void T7_SinAlimentoSeleccionadoEnLaBusquedaAvisaYNoAgregaNada()
        {
            var mp = VentanaPrincipal.Abrir();
            var menu = NuevoMenu(mp);
            var comida = (CIAContenedorDieta)menu.Dieta.Nodos[0];
            mp.ItemArbol = comida;
            // Clearing the search results leaves DoAgregarAlimento with no food selected.
            mp.ControlAgregar.ControlAlimentos.LimpiarResultados();
            // Avisos is cleared so the check below sees only warnings raised by this call.
            VentanaPrincipal.Avisos.Clear();

            CIACustomCliente cliente = null;
            // DoAgregarAlimento is called directly, with OK answering the warning dialog; with
            // nothing chosen it returns null.
            VentanaPrincipal.Responder(DialogResult.OK, null, () => cliente = mp.ManejadorMenus.DoAgregarAlimento());

            Assert.Null(cliente);
            Assert.NotEmpty(VentanaPrincipal.Avisos);
            // No food was placed in any container under the meal.
            Assert.DoesNotContain(comida.Nodos.OfType<CIAContenedorDieta>().SelectMany(c => c.Nodos), n => n is CIACustomCliente);
        }
    }
}
