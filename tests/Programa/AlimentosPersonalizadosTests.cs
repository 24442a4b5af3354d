/*
 * UI tests that drive the main window through the custom foods module: add, edit, delete and undo;
 * backup and restore; save as and load; Excel export; sort and search. They also cover ribbon
 * commands that turn table foods in menus into custom foods. Commands run deferred and open modal
 * dialogs, so most steps go through Aceptar, which answers each dialog from a timer and then waits
 * for a condition. The constructor keeps the custom foods file and the list of backup files.
 * Dispose leaves the module without saving, writes the file back, reloads it, and deletes backups
 * the test created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using MPDalc;
using TormeRa;
using TormeRa.ProyectoMenus;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Programa
{
    /// <summary>
    /// T11: módulo de alimentos personalizados (PageAlimentos) y comandos de la cinta que
    /// personalizan los alimentos de tabla de los menús. El archivo de alimentos personalizados se
    /// deja como estaba.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class AlimentosPersonalizadosTests : IDisposable
    {
        /// <summary>
        /// Bytes of the standard foods file as they were before the test, or null if the file did
        /// not exist. When it is null, Dispose writes nothing back.
        /// </summary>
        private readonly byte[] _archivoAnterior;
        private readonly string _copias;
        /// <summary>
        /// Backup files present at the start. Anything beyond this set was made by the test:
        /// Dispose deletes it, and the backup test uses the difference to find its own copy.
        /// </summary>
        private readonly string[] _copiasAnteriores;

        public AlimentosPersonalizadosTests()
        {
            // The main window is opened before the configured file path and the backup folder are
            // read.
            VentanaPrincipal.Abrir();
            _archivoAnterior = File.Exists(Configuracion.ArchivoAlimentosEstandar) ? File.ReadAllBytes(Configuracion.ArchivoAlimentosEstandar) : null;
            // The returned path is used as the folder where saving custom foods leaves its
            // backups.
            _copias = MPUtil.ValidarDirectorioLocalUser(@"Backups\AlmEstandar");
            _copiasAnteriores = Directory.GetFiles(_copias);
        }

        public void Dispose()
        {
            var mp = FormMenusPlus.Principal;
            // El módulo se cierra sin guardar (vuelve a cargar el archivo).
            mp.MostrarModuloMenus();
            // Processes pending messages so the switch back to the menus module finishes before
            // the file is overwritten.
            Application.DoEvents();
            if (_archivoAnterior != null) File.WriteAllBytes(Configuracion.ArchivoAlimentosEstandar, _archivoAnterior);
            // Reloads the custom foods so the in-memory server matches the restored file again.
            mp.CargarAlimentosPersonalizados();
            // Las copias de seguridad que se hicieron al guardar los alimentos.
            foreach (var copia in Directory.GetFiles(_copias).Except(_copiasAnteriores)) File.Delete(copia);
        }

        /// <summary>
        /// Boton1 is typed as object. RaiseClick runs the item's click handlers as a user click
        /// would.
        /// </summary>
        private static void Clic(object boton) => ((BaseItem)boton).RaiseClick();

        /// <summary>
        /// Ejecuta el comando (que corre en diferido) hasta que se cumpla la condición, aceptando
        /// cada diálogo modal que aparezca: se prepara y se pulsa su botón de aceptar, o se cierra
        /// con la respuesta dada si no lo tiene.
        /// </summary>
        private static void Aceptar(Action accion, Func<bool> hecho, Action<Form> preparar = null, DialogResult respuesta = DialogResult.Yes)
        {
            // Each dialog is handled once. The timer keeps finding a form until it has closed, and
            // this set stops it from being prepared or accepted twice.
            var atendidos = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The last matching form in OpenForms is the most recently opened unhandled
                    // modal, so nested dialogs are answered from the innermost outward.
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !atendidos.Contains(x));
                    if (f == null) return;
                    atendidos.Add(f);
                    // Records the title and control texts of each dialog in Avisos, where other
                    // tests check which messages appeared.
                    VentanaPrincipal.Avisos.Add(f.Text + " | " + string.Join(" | ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    // Fuera del Tick, para que los diálogos que abra también se atiendan.
                    f.BeginInvoke((Action)delegate
                    {
                        // The preparation runs before acceptance so the test can fill in editor
                        // fields, or choose a row, that the accept button will then use.
                        preparar?.Invoke(f);
                        // Un diálogo que la preparación ya cerró queda con su resultado.
                        if (f.IsDisposed || !f.Visible || f.DialogResult != DialogResult.None) return;
                        // With no accept button, setting DialogResult closes the modal dialog and
                        // returns the answer given in respuesta.
                        if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                        else f.DialogResult = respuesta;
                    });
                };
                // The timer starts before the action, because the action can block inside a modal
                // loop. Timer ticks still arrive there and answer the dialog.
                timer.Start();
                accion();
                // Esperar pumps messages until the condition holds, or until the limit of 10 is
                // reached. The deferred command and its dialogs run during this wait.
                VentanaPrincipal.Esperar(hecho, 10);
                // Los avisos que siguen al cambio también se cierran.
                VentanaPrincipal.Esperar(() => false, 1);
            }
        }

        private static PageAlimentos AbrirModulo(FormMenusPlus mp)
        {
            // Opens the module with its ribbon button. IsType fails unless the current module is
            // PageAlimentos, and returns it typed.
            Clic(mp.Acciones[AccionMenusPlus.AlimentosAdicionales].Boton1);
            Application.DoEvents();
            return Assert.IsType<PageAlimentos>(mp.ModuloActual);
        }

        /// <summary>Selecciona la fila del elemento en el árbol de menús, como un clic.</summary>
        private static void Seleccionar(FormMenusPlus mp, CIAItemArbol item)
        {
            // Sets both the window's current item and the menu manager's selection, then waits
            // until the manager reports this item. Commands clicked next then act on it.
            mp.ItemArbol = item;
            mp.ManejadorMenus.SeleccionarItem(item);
            VentanaPrincipal.Esperar(() => mp.ManejadorMenus.GetItemArbol() == item, 5);
        }

        /// <summary>En un diálogo de abrir o guardar archivo se escribe la ruta.</summary>
        private static void EscribirRuta(Control control, string ruta)
        {
            // Recurses through every nested control and writes the path into each editable
            // dropdown combo box. In a file dialog that box is the file name.
            foreach (Control hijo in control.Controls)
            {
                if (hijo is ComboBox cb && cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = ruta;
                EscribirRuta(hijo, ruta);
            }
        }

        private static CIAAlimento NuevoAlimento(string nombre)
        {
            // Adds a custom food with a fresh ID straight to the server, without using the UI, for
            // tests that only need one to exist.
            var alimento = new CIAAlimento { Nombre = nombre };
            alimento.SetID(Guid.NewGuid());
            Configuracion.ServidorFuentesCQ.Alimentos.Asociar(alimento);
            return alimento;
        }

        /// <summary>
        /// Returns null when no food has the name, and throws if two do. The random suffixes in the
        /// tests keep names unique.
        /// </summary>
        private static CIAAlimento Alimento(string nombre) =>
            Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>().SingleOrDefault(a => a.Nombre == nombre);

        /// <summary>
        /// Menú nuevo con un alimento de tabla (buscado en la base de ejemplo) en su primer tiempo
        /// de comida.
        /// </summary>
        private static CIAAlimentoTablaCliente MenuConAlimentoDeTabla(FormMenusPlus mp, string texto)
        {
            // Adds a menu, waits until a plan exists, and takes the last one as the new menu. The
            // current item is then set to the first node of its diet.
            Clic(mp.Acciones[AccionMenusPlus.AgregarMenu].Boton1);
            VentanaPrincipal.Esperar(() => mp.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Any(), 5);
            var menu = mp.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Last();
            mp.ItemArbol = menu.Dieta.Nodos[0];
            var buscar = mp.ControlAgregar.ControlAlimentos;
            // The search is limited to one source table, and the first result found is selected.
            buscar.Buscar(new HashSet<TablaFuente> { TablaFuente.AnexoIcbf1978 }, texto);
            var agregar = buscar.AgregarFuenteCQ;
            VentanaPrincipal.Esperar(() => agregar.AlimentosEncontrados > 0, 5);
            agregar.Arbol.SelectedItem = agregar.Encontrados.First();
            CIACustomCliente cliente = null;
            // DoAgregarAlimento adds the selected result to the current item. Any dialog it opens
            // is answered with Cancel, and the returned node must be a table-food client.
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () => cliente = mp.ManejadorMenus.DoAgregarAlimento());
            return Assert.IsType<CIAAlimentoTablaCliente>(cliente);
        }

        [Fact]
        public void T11_AgregarModificarYBorrarAlimentoPersonalizado()
        {
            var mp = VentanaPrincipal.Abrir();
            var pagina = AbrirModulo(mp);
            // Six hex characters from a GUID make the name unique among foods left by earlier
            // runs.
            var nombre = "Arepa T11 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var cantidad = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count;

            // Cancelar el editor no agrega nada.
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () =>
            {
                // The click opens the editor, which is cancelled. The wait on a false condition
                // lets the deferred command finish, and the count is checked as unchanged.
                Clic(pagina.Acciones[AccionMenusPlus.AgregarAlimento].Boton1);
                VentanaPrincipal.Esperar(() => false, 2);
            });
            Assert.Equal(cantidad, Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count);

            // The editor gets the name before its accept button is pressed. Done means a food with
            // that name exists on the server.
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.AgregarAlimento].Boton1), () => Alimento(nombre) != null,
                f => { if (f is TEditorFuenteCQ editor) editor.Alimento.Nombre = nombre; });
            var alimento = Alimento(nombre);
            Assert.NotNull(alimento);

            // Modify and delete act on the food selected in the module's tree, so it is selected
            // before each command.
            pagina.SeleccionarItem(alimento);
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.Modificar].Boton1), () => alimento.Descripcion == "De maíz",
                f => { if (f is TEditorFuenteCQ editor) editor.Alimento.Descripcion = "De maíz"; });
            Assert.Equal("De maíz", Alimento(nombre).Descripcion);

            pagina.SeleccionarItem(alimento);
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.BorrarAlimento].Boton1), () => Alimento(nombre) == null);
            Assert.Null(Alimento(nombre));

            // Deshacer (su botón se habilita con la aplicación en reposo) devuelve el alimento.
            Application.RaiseIdle(EventArgs.Empty);
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.Deshacer].Boton1), () => Alimento(nombre) != null);
            // The restored food keeps the edited description, which shows undo brought back the
            // same food that was changed.
            Assert.Equal("De maíz", Alimento(nombre)?.Descripcion);
        }

        [Fact]
        public void T11_PersonalizarElAlimentoDeTablaSeleccionado()
        {
            var mp = VentanaPrincipal.Abrir();
            // The table food is placed in a new menu. Its container is the meal kept in comida,
            // which is checked once the node has been replaced.
            var tabla = MenuConAlimentoDeTabla(mp, "huevo");
            var comida = tabla.Contenedor;
            Seleccionar(mp, tabla);

            // Modifying a table food is done when the meal no longer holds the table node. That
            // node is replaced by a client of a new custom food with the same name and database
            // code.
            Aceptar(() => Clic(mp.Acciones[AccionMenusPlus.ModificarAlimento].Boton1),
                () => !comida.Nodos.Contains(tabla));

            var alimento = Alimento(tabla.Nombre);
            Assert.NotNull(alimento);
            Assert.Equal(((CIAAlimentoTabla)tabla.FuenteCQ).IdCodigoBD, alimento.IdCodigoBD);
            var cliente = Assert.IsType<CIAAlimentoCliente>(Assert.Single(comida.Nodos));
            Assert.Same(alimento, cliente.FuenteCQ);

            // En otro menú el mismo alimento de tabla pasa al personalizado que ya existe.
            var otra = MenuConAlimentoDeTabla(mp, "huevo").Contenedor;
            Seleccionar(mp, otra.Nodos[0]);
            Aceptar(() => Clic(mp.Acciones[AccionMenusPlus.PersonalizarAlimentosMenuActual].Boton1),
                () => otra.Nodos[0] is CIAAlimentoCliente);
            Assert.Same(alimento, ((CIAAlimentoCliente)otra.Nodos[0]).FuenteCQ);
            // A second table food with the same name reuses the existing custom food. Single
            // confirms the server holds only one food with that name.
            Assert.Single(Configuracion.ServidorFuentesCQ.Alimentos.Nodos, a => a.Nombre == tabla.Nombre);
        }

        [Fact]
        public void T11_PersonalizarLosAlimentosDeTablaDelMenuActualYDelProyecto()
        {
            var mp = VentanaPrincipal.Abrir();
            var huevo = MenuConAlimentoDeTabla(mp, "huevo").Contenedor;
            var avena = MenuConAlimentoDeTabla(mp, "avena").Contenedor;
            Seleccionar(mp, avena.Nodos[0]);

            // The current-menu command only converts the menu holding the selection, which is the
            // avena menu.
            Aceptar(() => Clic(mp.Acciones[AccionMenusPlus.PersonalizarAlimentosMenuActual].Boton1),
                () => avena.Nodos[0] is CIAAlimentoCliente);
            Assert.IsType<CIAAlimentoCliente>(Assert.Single(avena.Nodos));
            // El otro menú no cambia.
            Assert.IsType<CIAAlimentoTablaCliente>(Assert.Single(huevo.Nodos));

            // The second command also converts the huevo menu, even though the selection is still
            // in the avena menu.
            Aceptar(() => Clic(mp.Acciones[AccionMenusPlus.PersonalizarAlimentosMenu].Boton1),
                () => huevo.Nodos[0] is CIAAlimentoCliente);
            Assert.IsType<CIAAlimentoCliente>(Assert.Single(huevo.Nodos));
            Assert.NotNull(Alimento(huevo.Nodos[0].Nombre));
        }

        [Fact]
        public void T11_RecargarElMetodoDeCoccionYActualizarElAlimentoPersonalizado()
        {
            var mp = VentanaPrincipal.Abrir();
            var comida = MenuConAlimentoDeTabla(mp, "huevo").Contenedor;
            Seleccionar(mp, comida.Nodos[0]);
            Aceptar(() => Clic(mp.Acciones[AccionMenusPlus.PersonalizarAlimentosMenuActual].Boton1),
                () => comida.Nodos[0] is CIAAlimentoCliente);
            var cliente = (CIAAlimentoCliente)comida.Nodos[0];
            var alimento = cliente.Alimento;
            // A cooking method is added to the custom food after the client is linked, so the
            // client only picks it up through the reload buttons.
            alimento.MetodosCoccion.Add(new MetodoCoccion { Metodo = "Cocido", Factor = 1.5m });

            // El seleccionado y luego todos los de los menús.
            Seleccionar(mp, cliente);
            // The reload buttons are read as private fields by name. The first reloads the
            // selected client and copies the method and its 1.5 factor.
            Aceptar(() => Clic(mp.Campo<ButtonItem>("btnRecargarAlimentoPersonalizado")), () => cliente.MetodoCoccion == "Cocido");
            Assert.Equal(1.5m, cliente.FactorCocido);
            alimento.MetodosCoccion[0].Metodo = "Frito";
            // After the method is renamed, the reload-all button updates the client in every menu.
            Aceptar(() => Clic(mp.Campo<ButtonItem>("btnRecargarTodosAlimentosPersonalizados")), () => cliente.MetodoCoccion == "Frito");
            Assert.Equal("Frito", cliente.MetodoCoccion);

            // Un alimento de tabla con el mismo nombre vuelve a ligar el personalizado a la tabla.
            var tabla = MenuConAlimentoDeTabla(mp, "huevo");
            // Adds an extra nutrient that updating from the table should remove, so its removal
            // shows the update ran.
            alimento.NutrientesAdicionales.Asociar(new CIANutriente { IdNutriente = 1, Valor = 999 });
            Seleccionar(mp, tabla);
            // With a table food of the same name selected, updating clears the extra nutrients and
            // resets IdCodigoBD to that table food's code.
            Aceptar(() => Clic(mp.Campo<ButtonItem>("btnActulaizarAlimentoPersonalizado")), () => alimento.NutrientesAdicionales.Nodos.Count == 0);
            Assert.Empty(alimento.NutrientesAdicionales.Nodos);
            Assert.Equal(((CIAAlimentoTabla)tabla.FuenteCQ).IdCodigoBD, alimento.IdCodigoBD);
        }

        [Fact]
        public void T11_CopiaDeSeguridadYRestaurarDevuelvenElAlimentoBorrado()
        {
            var mp = VentanaPrincipal.Abrir();
            var pagina = AbrirModulo(mp);
            var nombre = "Panela T11 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var alimento = NuevoAlimento(nombre);

            // The backup is done when the folder holds more files than at the start. The
            // difference is then expected to be exactly one file.
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.CopiaSeguridad].Boton1), () => Directory.GetFiles(_copias).Length > _copiasAnteriores.Length);
            var copia = Assert.Single(Directory.GetFiles(_copias).Except(_copiasAnteriores));
            // The food is deleted straight from the server, so only the restore can bring it back.
            Configuracion.ServidorFuentesCQ.Alimentos.Borrar(alimento);

            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.RestaurarCopiaSeguridad].Boton1), () => Alimento(nombre) != null,
                f =>
                {
                    // Only the restore dialog gets a choice. Other dialogs go through the accept
                    // button, or get OK if they have none.
                    if (!(f is DlgRestaurarCopiaSeguridad)) return;
                    var lista = f.Campo<BindingSource>("bsCopiaSeguridad");
                    // Moves the list to the backup whose location is the file just made. FindIndex
                    // gives -1 if it is not in the list.
                    lista.Position = lista.Cast<CopiaSeguridad>().ToList().FindIndex(c => c.Ubicacion == copia);
                    f.Campo<Button>("btnRestaurar").PerformClick();
                }, DialogResult.OK);
            Assert.NotNull(Alimento(nombre));
            // El módulo muestra el alimento restaurado.
            Assert.True(pagina.GetManArbol().IndexOf(Alimento(nombre)) >= 0);
        }

        [Fact]
        public void T11_GuardarComoYCargarArchivoDeAlimentos()
        {
            var mp = VentanaPrincipal.Abrir();
            var pagina = AbrirModulo(mp);
            var nombre = "Guarapo T11 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var alimento = NuevoAlimento(nombre);
            // A unique file in the temp folder, so the save dialog never asks to replace an
            // existing file.
            var ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".est");

            // Both file dialogs get the path in their name box before they are accepted. The save
            // is done once the file exists.
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.GuardarComo].Boton1), () => File.Exists(ruta), f => EscribirRuta(f, ruta));
            Configuracion.ServidorFuentesCQ.Alimentos.Borrar(alimento);

            // El archivo cargado reemplaza los alimentos personalizados.
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.CargarArchivo].Boton1), () => Alimento(nombre) != null, f => EscribirRuta(f, ruta));
            Assert.NotNull(Alimento(nombre));
            Assert.True(pagina.GetManArbol().IndexOf(Alimento(nombre)) >= 0);
            File.Delete(ruta);
        }

        [Fact]
        public void T11_ExportarLosAlimentosPersonalizadosAExcel()
        {
            var mp = VentanaPrincipal.Abrir();
            var pagina = AbrirModulo(mp);
            var nombre = "Bocadillo T11 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            NuevoAlimento(nombre);
            var ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");

            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.ExportarExcel].Boton1), () => File.Exists(ruta), f => EscribirRuta(f, ruta));

            var libro = new XlsFile();
            libro.Open(ruta);
            // Reads column 2 of rows 2 onward, one row per custom food on the server, and checks
            // that the new name is among them.
            var nombres = Enumerable.Range(2, Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count).Select(f => libro.GetCellValue(f, 2)?.ToString());
            Assert.Contains(nombre, nombres);
            File.Delete(ruta);
        }

        [Fact]
        public void T11_OrdenarYBuscarAlimentosPersonalizados()
        {
            var mp = VentanaPrincipal.Abrir();
            var pagina = AbrirModulo(mp);
            var sufijo = Guid.NewGuid().ToString("N").Substring(0, 6);
            var zeta = NuevoAlimento("Zeta T11 " + sufijo);
            var alfa = NuevoAlimento("Alfa T11 " + sufijo);
            var nodos = Configuracion.ServidorFuentesCQ.Alimentos.Nodos;

            // The zeta food was added first. Sorting is done when alfa comes before it.
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.OrdenarAlimentos].Boton1), () => nodos.IndexOf(alfa) < nodos.IndexOf(zeta));
            Assert.True(nodos.IndexOf(alfa) < nodos.IndexOf(zeta));

            // Buscar selecciona la siguiente fila que contiene el texto.
            Aceptar(() => Clic(pagina.Acciones[AccionMenusPlus.Buscar].Boton1), () => pagina.GetItemArbol() == zeta,
                f =>
                {
                    if (!(f is DlgBuscar)) return;
                    // The search text is in lower case, so finding the food also shows that the
                    // match ignores case. Accept runs the search, and cancel closes the dialog.
                    f.Campo<TextBox>("textBuscar").Text = "zeta t11 " + sufijo;
                    f.AcceptButton.PerformClick();
                    f.CancelButton.PerformClick();
                });
            // After the search, the module's selected item is the zeta food itself.
            Assert.Same(zeta, pagina.GetItemArbol());
        }
    }
}
