/*
 * Tests that drive the custom-preparations module and project imports through the main window's
 * ribbon actions. Abrir swaps the static favorites path for a temporary file and keeps the
 * previous path in _anterior, and Dispose restores that path after each test. Modal dialogs are
 * handled by a WinForms timer that polls Application.OpenForms while the triggering action runs.
 * Because modal dialogs run their own message loop, the timer's ticks keep firing while the action
 * is blocked inside the dialog. The shared collection attribute keeps xUnit from running these
 * tests in parallel with others that use the same window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using MenusPlus.Domain.Tipos;
using Tests.IxveLin;
using TormeRa;
using TormeRa.Acciones;
using TormeRa.Dialogos.ItemArbol;
using TormeRa.ProyectoMenus;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Programa
{
    /// <summary>
    /// Módulo de preparaciones personalizadas (PageFavoritos) abierto con su botón de la cinta, y
    /// menús o preparaciones tomados de otro archivo de proyecto.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class PreparacionesTests : IDisposable
    {
        /// <summary>
        /// Holds the user's favorites path captured by Abrir. It stays null in tests that never
        /// call Abrir, and Dispose relies on that to skip all cleanup.
        /// </summary>
        private string _anterior;

        /// <summary>
        /// Abre la ventana principal (que fija el archivo de preparaciones personalizadas del
        /// usuario) y pone en su lugar un archivo temporal; al final se quitan las preparaciones
        /// que dejó la prueba y se vuelven a leer las del archivo del usuario.
        /// </summary>
        private FormMenusPlus Abrir()
        {
            // This must run before the path is read, because opening the window is what sets the
            // user's favorites file; reading it first could capture a stale or temporary path.
            var mp = VentanaPrincipal.Abrir();
            _anterior = CProyectoMenus._ArchivoFavoritos;
            // From here on, every save of preparations goes to this temporary file, so a test
            // never overwrites the user's real file.
            CProyectoMenus._ArchivoFavoritos = BaseIxveLin.ArchivoTemporal(".mns");
            return mp;
        }

        /// <summary>
        /// xUnit creates a new instance per test and calls this afterwards, so cleanup runs once
        /// per test that opened the window.
        /// </summary>
        public void Dispose()
        {
            if (_anterior == null) return;
            // The static field still points at the temporary file here, so the file is deleted
            // before the field is restored.
            File.Delete(CProyectoMenus._ArchivoFavoritos);
            CProyectoMenus._ArchivoFavoritos = _anterior;
            var dieta = Configuracion.ProyectoFavoritos.Favoritos.Dieta;
            // Iterates over a snapshot, so deleting nodes does not change the sequence being
            // looped over.
            foreach (var preparacion in dieta.Nodos.ToList()) dieta.Borrar(preparacion);
            // Reloads from the restored user file, so later tests start with the user's
            // preparations rather than what this test left in memory.
            FormMenusPlus.Principal.CargarPreparacionesPersonalizadas();
        }

        /// <summary>
        /// Raises the click on the action's first button, so the click goes through the same
        /// handlers as a user click on the ribbon.
        /// </summary>
        private static void Clic(AccionesGui acciones, AccionMenusPlus accion) =>
            ((BaseItem)acciones[accion].Boton1).RaiseClick();

        /// <summary>
        /// Mientras corre la acción, al abrirse un diálogo del tipo dado se le aplica enDialogo.
        /// </summary>
        private static void ConDialogo<T>(Action<T> enDialogo, Action accion) where T : Form
        {
            // Ticks every 50 ms on the UI thread, including while a modal dialog opened by the
            // action pumps messages.
            using (var reloj = new Timer { Interval = 50 })
            {
                reloj.Tick += delegate
                {
                    // Only a visible instance counts, which skips hidden forms of the same type
                    // that are still in OpenForms.
                    var dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialogo == null) return;
                    // The timer stops before the handler runs, so the handler runs only once even
                    // if it pumps messages itself.
                    reloj.Stop();
                    enDialogo(dialogo);
                };
                reloj.Start();
                // The action runs synchronously. When it returns, the using block disposes the
                // timer, so a dialog that never opened is simply left unhandled.
                accion();
            }
        }

        [Fact]
        public void T12_AgregarModificarYBorrarUnaPreparacionEnElModulo()
        {
            var mp = Abrir();
            Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
            VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
            var modulo = mp.Favoritos;
            var preparaciones = Configuracion.ProyectoFavoritos.Favoritos.Dieta.Nodos;
            // The user may already have preparations, so every count below is taken relative to
            // this starting value.
            var antes = preparaciones.Count;

            // Agregar una preparación y un alimento en ella.
            Clic(modulo.Acciones, AccionMenusPlus.AgregarPreparacion);
            VentanaPrincipal.Esperar(() => preparaciones.Count > antes, 5);
            // A new preparation is appended at the end of the list.
            var sopa = (CIAContenedorDieta)preparaciones.Last();
            Clic(modulo.Acciones, AccionMenusPlus.AgregarAlimento);
            // Waiting on sopa's children confirms that the food went into the preparation just
            // added.
            VentanaPrincipal.Esperar(() => sopa.Nodos.Count == 1, 5);
            Assert.Single(sopa.Nodos);

            // Modificar la preparación elegida: el nombre se cambia en el diálogo y se guarda
            // con Aceptar.
            modulo.SeleccionarItem(sopa);
            ConDialogo<ModificarItemArbolDlg>(dlg =>
            {
                // The dialog edits the private copy held in _copia. Changing the copy alone does
                // not touch sopa until the update method and OK apply it.
                var copia = dlg.Campo<CIAItemArbol>("_copia");
                copia.Nombre = "Sopa de prueba";
                // Runs the dialog's own update path for the Nombre property. Setting DialogResult
                // then closes the modal form, and the wait in the action confirms that the name
                // reached sopa.
                dlg.GetType().GetMethod("DoActualizarItemArbol", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { copia, "Nombre", true });
                dlg.DialogResult = DialogResult.OK;
            }, () =>
            {
                Clic(modulo.Acciones, AccionMenusPlus.Modificar);
                VentanaPrincipal.Esperar(() => sopa.Nombre == "Sopa de prueba", 5);
            });
            Assert.Equal("Sopa de prueba", sopa.Nombre);

            // Borrar una segunda preparación, tras confirmar.
            Clic(modulo.Acciones, AccionMenusPlus.AgregarPreparacion);
            VentanaPrincipal.Esperar(() => preparaciones.Count == antes + 2, 5);
            // The tree gets focus before Borrar. The removed item is the second new preparation,
            // as shown by sopa being last again afterwards.
            modulo.ManArbol.Arbol.Focus();
            VentanaPrincipal.Responder(DialogResult.Yes, null, () =>
            {
                Clic(modulo.Acciones, AccionMenusPlus.Borrar);
                VentanaPrincipal.Esperar(() => preparaciones.Count == antes + 1, 5);
            });
            Assert.Equal(sopa, preparaciones.Last());

            // Guardar: el archivo de preparaciones personalizadas tiene la preparación.
            modulo.Campo<ButtonX>("saveButton").PerformClick();
            // Saving closes the module, and Favoritos becoming null marks that the save has
            // finished.
            VentanaPrincipal.Esperar(() => mp.Favoritos == null, 5);
            // Reading the saved file into a fresh favorites project checks what was persisted,
            // independent of the objects held in memory.
            var guardado = new CProyectoMenus(false) { EsFavoritos = true };
            guardado.CargarFavoritos(CProyectoMenus._ArchivoFavoritos);
            var preparacion = guardado.Favoritos.Dieta.Nodos.Last();
            Assert.Equal(antes + 1, guardado.Favoritos.Dieta.Nodos.Count);
            Assert.Equal("Sopa de prueba", preparacion.Nombre);
            Assert.Single(((CIAContenedorDieta)preparacion).Nodos);
        }

        /// <summary>
        /// Builds Lunes &gt; ALMUERZO &gt; Arroz con pollo with one food of 100 g. It returns the
        /// preparation so that tests can inspect its children after a reload.
        /// </summary>
        private static CIAContenedorDieta MenuConArroz(FormMenusPlus mp)
        {
            var lunes = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            var almuerzo = new CIAContenedorDieta { Nombre = "ALMUERZO" };
            lunes.Dieta.Asociar(almuerzo);
            var arroz = new CIAContenedorDieta { Nombre = "Arroz con pollo" };
            almuerzo.Asociar(arroz);
            MPUtil.CrearAlimentoDummy(arroz, out _, 0, "A001", 100m, true);
            return arroz;
        }

        /// <summary>
        /// Guarda en un archivo temporal el proyecto abierto con un menú Lunes: en su almuerzo la
        /// preparación Arroz con pollo, con un alimento.
        /// </summary>
        private static string GuardarProyectoConMenu(FormMenusPlus mp)
        {
            // The returned preparation is not needed here; only the saved file is used.
            MenuConArroz(mp);
            var archivo = BaseIxveLin.ArchivoTemporal(".mns");
            mp.Proyecto.Guardar(archivo);
            return archivo;
        }

        /// <summary>
        /// Atiende los diálogos modales mientras corre la acción: el de archivos recibe la ruta en
        /// su cuadro de nombre y se acepta; un mensaje se acepta.
        /// </summary>
        private static void ElegirArchivo(string ruta, Action accion)
        {
            // Flattens a control tree depth-first, so a combo box nested inside panels is still
            // found.
            IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Controles(h)));
            using (var reloj = new Timer { Interval = 50 })
            {
                // This timer is never stopped, so it handles each modal form in turn, for example
                // the file dialog and then a message shown afterwards.
                reloj.Tick += delegate
                {
                    // The last modal form in OpenForms is taken as the one currently on top.
                    var modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (modal == null) return;
                    // The file-name box is taken to be an exact ComboBox with DropDown style. The
                    // type equality check leaves out derived combo box classes.
                    var nombre = Controles(modal).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    // A modal form with no such box is treated as a message: its title is recorded
                    // in Avisos and it is closed with OK.
                    if (nombre == null)
                    {
                        VentanaPrincipal.Avisos.Add(modal.Text);
                        modal.DialogResult = DialogResult.OK;
                        return;
                    }
                    // The path goes into the name box before the accept button is clicked, so the
                    // dialog returns that file.
                    nombre.Text = ruta;
                    ((Button)modal.AcceptButton).PerformClick();
                };
                reloj.Start();
                accion();
            }
        }

        [Fact]
        public void T12_GuardarCierraElModuloYSuBotonLoVuelveAAbrir()
        {
            var mp = Abrir();
            Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
            VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
            var primero = mp.Favoritos;
            var sopa = new CIAContenedorDieta { Nombre = "Sopa guardada" };
            // The preparation is added to the model directly rather than through the module's
            // commands.
            Configuracion.ProyectoFavoritos.Favoritos.Dieta.Asociar(sopa);
            primero.Campo<ButtonX>("saveButton").PerformClick();
            // Disposal of the first module shows that saving also closed it.
            VentanaPrincipal.Esperar(() => primero.IsDisposed, 5);
            Assert.Contains("Sopa guardada", File.ReadAllText(CProyectoMenus._ArchivoFavoritos));

            // Otra vez desde la cinta: un módulo nuevo con la preparación guardada.
            Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
            VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
            var segundo = mp.Favoritos;
            Assert.False(segundo.IsDisposed);
            Assert.True(segundo.Visible);
            var guardada = Configuracion.ProyectoFavoritos.Favoritos.Dieta.Nodos.Single(p => p.Nombre == "Sopa guardada");
            // The reopened module is a new instance whose tree shows the saved preparation.
            Assert.True(segundo.ManArbol.IndexOf(guardada) >= 0);
            segundo.Campo<ButtonX>("cancelButton").PerformClick();
        }

        [Fact]
        public void T12_CargarLasPreparacionesDeUnProyectoGuardado()
        {
            var mp = Abrir();
            var archivo = GuardarProyectoConMenu(mp);
            try
            {
                Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
                VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
                var preparaciones = Configuracion.ProyectoFavoritos.Favoritos.Dieta.Nodos;
                var antes = preparaciones.Count;

                // Más > Cargar archivo: se copian las preparaciones de los menús, no sus tiempos de comida.
                ElegirArchivo(archivo, () =>
                {
                    // Importing from the project file adds its preparations to the favorites list.
                    Clic(mp.Favoritos.Acciones, AccionMenusPlus.ImportarAlimentos);
                    VentanaPrincipal.Esperar(() => preparaciones.Count > antes, 10);
                });
                // Exactly one preparation is added: the meal time ALMUERZO is not copied, only the
                // preparation inside it.
                var arroz = (CIAContenedorDieta)Assert.Single(preparaciones.Skip(antes));
                Assert.Equal("Arroz con pollo", arroz.Nombre);
                Assert.Single(arroz.Nodos);
                // The net weight of 100 comes from the single 100 g food created by MenuConArroz.
                Assert.Equal(100m, arroz.PesoNeto);
            }
            finally
            {
                // The module is closed without saving, and the next step rereads the favorites
                // file.
                File.Delete(archivo);
                // Sin guardar: se vuelven a leer las preparaciones personalizadas del archivo.
                mp.Favoritos?.Campo<ButtonX>("cancelButton").PerformClick();
            }
        }

        [Fact]
        public void T26_VolverAUtilizarLosMenusDeOtroProyecto()
        {
            var mp = Abrir();
            var archivo = GuardarProyectoConMenu(mp);
            try
            {
                // Opening again leaves the project with no plans (asserted next), so the Lunes
                // menu can only come back through the import.
                VentanaPrincipal.Abrir();
                Assert.Empty(mp.Proyecto.Planes.Nodos);

                ElegirArchivo(archivo, () =>
                {
                    Clic(mp.Acciones, AccionMenusPlus.ImportarMenusPlus);
                    VentanaPrincipal.Esperar(() => mp.Proyecto.Planes.Nodos.Count > 0, 10);
                });
                var lunes = (CIAPlanAlimentacion)Assert.Single(mp.Proyecto.Planes.Nodos);
                Assert.Equal("Lunes", lunes.Nombre);
                // The weight of 100 is that of the single food in Lunes > ALMUERZO > Arroz con
                // pollo.
                Assert.Equal(100m, lunes.PesoNeto);
                Assert.True(mp.Proyecto.Modificado);
            }
            finally
            {
                File.Delete(archivo);
            }
        }

        [Fact]
        public void T12_ImportarPreparacionesDesdeExcel()
        {
            var mp = Abrir();
            Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
            VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
            var preparaciones = Configuracion.ProyectoFavoritos.Favoritos.Dieta.Nodos;
            var antes = preparaciones.Count;
            // The workbook is found by going three levels up from the output folder into the test
            // sources.
            var libro = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Programa", "Datos", "ListadoMenus.xlsx"));
            try
            {
                // El asistente: archivo y columnas (C preparación, D alimento, E código, F tabla,
                // G cantidad), Siguiente hasta los conflictos, que se ignoran, y el resultado.
                string resultado = null;
                ConDialogo<DlgImportarPreparaciones>(dlg =>
                {
                    dlg.GetType().GetMethod("ActualizarRutaArchivo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { libro });
                    // Columns are mapped by number: C is the 3rd letter, so preparación = 3, and D
                    // to G follow as 4 to 7.
                    dlg.Campo<ComboBoxItem>("cboPreparacion").ComboBoxEx.SelectedValue = 3;
                    dlg.Campo<ComboBoxItem>("cboAlimento").ComboBoxEx.SelectedValue = 4;
                    dlg.Campo<ComboBoxItem>("cboCodigo").ComboBoxEx.SelectedValue = 5;
                    dlg.Campo<ComboBoxItem>("cboFuente").ComboBoxEx.SelectedValue = 6;
                    dlg.Campo<ComboBoxItem>("cboCantidad").ComboBoxEx.SelectedValue = 7;
                    var siguiente = dlg.Campo<ButtonX>("btnAceptar");
                    // The same button acts as Siguiente. Two clicks reach the conflict step,
                    // conflicts are ignored, and a third click shows the result.
                    siguiente.PerformClick();
                    siguiente.PerformClick();
                    dlg.Campo<ButtonItem>("btnIgnorarTodos").RaiseClick();
                    siguiente.PerformClick();
                    // The result text is read before Cancel closes the wizard. A non-null value
                    // also ends the wait in the action.
                    resultado = dlg.Campo<Control>("txtResultado").Text;
                    dlg.Campo<ButtonX>("btnCancelar").PerformClick();
                }, () =>
                {
                    Clic(mp.Favoritos.Acciones, AccionMenusPlus.ImportarPreparaciones);
                    VentanaPrincipal.Esperar(() => resultado != null, 20);
                });
                Assert.Contains("Se importaron 4 preparaciones.", resultado);
                // Only the first two imported names are checked, in their import order.
                Assert.Equal(new[] { "Huevos pericos", "Avena" }, preparaciones.Skip(antes).Select(p => p.Nombre).Take(2));
            }
            finally
            {
                mp.Favoritos?.Campo<ButtonX>("cancelButton").PerformClick();
            }
        }

        [Fact]
        public void T12_ArbolDeImportadasCuentaLasColumnasAntesDelAnalisis()
        {
            // This test does not call Abrir, so _anterior stays null and Dispose does nothing.
            VentanaPrincipal.Abrir();
            // With the description view on, two columns precede the analysis columns, which
            // IndiceAQ is expected to count: Nombre and Descripción gives 2.
            Configuracion.Proyecto.VerDescripcion.Checked = true;
            var manejador = new CMAAQuimicoBruto();
            using (var arbol = new BrightIdeasSoftware.TreeListView())
            {
                manejador.SetArbol(arbol);
                Assert.Equal(new[] { "Nombre", "Descripción" }, arbol.AllColumns.Take(manejador.IndiceAQ).Select(c => c.Text));
            }
        }

        [Fact]
        public void T12_LaTablaPorDefectoSeConservaEnLasOpcionesDeImportacion()
        {
            var mp = Abrir();
            Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
            VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
            var opciones = BaseIxveLin.ArchivoTemporal(".json");
            try
            {
                // Se elige USDA, se guardan las opciones y, con otra tabla elegida, se vuelven a leer.
                object tabla = null;
                ConDialogo<DlgImportarPreparaciones>(dlg =>
                {
                    var combo = dlg.Campo<ComboBoxItem>("cboTablaPorDefecto").ComboBoxEx;
                    combo.SelectedValue = "usda";
                    // Saves the template while usda is selected. Changing the selection afterwards
                    // means that only loading the template can bring usda back.
                    dlg.GetType().GetMethod("GuardarPlantilla", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { opciones });
                    combo.SelectedIndex = 1;
                    dlg.GetType().GetMethod("CargarPlantilla", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { opciones });
                    // The value is read before Cancel disposes the dialog, and a non-null value
                    // ends the wait.
                    tabla = combo.SelectedValue;
                    dlg.Campo<ButtonX>("btnCancelar").PerformClick();
                }, () =>
                {
                    Clic(mp.Favoritos.Acciones, AccionMenusPlus.ImportarPreparaciones);
                    VentanaPrincipal.Esperar(() => tabla != null, 20);
                });
                Assert.Equal("usda", tabla);
            }
            finally
            {
                File.Delete(opciones);
                mp.Favoritos?.Campo<ButtonX>("cancelButton").PerformClick();
            }
        }

        [Fact]
        public void T12_RecargarLasPreparacionesPersonalizadasDelProyecto()
        {
            var mp = Abrir();
            var arroz = MenuConArroz(mp);
            var favorito = new CIAContenedorDieta { Nombre = "Arroz con pollo" };
            // The favorite has the same name as the menu's preparation but a different content: 80
            // g + 50 g.
            Configuracion.ProyectoFavoritos.Favoritos.Dieta.Asociar(favorito);
            MPUtil.CrearAlimentoDummy(favorito, out _, 0, "A001", 80m, true);
            MPUtil.CrearAlimentoDummy(favorito, out _, 0, "E001", 50m, true);
            // The trees are rebuilt so that they show the menu and the favorite added straight to
            // the model.
            mp.RecargarArboles();

            // Personalizar > Recargar las preparaciones personalizadas, tras confirmar.
            VentanaPrincipal.Responder(DialogResult.Yes, null, () =>
            {
                mp.Campo<ButtonItem>("btnRecargarTodasPreparaciones").RaiseClick();
                VentanaPrincipal.Esperar(() => arroz.Nodos.Count == 2, 5);
            });
            Assert.Equal(2, arroz.Nodos.Count);
            // After the reload, the menu's preparation takes the favorite's two foods: 80 + 50 =
            // 130 replaces the original 100.
            Assert.Equal(130m, arroz.PesoNeto);
        }

        [Fact]
        public void T12_RecargarLasPreparacionesDeMinutaPatron()
        {
            var mp = Abrir();
            var arroz = MenuConArroz(mp);
            // The minuta patrón holds the source preparation, with the same name as the one in
            // Lunes and two foods totalling 130 g.
            var patron = mp.Proyecto.AgregarPlanAlimentacion("Patrón");
            patron.EsMinutaPatron = true;
            var almuerzo = new CIAContenedorDieta { Nombre = "ALMUERZO" };
            patron.Dieta.Asociar(almuerzo);
            var original = new CIAContenedorDieta { Nombre = "Arroz con pollo" };
            almuerzo.Asociar(original);
            MPUtil.CrearAlimentoDummy(original, out _, 0, "A001", 80m, true);
            MPUtil.CrearAlimentoDummy(original, out _, 0, "E001", 50m, true);
            mp.RecargarArboles();

            // La preparación se busca en el ciclo de menús, que se arma al verlo.
            VentanaPrincipal.Ejecutar(AccionMenusPlus.MostrarCiclo);
            // The reload is started only once the cycle view has been built and contains the
            // target preparation.
            VentanaPrincipal.Esperar(() => mp.ControlCiclo.BuscarElemento(arroz) != null, 5);
            VentanaPrincipal.Responder(DialogResult.Yes, null, () =>
            {
                mp.Campo<ButtonItem>("btnRecargarPreparacionesPatron").RaiseClick();
                VentanaPrincipal.Esperar(() => arroz.Nodos.Count == 2, 5);
            });
            // The view goes back to detail before the assertions.
            VentanaPrincipal.Ejecutar(AccionMenusPlus.MostrarDetalle);
            Assert.Equal(2, arroz.Nodos.Count);
            Assert.Equal(130m, arroz.PesoNeto);
        }

        [Fact]
        public void T12_BajarSubirYOrdenarPreparaciones()
        {
            var mp = Abrir();
            Clic(mp.Acciones, AccionMenusPlus.PreparacionesAdicionales);
            VentanaPrincipal.Esperar(() => mp.Favoritos != null, 5);
            var modulo = mp.Favoritos;
            var preparaciones = Configuracion.ProyectoFavoritos.Favoritos.Dieta.Nodos;
            try
            {
                // Clearing the list leaves only the two preparations added below. Cancel and
                // Dispose then reread the file, so the user's list comes back.
                preparaciones.Clear();
                Configuracion.ProyectoFavoritos.Favoritos.Dieta.Asociar(new CIAContenedorDieta { Nombre = "Sopa" });
                Configuracion.ProyectoFavoritos.Favoritos.Dieta.Asociar(new CIAContenedorDieta { Nombre = "Arepa" });
                // The tree is rebuilt so it matches the model that was changed directly.
                modulo.ManArbol.RebuildAll();
                modulo.ManArbol.Arbol.Focus();

                modulo.SeleccionarItem(preparaciones[0]);
                // Sopa is first and selected, so moving it down gives [Arepa, Sopa].
                Clic(modulo.Acciones, AccionMenusPlus.BajarItem);
                VentanaPrincipal.Esperar(() => preparaciones[0].Nombre == "Arepa", 5);
                Assert.Equal(new[] { "Arepa", "Sopa" }, preparaciones.Select(p => p.Nombre));

                // The selection stays on Sopa, so moving it up restores [Sopa, Arepa].
                Clic(modulo.Acciones, AccionMenusPlus.SubirItem);
                VentanaPrincipal.Esperar(() => preparaciones[0].Nombre == "Sopa", 5);
                Assert.Equal(new[] { "Sopa", "Arepa" }, preparaciones.Select(p => p.Nombre));

                // Sorting by name puts Arepa before Sopa, which undoes the previous move.
                Clic(modulo.Acciones, AccionMenusPlus.OrdenarItem);
                VentanaPrincipal.Esperar(() => preparaciones[0].Nombre == "Arepa", 5);
                Assert.Equal(new[] { "Arepa", "Sopa" }, preparaciones.Select(p => p.Nombre));
            }
            finally
            {
                mp.Favoritos?.Campo<ButtonX>("cancelButton").PerformClick();
            }
        }
    }
}
