/*
 * Tests of the File menu commands driven through their buttons: new project templates, save as and
 * open, read-only opening in evaluation mode, prompts about unsaved changes, opening a project
 * given at startup, project backups and restore, and where system files are kept. Each test gets
 * its own temp folder, made in the constructor and deleted with everything in it by Dispose.
 * ConDialogos runs a 50 ms timer during a command and hands every visible modal form to a handler.
 * Archivo builds the usual handler: file dialogs get a path and are accepted, and other messages
 * get a fixed answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using MPDalc;
using TormeRa;
using TormeRa.Clases.Opciones;
using TormeRa.ProyectoMenus;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Programa
{
    /// <summary>
    /// Comandos del menú Archivo desde sus botones: nuevo, abrir, guardar, copias de seguridad y
    /// opciones. Los diálogos de archivos reciben la ruta en su cuadro de nombre y se aceptan.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class ArchivoTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own uniquely named
        /// folder.
        /// </summary>
        private readonly string _carpeta = Path.Combine(Path.GetTempPath(), "ArchivoTests_" + Guid.NewGuid().ToString("N"));

        public ArchivoTests() => Directory.CreateDirectory(_carpeta);

        public void Dispose() => Directory.Delete(_carpeta, true);

        /// <summary>
        /// Clic en el botón del comando (que se ejecuta en diferido) y espera la condición.
        /// </summary>
        private static void Clic(FormMenusPlus mp, AccionMenusPlus accion, Func<bool> hecho)
        {
            ((BaseItem)mp.Acciones[accion].Boton1).RaiseClick();
            // Waits for the command's condition with a limit of 10, since the command runs only
            // after the click returns.
            VentanaPrincipal.Esperar(hecho, 10);
        }

        /// <summary>
        /// Flattens the control tree depth first: each child, then all of its descendants.
        /// </summary>
        private static IEnumerable<Control> Controles(Control c) =>
            c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Controles(h)));

        /// <summary>
        /// Ejecuta la acción pasando cada 50 ms los diálogos modales abiertos a atender.
        /// </summary>
        private static void ConDialogos(Action<Form> atender, Action accion)
        {
            using (var reloj = new Timer { Interval = 50 })
            {
                reloj.Tick += delegate
                {
                    // ToList takes a snapshot because handlers close forms while the loop runs.
                    // Forms already answered are offered again on later ticks until they close, so
                    // handlers must allow repeats.
                    foreach (var modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        atender(modal);
                };
                reloj.Start();
                accion();
            }
        }

        /// <summary>
        /// Un diálogo de archivos recibe la ruta y se acepta; un mensaje se contesta con la
        /// respuesta dada.
        /// </summary>
        private static Action<Form> Archivo(string ruta, DialogResult respuesta = DialogResult.OK) => f =>
        {
            // Only an editable combo box of exactly type ComboBox counts as the name box. A form
            // without one is a message and gets the given answer.
            var nombre = Controles(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (nombre == null)
            {
                f.DialogResult = respuesta;
                return;
            }
            // The box already holds the path when the dialog was accepted on an earlier tick and
            // is still closing, so it is not pressed again.
            if (nombre.Text == ruta) return;
            nombre.Text = ruta;
            // Aceptar puede abrir otro diálogo (reemplazar el archivo): se pulsa fuera del reloj.
            f.BeginInvoke(new Action(((Button)f.AcceptButton).PerformClick));
        };

        private string GuardarComo(FormMenusPlus mp, string nombre)
        {
            var archivo = Path.Combine(_carpeta, nombre);
            // The save is done once the file exists in the test folder.
            ConDialogos(Archivo(archivo), () => Clic(mp, AccionMenusPlus.GuardarComo, () => File.Exists(archivo)));
            return archivo;
        }

        [Fact]
        public void T2_NuevoProyectoConYSinTiemposDeComida()
        {
            var mp = VentanaPrincipal.Abrir();
            // Archivo > Nuevo muestra los dos proyectos nuevos al comienzo de su lista.
            Clic(mp, AccionMenusPlus.NuevoProyecto, () => mp.metroAppButton.Expanded);
            Assert.True(mp.metroAppButton.Expanded);
            var plantillas = mp.NuevoProyectoControl.panelPlantillas.Items;
            Assert.Equal(new[] { "Proyecto de menús básico", "Proyecto de menús con tiempos de comidas" },
                plantillas.Cast<BaseItem>().Take(2).Select(b => b.Text));

            ((BaseItem)plantillas[1]).RaiseClick();
            // The template with meal times creates breakfast, lunch and dinner, and choosing a
            // template collapses the menu again.
            Assert.Equal(new[] { "DESAYUNO", "ALMUERZO", "CENA" }, mp.Proyecto.Comidas.Select(c => c.Nombre));
            Assert.False(mp.metroAppButton.Expanded);

            ((BaseItem)plantillas[0]).RaiseClick();
            // The basic template leaves no meal times and no plans.
            Assert.Empty(mp.Proyecto.Comidas);
            Assert.Empty(mp.Proyecto.Planes.Nodos);
        }

        [Fact]
        public void T3_T4_GuardarComoYAbrirDesdeElBoton()
        {
            var mp = VentanaPrincipal.Abrir();
            mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            // The project is marked modified so the test can check that saving clears the flag.
            mp.ProyectoModificado(true);
            var archivo = GuardarComo(mp, "Semana.mns");
            Assert.True(File.Exists(archivo));
            Assert.Equal(archivo, mp.NombreArchivo);
            Assert.False(mp.Proyecto.Modificado);

            // Opening the window again starts with a new, empty project, so the plans later seen
            // came from the file.
            VentanaPrincipal.Abrir();
            Assert.Empty(mp.Proyecto.Planes.Nodos);
            ConDialogos(Archivo(archivo), () => Clic(mp, AccionMenusPlus.Abrir, () => mp.NombreArchivo == archivo));
            Assert.Equal(archivo, mp.NombreArchivo);
            Assert.Equal(new[] { "Lunes" }, mp.Proyecto.Planes.Nodos.Select(n => n.Nombre));
            // The opened file becomes the first entry in the recent files list.
            Assert.Equal(archivo, mp.tsMruList.MruList.First());
        }

        [Fact]
        public void EnEvaluacionUnProyectoConMasMenusDeLosPermitidosAbreSoloLectura()
        {
            var mp = VentanaPrincipal.Abrir();
            // Seven plans are written straight to disk with Proyecto.Guardar, without dialogs, to
            // give the project that evaluation mode opens read-only.
            for (var i = 0; i < 7; i++) mp.Proyecto.AgregarPlanAlimentacion("Menú " + i);
            var archivo = Path.Combine(_carpeta, "Siete.mns");
            mp.Proyecto.Guardar(archivo);
            // The write time is kept to show later that the cancelled save left the file
            // untouched.
            var fecha = File.GetLastWriteTimeUtc(archivo);

            VentanaPrincipal.Abrir();
            ConDialogos(Archivo(archivo), () => Clic(mp, AccionMenusPlus.Abrir, () => mp.NombreArchivo == archivo));
            // The read-only header is read by field name, and it may appear only after loading, so
            // the test waits for it.
            var aviso = mp.Campo<Control>("headerSoloLectura");
            VentanaPrincipal.Esperar(() => aviso.Visible, 5);
            Assert.True(aviso.Visible);

            // Guardar avisa y pide otro nombre; cancelado, el archivo queda igual.
            VentanaPrincipal.Avisos.Clear();
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () => VentanaPrincipal.Ejecutar(AccionMenusPlus.Guardar));
            // Saving first shows a notice titled "Guardar proyecto" with only an OK button. The
            // following name prompt is cancelled.
            Assert.Equal("Guardar proyecto | OK", VentanaPrincipal.Avisos.First());
            Assert.Equal(fecha, File.GetLastWriteTimeUtc(archivo));
        }

        [Fact]
        public void T3_AbrirSobreUnProyectoConCambiosPreguntaUnaVez()
        {
            var mp = VentanaPrincipal.Abrir();
            var archivo = Path.Combine(_carpeta, "Otro.mns");
            mp.Proyecto.Guardar(archivo);
            mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            mp.ProyectoModificado(true);
            // No guardar los cambios: el proyecto del archivo se abre tras una sola pregunta.
            var preguntas = 0;
            // No declines saving the changes, and the file dialog then gets the path to open.
            var atender = Archivo(archivo, DialogResult.No);
            ConDialogos(f =>
            {
                if (f.Text == "Mensaje del sistema" && f.DialogResult == DialogResult.None) preguntas++;
                atender(f);
            }, () => Clic(mp, AccionMenusPlus.Abrir, () => mp.NombreArchivo == archivo));
            Assert.Equal(archivo, mp.NombreArchivo);
            Assert.Equal(1, preguntas);
        }

        [Fact]
        public void T3_AbrirElProyectoDeLaLineaDeComandos()
        {
            var mp = VentanaPrincipal.Abrir();
            mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            var archivo = Path.Combine(_carpeta, "Inicial.mns");
            mp.Proyecto.Guardar(archivo);
            // The shared window is marked for closing the program and disposed, so a second main
            // window can be built as it is at program start.
            mp.EsCerrarPrograma = true;
            mp.Dispose();

            // Como Main con un archivo: la ventana lo abre al mostrarse.
            Program.Iniciar();
            // Keeps the current synchronization context and installs a Windows Forms one for the
            // new window. The finally block puts the old one back.
            var contexto = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            VentanaPrincipal.Avisos.Clear();
            try
            {
                // The full path is passed to the constructor like a command-line argument, and the
                // window loads it when shown.
                using (var inicial = new FormMenusPlus(Path.GetFullPath(archivo)))
                {
                    VentanaPrincipal.Responder(DialogResult.OK, null, () =>
                    {
                        inicial.Show();
                        // Waits up to 30 until startup is done, the file is loaded and
                        // ControlCiclo exists. Dialogs shown meanwhile get OK.
                        VentanaPrincipal.Esperar(() => !inicial.Iniciando && inicial.NombreArchivo == archivo && inicial.ControlCiclo != null, 30);
                        Application.DoEvents();
                    });
                    Assert.Equal(archivo, inicial.NombreArchivo);
                    Assert.Equal(new[] { "Lunes" }, inicial.Proyecto.Planes.Nodos.Select(n => n.Nombre));
                    // None of the notices recorded during startup mentions an error.
                    Assert.DoesNotContain(VentanaPrincipal.Avisos, a => a.Contains("Error") || a.Contains("error"));
                    inicial.EsCerrarPrograma = true;
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(contexto);
            }
        }

        [Fact]
        public void T4_CerrarConCambiosPreguntaSiGuardar()
        {
            var mp = VentanaPrincipal.Abrir();
            mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            mp.ProyectoModificado(true);
            VentanaPrincipal.Avisos.Clear();
            // Cancelar la pregunta deja la ventana abierta con el proyecto.
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () => mp.Campo<ButtonItem>("miSalir").RaiseClick());
            Assert.Contains(VentanaPrincipal.Avisos, a => a.StartsWith("Mensaje del sistema | Yes | No | Cancel"));
            Assert.False(mp.IsDisposed);
            Assert.True(mp.Proyecto.Modificado);

            // Al pedir un proyecto nuevo, Sí guarda el proyecto en el archivo que se elija.
            var archivo = Path.Combine(_carpeta, "Cambios.mns");
            // Yes answers the save prompt, and the file dialog that follows gets the path. The new
            // empty project opens only after the file is written.
            ConDialogos(Archivo(archivo, DialogResult.Yes), () => ((BaseItem)mp.NuevoProyectoControl.panelPlantillas.Items[0]).RaiseClick());
            Assert.True(File.Exists(archivo));
            Assert.Empty(mp.Proyecto.Planes.Nodos);
        }

        [Fact]
        public void T5_CopiaDeSeguridadYRestaurarProyecto()
        {
            var mp = VentanaPrincipal.Abrir();
            mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            mp.ProyectoModificado(true);
            var nombre = "Copia" + Guid.NewGuid().ToString("N");
            var archivo = GuardarComo(mp, nombre + ".mns");
            // Project backups are named after the project with a suffix, so the nombre_*.mns
            // pattern finds only this test's copies, and finally deletes them.
            var copias = MPUtil.ValidarDirectorioLocalUser(@"Backups\Menus");
            try
            {
                // The backup is done once a matching file appears, and its confirmation gets OK.
                VentanaPrincipal.Responder(DialogResult.OK, null, () => Clic(mp, AccionMenusPlus.BackupProyecto, () => Directory.GetFiles(copias, nombre + "_*.mns").Any()));
                Assert.Single(Directory.GetFiles(copias, nombre + "_*.mns"));

                // Con un cambio sin guardar se restaura la copia sobre el mismo archivo: el cambio
                // se guarda primero (Sí) y la copia lo reemplaza.
                mp.Proyecto.AgregarPlanAlimentacion("Martes");
                mp.ProyectoModificado(true);
                var elegida = false;
                // Dialogs other than the restore dialog go to Archivo with Yes: the save prompt
                // saves, and the file dialog gets the project path. The restore dialog gets its
                // choice only once.
                ConDialogos(f =>
                {
                    if (!(f is DlgRestaurarCopiaSeguridad dlg))
                        Archivo(archivo, DialogResult.Yes)(f);
                    else if (!elegida)
                    {
                        elegida = true;
                        var lista = dlg.Campo<BindingSource>("bsCopiaSeguridad");
                        // Selects this test's backup by name. If the selection does not land on
                        // it, the dialog is cancelled.
                        lista.Position = lista.List.Cast<CopiaSeguridad>().ToList().FindIndex(c => c.Nombre == nombre);
                        // Restaurar abre el diálogo de archivos: se pulsa fuera del reloj.
                        if (((CopiaSeguridad)lista.Current)?.Nombre == nombre)
                            dlg.BeginInvoke(new Action(dlg.Campo<Button>("btnRestaurar").PerformClick));
                        else dlg.DialogResult = DialogResult.Cancel;
                    }
                }, () => Clic(mp, AccionMenusPlus.RestaurarProyecto, () => !mp.Proyecto.Modificado && mp.Proyecto.Planes.Nodos.Count == 1));
                Assert.Equal(archivo, mp.NombreArchivo);
                Assert.Equal(new[] { "Lunes" }, mp.Proyecto.Planes.Nodos.Select(n => n.Nombre));
            }
            finally
            {
                foreach (var f in Directory.GetFiles(copias, nombre + "_*.mns")) File.Delete(f);
            }
        }

        [Fact]
        public void T31_UbicacionDeLosArchivosDelSistema()
        {
            var mp = VentanaPrincipal.Abrir();
            var opciones = OpcionesMenusPlus.Instance;
            var anterior = File.Exists(OpcionesMenusPlus.FileName) ? File.ReadAllText(OpcionesMenusPlus.FileName) : null;
            // El diálogo de carpetas de Mono sólo llega a las carpetas bajo la carpeta personal.
            var carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetFileName(_carpeta));
            Directory.CreateDirectory(carpeta);
            try
            {
                // Archivo > Opciones de MenusPlus: se elige la carpeta en el diálogo y se acepta.
                ConDialogos(f =>
                {
                    // The folder tree is found by its type name, and its SelectedPath is set by
                    // reflection. Dialogs without that tree are cancelled.
                    var arbol = Controles(f).FirstOrDefault(c => c.GetType().Name == "FolderBrowserTreeView");
                    if (arbol == null)
                    {
                        f.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    arbol.GetType().GetProperty("SelectedPath").SetValue(arbol, carpeta);
                    ((Button)f.AcceptButton).PerformClick();
                }, () =>
                {
                    ((BaseItem)mp.Acciones[AccionMenusPlus.Opciones].Boton2).RaiseClick();
                    // Waits until the standard foods file path has moved into the chosen folder.
                    VentanaPrincipal.Esperar(() => Configuracion.ArchivoAlimentosEstandar.StartsWith(carpeta), 10);
                });
                Assert.Equal(Path.Combine(carpeta, "AlimentosEstandar.est"), Configuracion.ArchivoAlimentosEstandar);

                // Las opciones guardadas se vuelven a leer con la carpeta elegida.
                var leidas = new OpcionesMenusPlus();
                // A new instance reads the saved options from disk, which shows the folder choice
                // was written out.
                leidas.Deserialize();
                Assert.True(leidas.EsArchivosSistemaUbicacion);
                Assert.Equal(carpeta, leidas.PathSistema);
            }
            finally
            {
                // Se vuelve a las opciones de antes y a los datos de su carpeta.
                if (anterior == null) File.Delete(OpcionesMenusPlus.FileName);
                else File.WriteAllText(OpcionesMenusPlus.FileName, anterior);
                // Defaults are on when there was no options file before. The options are then read
                // again, and the file paths are assigned from them.
                opciones.EsArchivosSistemaDefecto = anterior == null;
                opciones.EsArchivosSistemaUbicacion = false;
                opciones.Deserialize();
                Program.AsignarUbicacionArchivos();
                // Reloads custom foods and preparations from the restored location before the temp
                // folder is deleted.
                mp.CargarAlimentosPersonalizados();
                mp.CargarPreparacionesPersonalizadas();
                Directory.Delete(carpeta, true);
            }
        }
    }
}
