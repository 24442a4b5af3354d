/*
 * Edits the collection of custom foods held by Configuracion.ServidorFuentesCQ.Alimentos, shown in
 * a virtual tree with a property inspector beside it. The constructor binds the tree manager to
 * that collection and builds the context menu. It also registers each toolbar command as an
 * AccionGui in the Acciones table, so buttons, menu entries and keys all run the same handlers.
 * Add, modify and delete handlers change the collection, rebuild the tree, reselect a row and push
 * an undo entry whose callbacks replay the change from serialized item strings. Guardar and Cerrar
 * set _resultado before closing, and ProcesarSalir turns that value into either a save with backup
 * or a reload of the custom foods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using System.Collections.Generic;
using IxveLin.ItemArbol;
using VelvaTix;
using IxveLin.Modelos;
using VCLClasses;
using IxveLin.AnalisisQuimico;
using System.Linq;
using DevComponents.DotNetBar;
using MenusPlus.Domain.Tipos;
using IxveLin.Extensiones;
using IxveLin.Utilidades;
using MenusPlus.Domain.Configuracion;
using TormeRa.Clases;
using TormeRa.Acciones;
using TormeRa.Ayuda;
using System.ComponentModel;
using TormeRa.Reportes;
using EvleLia;

namespace TormeRa
{
    public class PageAlimentos : FormPage
    {
        /// <summary>
        /// Read on every access instead of being cached, so after ImportarAlimentosArchivo loads a
        /// file into ServidorFuentesCQ each later use sees whatever collection the server then
        /// holds.
        /// </summary>
        private static CIAAlimentos _alimentos
        {
            get => Configuracion.ServidorFuentesCQ.Alimentos;
        }

        /// <summary>
        /// Type descriptor built from CIAAlimento; the constructor removes the weight, cost, name
        /// and portion properties from it.
        /// </summary>
        private readonly DynamicTypeDescriptor _plantilla = new DynamicTypeDescriptor(typeof(CIAAlimento));
        /// <summary>
        /// True only when the form is created by the designer; the constructor then stops right
        /// after InitializeComponent so no runtime configuration is touched.
        /// </summary>
        private readonly bool _designMode;
        /// <summary>
        /// Starts as No, so any close that does not go through saveButton takes the No branch of
        /// ProcesarSalir; only saveButton_Click sets Yes.
        /// </summary>
        private DialogResult _resultado = DialogResult.No;
        
        /// <summary>
        /// Options passed to the report that Exportar generates.
        /// </summary>
        private IOpcionesProyecto _opcionesProyecto = new OpcionesProyecto();

        /// <summary>
        /// Establece si el alimento fue modificado
        /// </summary>
        public bool EsModificado { get; set; }

        public PageAlimentos()
        {
            // Must run first because every wiring step below reads controls that it creates.
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            if (_designMode) return;

            // The inspector calls back here after it edits an item, which rebuilds the tree and
            // records an undo entry.
            controlPropiedades.OnActualizarItemArbol = OnActualizarItemArbol;

            _plantilla.RemoveProperty("PesoCocido");
            _plantilla.RemoveProperty("PesoBruto");
            _plantilla.RemoveProperty("PesoCocido");
            _plantilla.RemoveProperty("PesoNeto");
            _plantilla.RemoveProperty("Costo");
            _plantilla.RemoveProperty("Nombre");
            _plantilla.RemoveProperty("Porcion");
            
            // The inspector grid ignores the same names that were removed from the template, so
            // neither shows weights, cost, name or portion.
            controlPropiedades.GrillaPropiedades.IgnoredProperties = new[]
            {
                "PesoCocido", "PesoBruto", "PesoCocido", "PesoNeto", "Costo", "Nombre", "Porcion"
            };
            // Category navigation is hidden; the inspector shows one flat grid.
            controlPropiedades.navCategorias.Visible = false;

            // Any exception during setup shows one error message and construction continues, so
            // the key handler and title panel below are wired even when the tree could not be
            // loaded.
            try
            {
                arbol.HeaderHeight *= 2;

                ControlAlimentos.LimpiarResultados();
                // The tree manager is bound before SetTitle runs, because SetTitle reads
                // ManArbol.Arbol.RootItem to count the foods.
                IniciarManejadorArbol();
                CargarMenuContextual();
                // The context menu borrows the main form's small image list so that the Iconos
                // keys used by CargarMenuContextual resolve to images.
                cmsArbol.ImageList = FormMenusPlus.Principal.ilSmall;
                InicarAcciones();
                SetTitle();
                AjustarEstiloBarraHerramientas(ToolStripItemDisplayStyle.ImageAndText);
                ImagenesMenuPrincipal();
            }
            catch
            {
                FormUtil.MensajeError("Error al intentar acceder a los alimentos personalizados", "Error en alimentos personalizados");
            }
            
            // Home and Delete are handled by ProcesarComandosArbol; other keys fall through to the
            // tree.
            arbol.ProcesarComandos = ProcesarComandosArbol;

            EnlazarPanelTitulo(barTitulo);
        }

        /// <summary>
        /// The page's only tree manager; it is created with the field, before the constructor runs,
        /// and GetManArbol exposes it to the base class.
        /// </summary>
        private ManArbolAlimentos ManArbol = new ManArbolAlimentos();

        /// <summary>
        /// Inicializa el manejador de árbol.
        /// </summary>
        private void IniciarManejadorArbol()
        {
            // Order matters: the tree and its events are attached first, then the root is
            // assigned, then ExpandAll runs on the loaded nodes, and finally row 1 is selected.
            ManArbol.Arbol = arbol;

            // In-place cell edits are routed to the manager so that edited values are written back
            // to the items.
            ManArbol.Arbol.SetCellValue += ManArbol.ArbolMenu_SetCellValue;

            ManArbol.Arbol.ContextMenuStrip = cmsArbol;
            ManArbol.OnSeleccionarItemArbol = DoOnSeleccionarItemArbol;
            ManArbol.OnClick = ArbolAlimentos_Click;
            ManArbol.OnDobleClick = tlvArbol_DoubleClick;
            ManArbol.SetHideSelection(false);
            // The title is recomputed on every selection change so that the food count shown stays
            // current after adds and deletes.
            ManArbol.Arbol.SelectionChanged += (s, e) => { SetTitle(); };
            ManArbol.AsignarRaiz(_alimentos);
            ManArbol.ExpandAll();
            ManArbol.EditorUniversal = EditorUniversal;

            SeleccionarItem();
        }

        public void DoOnSeleccionarItemArbol(CIAItemArbol itemArbol, bool esCambioValor)
        {
            // Selections raised while a value change rebuilds the tree are ignored, so an edit
            // does not take a new snapshot of itself.
            if (esCambioValor) return;

            if (!PropiedadesItemArbol()) return;

            // The snapshot taken here becomes AccionSeleccionada, which OnActualizarItemArbol
            // later pushes as the undo entry for the next inspector edit.
            CrearAccionSeleccionada(ItemArbol);
        }

        /// <summary>
        /// Establece la propiedad ItemArbol de controlPropiedades con el item del arbol
        /// </summary>
        /// <returns></returns>
        private bool PropiedadesItemArbol()
        {
            // Returns false and clears the inspector when nothing is selected; callers then skip
            // any work that needs a current item.
            if (ItemArbol == null)
            {
                controlPropiedades.ItemArbol = null;
                return false;
            }

            controlPropiedades.ItemArbol = ItemArbol;
            return true;
        }

        /// <summary>
        /// Reconstruye todos los nodos del arbol
        /// </summary>
        public void ActualizarArbol()
        {
            // Passes true to RebuildAll; every add, modify, delete, restore and load in this page
            // ends up here.
            ManArbol.RebuildAll(true);
        }

        private void tlvArbol_DoubleClick(object sender, EventArgs e)
        {
            // Double click runs the same Modificar action as F2 and the context menu, queued
            // through EjecutarAsincronico.
            EjecutarAsincronico(() =>
            {
                Acciones.Ejecutar(AccionMenusPlus.Modificar);
            });
        }

        /// <summary>
        /// Se ejecuta despues de modificar el item del arbol en un control
        /// </summary>        
        /// <param name="itemArbol">Item ref modificado</param>
        /// <param name="propiedad">Propiedad modificada</param>
        public void OnActualizarItemArbol(CIAItemArbol itemArbol, string propiedad, bool esCambioValor)
        {
            // EsCambioValor is raised only for this rebuild and is reset right after, so only the
            // selection events fired during the rebuild see it.
            ManArbol.EsCambioValor = esCambioValor;

            ManArbol.RebuildAll(true);

            ManArbol.EsCambioValor = false;

            // The snapshot from before the edit is pushed first, and only then is a fresh one
            // taken; in the reverse order the undo entry would hold the already edited state.
            AgregarDeshacerAccion(AccionSeleccionada);
            CrearAccionSeleccionada(ItemArbol);
        }

        private void tlvArbol_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Se obtiene todos los datos guardados en el editor para asignarlos al alimento
        /// </summary>
        private static void GuardarAlimento(CIAAlimento alm, TEditorFuenteCQ dlg)
        {
            // The editor's food is serialized into a cleared attribute parser and loaded into alm,
            // so the caller's object changes only when this runs after OK; SincronizarItem then
            // refreshes the item from its new data.
            CAttribParser Attr = new CAttribParser();
            Attr.Clear();
            ((CIAItemArbol)dlg.Alimento).Guardar(Attr);
            ((CIAItemArbol)alm).Cargar(Attr);
            alm.SincronizarItem();
        }

        /// <summary>
        /// Funcion de cierre de la ventana de modificación del alimento.
        /// </summary>        
        public void ModificarAlimento_Closed(object sender, EventArgs e)
        {
            // Rebuilds the tree once the modify window closes.
            ActualizarArbol();
        }

        /// <summary>
        /// Se iniciare las acciones
        /// </summary>
        private void InicarAcciones()
        {
            // File actions are grouped in this local function and registered at the end, after the
            // editing actions.
            void Archivos()
            {
                Acciones[AccionMenusPlus.ImportarExcel] = new AccionGui()
                {
                    Nombre = "Importar desde Excel",
                    Titulo = "Importar",
                    Descripcion = "Importar alimentos personalizados desde un archivo Excel",
                    OnEjecutar = (a, o, e) => ImportarAlimentosExcel(),
                    Boton1 = btnImportarExcel
                };

                Acciones[AccionMenusPlus.ExportarExcel] = new AccionGui()
                {
                    Nombre = "Exportar archivo Excel",
                    Titulo = "Exportar",
                    Descripcion = "Exporta los alimentos personalizados a un archivo Excel",
                    OnEjecutar = (a, o, e) => Exportar(),
                    Boton1 = btnExportarExcel
                };

                Acciones[AccionMenusPlus.RestaurarCopiaSeguridad] = new AccionGui()
                {
                    Nombre = "Restaurar una copia de seguridad",
                    Titulo = "Restaurar",
                    Descripcion = AyudaContextual.RestaurarAlimentos,
                    OnEjecutar = (a, o, e) => Restaurar(),
                    Boton1 = btnRestaurar
                };

                Acciones[AccionMenusPlus.CopiaSeguridad] = new AccionGui()
                {
                    Nombre = "Copia de seguridad",
                    Titulo = "Copia de seguridad",
                    Descripcion = AyudaContextual.BackupAlimentos,
                    OnEjecutar = (a, o, e) => Mp.CopiaSeguridad(TTipoArchivo.AlmEstandar.ToString()),
                    Boton1 = btnRespaldar
                };

                Acciones[AccionMenusPlus.GuardarComo] = new AccionGui()
                {
                    Nombre = "Guardar alimentos personalizados",
                    Titulo = "Guardar como",
                    Descripcion = "Guardar los alimentos personalizados en un archivo",
                    OnEjecutar = (a, o, e) =>
                    {
                        // The More popup is closed before the export dialog opens.
                        btnMenuSistema.ClosePopup();
                        FormMenusPlus.ExportarServidorArchivo(Configuracion.ServidorFuentesCQ, "Exportar alimentos personalizados");
                    },
                    Boton1 = btnExportarArchivo
                };

                Acciones[AccionMenusPlus.CargarArchivo] = new AccionGui()
                {
                    Nombre = "Cargar alimentos personalizados",
                    Titulo = "Cargar archivo",
                    Descripcion = "Cargar los alimentos personalizados de un archivo",
                    OnEjecutar = (a, o, e) =>
                    {
                        // The rebuild is queued even when the load was declined or failed, because
                        // ImportarAlimentosArchivo handles both cases itself and returns normally.
                        ImportarAlimentosArchivo();
                        EjecutarAsincronico(ActualizarArbol);
                    },
                    Boton1 = btnImportarArchivo
                };
            }

            // The base registration runs before this page adds its own entries.
            base.IniciarAcciones();

            Acciones[AccionMenusPlus.AgregarAlimento] = new AccionGui()
            {
                Nombre = "Agregar alimento personalizado",
                Titulo = "Alimento personalizado",
                Descripcion = "Agregar un nuevo alimento personalizado a MenusPlus",
                OnEjecutar = delegate (AccionGui a, object o, EventArgs e) { AgregarAlimento(a); },
                Boton1 = tsbAgregar
            };

            // Modify is reachable through the toolbar button, the Modificar menu item and F2, set
            // both as the WinForms Shortcut and as the DotNetBar eShortcut.
            Acciones[AccionMenusPlus.Modificar] = new AccionGui()
            {
                Nombre = "Modificar alimento",
                Titulo = "Modificar",
                Descripcion = "Modificar el alimento seleccionado",
                OnEjecutar = delegate (AccionGui a, object o, EventArgs e) { ModificarAlimento(); },
                Boton1 = tsbModificar,
                Menu = miModificarElementoActual,
                Shortcut = Shortcut.F2,
                Shortcuts = new eShortcut[] { eShortcut.F2 },

            };

            Acciones[AccionMenusPlus.BorrarAlimento] = new AccionGui()
            {
                Nombre = "Borrar alimento",
                Titulo = "Borrar",
                Descripcion = "Borrar el alimento seleccionado",
                OnEjecutar = (a, o, e) => BorrarAlimento(a),
                Boton1 = tsbBorrar
            };

            Acciones[AccionMenusPlus.Buscar] = new AccionGui()
            {
                Nombre = "Buscar Alimentos",
                Titulo = "Buscar",
                Descripcion = "Buscar alimentos personalizados",
                OnEjecutar = (a, o, e) => BuscarAlimento(),
                Boton1 = tsbBuscar
            };
            
            Acciones[AccionMenusPlus.OrdenarAlimentos] = new AccionGui()
            {
                Nombre = "Ordenar",
                Titulo = "Ordenar",
                Descripcion = "Ordenar los alimentos personalizados",
                OnEjecutar = (a, o, e) => OrdenarAlimentos(a),
                Boton1 = tsbOrdenar
            };

            // Registers the file actions, so their buttons are wired before the tooltips are
            // loaded.
            Archivos();

            Acciones.Tooltip = superTooltip1;
            Acciones.RecargarTooltips();
            // After any action runs, the Archivo popup is closed.
            Acciones.OnEjecutarAccion = DoEjecutarAccion;
        }

        private void DoEjecutarAccion()
        {
            btnArchivo.ClosePopup();
        }

        private void Restaurar()
        {
            // Rebuilds the tree after the restore so the restored foods are shown.
            Mp.RestaurarCopiaSeguridad(TTipoArchivo.AlmEstandar);
            ActualizarArbol();
        }

        /// <summary>
        /// Carga todas las imagenes de los menús principales
        /// </summary>
        private void ImagenesMenuPrincipal()
        {
        }

        /// <summary>
        /// Implementa el menu contextual del control arbol
        /// </summary>
        private void CargarMenuContextual()
        {
            // Each entry takes its image by key from cmsArbol.ImageList, which the constructor
            // sets only after this menu is built.
            void AgregarItem(string nombre, string icono, EventHandler onClic)
            {
                var mi = new ToolStripMenuItem(nombre) { ImageKey = icono };
                mi.Click += onClic;
                cmsArbol.Items.Add(mi);
            }

            // All three entries go through Acciones.Ejecutar, so they behave exactly like the
            // toolbar buttons.
            AgregarItem("Agregar", Iconos.Mas, (sender, e) => { Acciones.Ejecutar(AccionMenusPlus.AgregarAlimento); });

            AgregarItem("Modificar", Iconos.Modificar, (sender, e) =>
            {
                Acciones.Ejecutar(AccionMenusPlus.Modificar);
            });

            AgregarItem("Borrar", Iconos.Borrar, (sender, e) => { Acciones.Ejecutar(AccionMenusPlus.BorrarAlimento); });
        }

        /// <summary>
        /// Implementa el estilo de las imagenes de la barra de herramientas
        /// </summary>
        private void AjustarEstiloBarraHerramientas(ToolStripItemDisplayStyle estilo)
        {
            // Icons are looked up by key in the main form's small image list; a key missing from
            // that list leaves the button without an image.
            var ic = FormMenusPlus.Principal.ilSmall.Images;

            tsbAgregar.Image = ic[Iconos.Mas];
            tsbModificar.Image = ic[Iconos.Modificar];
            tsbBorrar.Image = ic[Iconos.Borrar];
            tsbOrdenar.Image = ic[Iconos.Ordenar];
            tsbDeshacer.Image = ic[Iconos.Deshacer];
            tsbRehacer.Image = ic[Iconos.Rehacer];            
        }

        /// <summary>
        /// Función que se encarga de llamar el dialogo para agregar un alimento.
        /// </summary>
        private void AgregarAlimento(object sender)
        {
            try
            {
                // EjecutarShortCut always returns true on this page, so this guard never stops the
                // add.
                if (!EjecutarShortCut(sender)) return;

                // A cancelled editor returns false here, so no undo entry is pushed and the tree
                // is left as it was.
                if (!CrearAlimento(out var alimento)) return;

                // The undo entry is created only after CrearAlimento has associated the food with
                // the collection.
                NuevaAccionAgregar(alimento);

                ManArbol.RebuildAll(true);

                PropiedadesItemArbol();

                SeleccionarItemEstado(alimento, "Alimento agregado");

                ActualizarArbol();
            }
            catch (Exception)
            {
                // Any exception from the editor, the undo entry or the rebuild ends in this single
                // message.
                FormUtil.MensajeError("Se presento un error al agregar el alimento.", "Agregar Alimento");
            }
        }

        /// <summary>
        /// Muestra la ventana de datos del alimento para crear uno nuevo
        /// </summary>
        /// <returns></returns>
        internal static bool CrearAlimento(out CIAAlimento alimento, string nombre = "", string descripcion = "", CIAAlimentoTabla almTabla = null, CIAAlimento iniciado = null)
        {
            // Three cases: a blank food built from nombre and descripcion, the same food linked to
            // a table entry through almTabla, or a food built by the caller and passed in as
            // iniciado. For example, CrearAlimento(out a, "Arroz") builds a food named Arroz with
            // a new Guid, opens the editor and, on OK, adds it to the collection. On Cancel it
            // returns false, and a holds an object that was never added.
            if (iniciado == null)
            {
                alimento = new CIAAlimento()
                {
                    Nombre = nombre,
                    Descripcion = descripcion
                };

                alimento.SetID(Guid.NewGuid());

                if (almTabla != null)
                {
                    // Links the new food to its source table by IdFuenteBD and IdCodigoBD and
                    // syncs it before the editor shows it.
                    alimento.SetFuenteAlimentos(almTabla.IdFuenteBD, almTabla.IdCodigoBD, true, true, true);
                    alimento.SincronizarItem();
                }
            }
            else
            {
                alimento = iniciado;
            }

            // Only an OK in the editor lets the food reach the collection.
            if (!ModificarAlimento(alimento, true)) return false;

            alimento.SincronizarItem();
            _alimentos.Asociar(alimento);
            return true;
        }

        /// <summary>
        /// Elimina el alimento seleccionado de la lista de alimentos y el arbol        
        /// </summary>        
        private void BorrarAlimento(object sender)
        {
            // Each selected item is deleted on its own, so a multiple selection leaves one undo
            // entry per food; an empty selection returns before the confirmation question is
            // asked.
            try
            {
                if (!EjecutarShortCut(sender)) return;

                var itemsArbol = ArbolUtil.CostruirListaItemArbol(GetManArbol().SelectedItems());

                if (itemsArbol.Count == 0) return;

                if (FormUtil.MensajePreguntaSiNo("¿Desea borrar los elementos seleccionados?") != DialogResult.Yes)
                    return;


                itemsArbol.ForEach(i =>
                {
                    // The cast assumes that every selected node is a CIAAlimento.
                    BorrarAlimento((CIAAlimento) i);
                });
            }
            catch
            {
                FormUtil.MensajeError("Error al realizar la operación", "Alimentos Estandar - Borrar");
            }
        }

        private void BorrarAlimento(CIAAlimento alimento)
        {
            // The undo entry is recorded while the item is still in the tree, so it can serialize
            // the item together with its position.
            NuevaAccionBorrar(alimento);
            
            using (CronometrarAccion("Borrar alimento"))
            {
                // The row index is read before removal so that the row taking its place can be
                // selected afterwards.
                var indice = ManArbol.IndexOf(alimento);
                BorrarAlimento(alimento, indice);
            }
        }
        /// <summary>
        /// Elimina el alimento
        /// </summary>
        /// <param name="alimento">Objeto tipo CIAAlimento</param>
        /// <param name="indice">índice del alimento</param>
        private void BorrarAlimento(CIAAlimento alimento, int indice)
        {
            // After Borrar and the rebuild, the old index points to the row that followed the
            // deleted one, and that row is selected with a status text.
            _alimentos.Borrar(alimento);
            ActualizarArbol();
            SeleccionarItem(indice, "Elemento Borrado");
        }

        /// <summary>
        /// Busca alimentos en el árbol de alimentos personalizados
        /// </summary>
        private void BuscarAlimento()
        {
            // The search window gets the tree and a callback to SeleccionarItem, and it is
            // disposed as soon as MostrarDialogo returns.
            DlgBuscar ventana = new DlgBuscar();

            ventana.MArbol = this.ManArbol.Arbol;

            ventana.SelectItem = new OpSeleccionar(this.SeleccionarItem);


            FormUtil.MostrarDialogo(ventana, false);

            ventana.Dispose();
        }

        /// <summary>
        /// Importa los alimentos personalizados desde el archivo Excel
        /// </summary>
        private void ImportarAlimentosExcel()
        {
            // The tree rebuild is queued after the import call returns.
            Mp.ImportarAlimentosExcel(false);
            EjecutarAsincronico(ActualizarArbol);
        }

        /// <summary>
        /// Permite seleccionar un archivo para cargar los alimentos personalizados.
        /// El archivo cargado reemplazará el archivo de alimentos personalizados
        /// </summary>
        public void ImportarAlimentosArchivo()
        {
            // The whole custom food file is replaced only after a Yes to the warning; any error
            // shows every nested exception message from ArbolUtil.AllMessages.
            try
            {
                if (FormUtil.MensajePreguntaSiNo("La operación reemplazará el archivo de Alimentos Personalizados. ¿Desea continuar?", "Atención") != DialogResult.Yes) return;

                string rutaArchivo;

                rutaArchivo = FormUtil.SeleccionarArchivo("Abrir Archivo de Alimentos", "Archivo de Alimentos (*.est)|*.est|Todos los Archivos (*.*)|*.*");

                // An empty path means the file dialog was cancelled, and nothing is loaded.
                if (rutaArchivo == "") return;

                Configuracion.ServidorFuentesCQ.Cargar(rutaArchivo);

            }
            catch (Exception e)
            {
                FormUtil.MensajeError(ArbolUtil.AllMessages(e), "Cargar alimentos personalizados");
            }
        }

        /// <summary>
        /// Reemplaza la descripción del alimento seleccionado con el 
        /// valor proporcionado por el editor
        /// </summary>
        private void ModificarAlimento()
        {
            // A selection that is not a CIAAlimento, or no selection, returns without an undo
            // entry.
            try
            {
                if (!(ManArbol.Seleccionado() is CIAAlimento alimento)) return;
                // The undo entry is pushed before the editor opens so it records the state from
                // before the edit.
                NuevaAccionModificar(alimento);

                if (!ModificarAlimento(alimento, false))
                {
                    // On Cancel the entry just pushed is popped, so cancelling leaves the undo
                    // history unchanged.
                    DeshacerAcciones.Pop();
                    return;
                }

                ManArbol.RebuildAll(true);
                PropiedadesItemArbol();
                SeleccionarItemEstado(alimento, "Elemento modificado");

                ActualizarArbol();
            }
            catch (Exception)
            {
                FormUtil.MensajeError("Error al modificar el alimento", "Alimentos Adicionales");
            }
        }

        /// <summary>
        /// Se encarga de cargar los datos del alimento en el editor y lo muestra
        /// </summary>
        internal static bool ModificarAlimento(CIAAlimento alimento, bool esNuevo)
        {
            // The header text depends on whether the food is new or existing, and the window title
            // repeats it in bold markup. The dialog is disposed on both the OK and the Cancel
            // path, and the food is written back only on OK.
            using (TEditorFuenteCQ dlg = new TEditorFuenteCQ
            {
                TipoEditor = TTipoEditor.teAlimento
            })
            {
                if (esNuevo)
                {
                    dlg.labelEncabezado.Symbol = "\uf067";
                    dlg.labelEncabezado.Text = "Crear alimento personalizado";
                }
                else
                {
                    dlg.labelEncabezado.Symbol = "\uf040";
                    dlg.labelEncabezado.Text = "Modificar alimento personalizado";
                }

                var titulo = dlg.labelEncabezado.Text;
                dlg.TitleText = "<b>" + titulo + "</b>";

                dlg.CargarAlimento(alimento);

                if (FormUtil.MostrarDialogo(dlg, false) != DialogResult.OK) return false;
                GuardarAlimento(alimento, dlg);
                return true;
            }
        }

        /// <summary>
        /// Ordena los alimentos por nombre en orden ascendente
        /// </summary>
        private void OrdenarAlimentos(object sender)
        {
            // EjecutarShortCut always returns true here, so the sort always runs.
            if (!EjecutarShortCut(sender)) return;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                ManArbol.AsignarRaiz((CIAItemArbol)null); //evitar update en dotnet

                // Sorts by Nombre with ItemArbolCompare; for example, the order Zanahoria, Arroz,
                // Leche becomes Arroz, Leche, Zanahoria.
                _alimentos.Nodos.Sort(ItemArbolCompare);

                ManArbol.AsignarRaiz(_alimentos); //force update

                ManArbol.Arbol.UpdateRows ();

                ManArbol.Expandir(_alimentos);

                SeleccionarItem();

                // Undo entries store item positions, which the sort has changed, so the whole
                // history is discarded.
                DeshacerAcciones.Clear();
            }
            catch
            {
            }
            finally
            {
                // The wait cursor is restored even when sorting throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selecciona el primer elemento de la lista
        /// </summary>
        private void SeleccionarItem()
        {
            // Row index 1 is selected only when the manager reports more than one item; with zero
            // or one item nothing is selected.
            var index = 1;
            if (index < ManArbol.GetItemCount())
                ManArbol.SetSelectedIndex(index);            
        }

        public override void NuevaAccionBorrar(CIAItemArbol itemArbol)
        {
            // Undo pastes the item's saved string back at its old index under its parent. Redo
            // finds the item again and removes it through BorrarAlimento(alimento, indice), which
            // does not push a new undo entry. When the parent or the item can no longer be found,
            // both callbacks return without changing anything.
            var ab = AccionUtil.CrearAccionBorrar(itemArbol);

            ab.OnDeshacer = delegate (Accion accion1)
            {
                var accionBorrar = accion1 as AccionBorrar;
                if (accionBorrar == null) return;

                if (AccionUtil.NoExisteItemPadre(accionBorrar, ManArbol.IndexOf(accionBorrar?.Padre), _alimentos, out var itemRaiz))
                    return;

                // Only the first pasted item is kept, and it becomes the selection once the
                // rebuild has finished.
                var itemPegado = itemRaiz.PegarDesdeCadena(accionBorrar?.CadenaElemento, accionBorrar.Indice).FirstOrDefault();

                itemRaiz.SincronizarItem();

                EsModificado = true;
                ManArbol.RebuildAll(true);
                ManArbol.Expandir(itemRaiz);

                SeleccionarItemDeshacer(itemPegado, accion1);
            };

            ab.OnRehacer = delegate (Accion accion2)
            {
                var accionBorrar = accion2 as AccionBorrar;
                if (accionBorrar == null) return;

                if (AccionUtil.NoExisteItemPadre(accionBorrar, ManArbol.IndexOf(accionBorrar?.Padre), _alimentos, out var itemRaiz))
                    return;

                if (AccionUtil.NoExisteAccionItem(accionBorrar, ManArbol.IndexOf(accionBorrar?.Item), _alimentos, out var itemRef))
                    return;

                SeleccionarItem(itemRef, "");

                // The row index is read before deletion so that the following row can be selected
                // afterwards.
                var i = GetManArbol().IndexOf(itemRef);

                BorrarAlimento((CIAAlimento) itemRef, itemRef.Indice);

                EsModificado = true;
                ManArbol.RebuildAll(true);
                ManArbol.Expandir(itemRaiz);
                
                SeleccionarItem(i, "Rehacer: " + accion2.Nombre);
            };

            AgregarDeshacerAccion(ab);
        }

        public override void NuevaAccionAgregar(CIAItemArbol item, CIACustomContenedor contenedor = null)
        {
            // The mirror of NuevaAccionBorrar: undo deletes the added item, and redo pastes its
            // saved string back at its recorded index.
            var aa = AccionUtil.CrearAccionAgregar(item, contenedor);

            aa.OnDeshacer = delegate (Accion accion1)
            {
                var accionAgregar = accion1 as AccionAgregar;

                if (AccionUtil.NoExisteItemPadre(accionAgregar, ManArbol.IndexOf(accionAgregar?.Padre), _alimentos, out var itemRaiz))
                    return;

                if (AccionUtil.NoExisteAccionItem(accionAgregar, ManArbol.IndexOf(accionAgregar?.Item), _alimentos, out var itemRef))
                    return;
                
                SeleccionarItem(itemRef, "");

                var i = GetManArbol().IndexOf(itemRef);
                
                // Deletes through the overload that does not record a new undo entry.
                BorrarAlimento((CIAAlimento)itemRef, itemRef.Indice);                
                
                SeleccionarItem(i, "Deshacer: " + accion1.Nombre);
            };

            aa.OnRehacer = delegate (Accion accion2)
            {
                var accionAgregar = accion2 as AccionAgregar;

                if (AccionUtil.NoExisteItemPadre(accionAgregar, ManArbol.IndexOf(accionAgregar?.Padre), _alimentos, out var itemRaiz))
                    return;
                
                // The pasted item is discarded here; the selection afterwards uses the item
                // captured when the action was created.
                itemRaiz.PegarDesdeCadena(accionAgregar?.CadenaElemento, accionAgregar.Indice).FirstOrDefault();

                itemRaiz.SincronizarItem();
                
                EsModificado = true;
                ManArbol.RebuildAll(true);
                ManArbol.Expandir(itemRaiz);
                
                SeleccionarItemRehacer(item, accion2);
            };

            AgregarDeshacerAccion(aa);
        }

        private void NuevaAccionModificar(CIAItemArbol item)
        {
            // Both directions use the shared overrides below, which swap the item's content
            // between before and after strings.
            var am = AccionUtil.CrearAccionModificar(item);

            am.OnDeshacer = DeshacerAccionModificar;
            am.OnRehacer = RehacerAccionModificar;

            AgregarDeshacerAccion(am);
        }

        protected override void RehacerAccionModificar(Accion accion)
        {
            var am = accion as AccionModificar;
            
            if (AccionUtil.NoExisteItemPadre(am, ManArbol.IndexOf(am?.Padre), _alimentos, out var itemRaiz))
                return;

            if (AccionUtil.NoExisteAccionItem(am, ManArbol.IndexOf(am?.Item), _alimentos, out var itemRef))
                return;
            
            // Loads the after-edit state that DeshacerAccionModificar saved into
            // CadenaModificacion.
            itemRef.CargarDesdeCadena(am.CadenaModificacion);

            EsModificado = true;
            ManArbol.RebuildAll(true);
            
            SeleccionarItemRehacer(itemRef, accion);
        }
        protected override void DeshacerAccionModificar(Accion accion)
        {
            var am = accion as AccionModificar;
            
            if (AccionUtil.NoExisteItemPadre(am, ManArbol.IndexOf(am?.Padre), _alimentos, out var itemRaiz))
                return;

            if (AccionUtil.NoExisteAccionItem(am, ManArbol.IndexOf(am?.Item), _alimentos, out var itemRef))
                return;
            
            // The current state is captured before the old one is restored; in the reverse order
            // redo would only reapply the state from before the edit.
            am.CadenaModificacion = new LItemArbol { itemRef }.CopiarEnCadena();

            // Restores the state from before the edit.
            itemRef.CargarDesdeCadena(am.CadenaElemento);

            EsModificado = true;
            ManArbol.RebuildAll(true);
            
            SeleccionarItemDeshacer(itemRef, accion);
        }

        /// <summary>
        /// Retorna el manejador del árbol
        /// </summary>
        /// <returns></returns>
        public override ManArbol GetManArbol()
        {
            // Exposes the same manager instance that every handler on this page uses.
            return ManArbol;
        }

        /// <summary>
        /// Permite comparar dos objetos de tipo <see cref="CIAItemArbol"/> para ordenar la lista
        /// </summary>
        /// <param name="i1">Item CIAItemArbol 1</param>
        /// <param name="i2">Item CIAItemArbol 2</param>
        /// <returns></returns>
        private int ItemArbolCompare(object i1, object i2)
        {
            // Compares the two names with string.CompareTo, so "Arroz" against "Leche" gives a
            // negative value and Arroz sorts first.
            var itemX = (CIAItemArbol)i1;
            var itemY = (CIAItemArbol)i2;
            return (itemX).Nombre.CompareTo(itemY.Nombre);
        }

        /// <summary>
        /// Selecciona el último elemento
        /// </summary>
        public void OnAgregarAlimentoTabla()
        {
            // Selects the position equal to the node count, records an add undo entry for whatever
            // item is then selected, and gives the tree focus.
            ArbolUtil.SeleccionarElementoArbol(ManArbol, _alimentos.Nodos.Count, false);
            NuevaAccionAgregar(ItemArbol);
            ManArbol.Focus();
        }

        private void SetTitle()
        {
            // Counts the root's nodes; while the root is not a CIAAlimentos, for example after
            // OrdenarAlimentos detaches it, the count is null and the text reads "Alimentos
            // personalizados ()".
            labelEncabezado.Text = string.Format("Alimentos personalizados ({0})", (ManArbol.Arbol.RootItem as CIAAlimentos)?.Nodos.Count());
            barTitulo.Refresh();
        }

        /// <summary>
        /// Procesa el cierre de la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PageAlimentos_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelarCerrar is reset before ProcesarSalir decides it again from _resultado.
            IniciarCerrado();
            ProcesarSalir(e, _resultado);
        }

        public override void ProcesarSalir(FormClosingEventArgs e, DialogResult res)
        {
            // From this page _resultado is only Yes or No; Cancel keeps the form open and marks
            // the close as cancelled.
            switch (res)
            {
                case DialogResult.Cancel:
                    CancelarCerrar = e.Cancel = true;
                    break;
                case DialogResult.Yes:
                    // A backup of the standard foods is made before they are saved.
                    MPUtil.CrearBackupAlmEstandar("");
                    MPUtil.GuardarAlimentosEstandar();
                    // When the MDI parent itself is closing, the method returns before setting
                    // RecargarProyecto and CancelarCerrar.
                    if (e.CloseReason == CloseReason.MdiFormClosing) return;

                    Mp.RecargarProyecto = true;
                    CancelarCerrar = false;
                    break;
                case DialogResult.No:
                    if (e.CloseReason == CloseReason.MdiFormClosing) return;
                    // The No path discards edits made on this page by handing the reload to Mp
                    // through Invoke, unless the MDI parent is closing.
                    Mp.Invoke(new MethodInvoker(Mp.CargarAlimentosPersonalizados));

                    Mp.RecargarProyecto = true;
                    CancelarCerrar = false;
                    break;
            }
        }

        private void PageAlimentos_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Image lists borrowed from the main form are detached before this form goes away.
            msEditorMenu.ImageList = null;
            cmsArbol.ImageList = null;

            labelEncabezado.Image = null;            
            // Closed by its own Guardar or Cerrar, the page is no longer the open module.
            if (Mp.ModuloActual == this) Mp.ModuloActual = null;
        }

        private void PageAlimentos_Load(object sender, EventArgs e)
        {
            
        }

        private void PageAlimentos_Shown(object sender, EventArgs e)
        {
            // The tree is rebuilt each time the page is shown, and focus moves to it so the
            // keyboard works at once.
            ActualizarArbol();
            ManArbol.Arbol.Focus();
        }

        //Implementación de tecla Inicio
        private bool ProcesarComandosArbol(Keys keyData)
        {
            // Returning true marks the key as handled; Home selects position 0, Delete queues the
            // delete action, and every other key returns false.
            if (keyData == Keys.Home)
            {
                ArbolUtil.SeleccionarElementoArbol(ManArbol, 0, false);
                return true;
            }
            if (keyData == Keys.Delete)
            {
                EjecutarAsincronico(() => { Acciones.Ejecutar(AccionMenusPlus.BorrarAlimento); });
                return true;
            }

            return false;
        }

        //Implementación de teclas de acceso rápido
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {            
            // The result of EjecutarShortCut is ignored, and the key always continues to the base
            // handler.
            EjecutarShortCut();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //Habilitar menu contextual del árbol si hay un elemento seleccionado        
        private void cmsArbol_Opening(object sender, CancelEventArgs e)
        {
            // Every entry, Agregar included, is disabled when no item is selected.
            var seleccion = ManArbol.Seleccionado() != null;

            for (var i = 0; i < ManArbol.Arbol.ContextMenuStrip.Items.Count; i++)
                ManArbol.Arbol.ContextMenuStrip.Items[i].Enabled = seleccion;            
        }

        private void SeleccionarPestañaPropiedades_Click(object sender, EventArgs e)
        {

        }

        private void SeleccionarArbol_Click(object sender, EventArgs e)
        {
            // Bound to F3 in the Modificar menu, and gives the tree keyboard focus.
            ManArbol.Focus();
        }

        public override bool EjecutarShortCut(object sender = null)
        {
            // Always true, so the shortcut guards in AgregarAlimento, BorrarAlimento and
            // OrdenarAlimentos never block.
            return true;
        }

        public void CargarDatos()
        {            
        }

        private void ArbolAlimentos_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The base undo logic enables and disables these menu items and buttons as its history
        /// changes.
        /// </summary>
        protected override ToolStripMenuItem GetMenuDeshacer() { return miDeshacer; }
        protected override Component GetBotonDeshacer() { return tsbDeshacer; }

        protected override ToolStripMenuItem GetMenuRehacer() { return miRehacer; }
        protected override Component GetBotonRehacer() { return tsbRehacer; }

        /// <summary>
        /// Reloads only the tree's columns, not its items.
        /// </summary>
        public override void Recargar() { ManArbol.RecargarColumnas(); }

        #region Variables Opcionales

        /// <summary>
        /// Para los formularios al cerrar
        /// </summary>
        bool? CancelarCerrar = null;

        /// <summary>
        /// Inicia el proceso de cierre
        /// </summary>
        public override void IniciarCerrado()
        {
            // Null means no decision yet; ProcesarSalir sets it to true on Cancel and to false
            // after Yes or No.
            CancelarCerrar = null;
            base.IniciarCerrado();
        }

        #endregion Variables Opcionales

        #region Exportar

        private void tsbExportar_Click(object sender, EventArgs e)
        {            
        }

        private void Exportar()
        {
            try
            {
                // The export action builds a ReporteAlimentosPersonalizados from the project
                // options and generates it; any failure shows one error message.
                var reporte = new ReporteAlimentosPersonalizados(_opcionesProyecto);
                reporte.GenerarReporte();
            }
            catch
            {
                FormUtil.MensajeError("Error al generar el reporte", "Reporte Lista de Alimentos");
            }
        }

        #endregion Exportar

        private void btnMenuSistema_ExpandChange(object sender, EventArgs e)
        {
            // The More dropdown opens toward the left.
            DotNetBarUtil.MostrarDesplegableIzquierda(sender);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which reads _resultado, so the value must be set before
            // Close is called.
            _resultado = DialogResult.Yes;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Shared by cancelButton and btnCerrar; either one discards the edits through the No
            // branch.
            _resultado = DialogResult.No;
            Close();
        }

        private void btnMaximizar_Click(object sender, EventArgs e)
        {
            // The checked state is toggled first and then drives the borderless maximize.
            btnMaximizar.Checked = !btnMaximizar.Checked;
            FormUtil.MaximizarSinBorde(this, btnMaximizar.Checked);
        }

        private void btnPropiedades_Click(object sender, EventArgs e)
        {
            // The designer starts the button checked, so the first click hides the inspector and
            // the next one shows it again.
            VerInspector(!btnPropiedades.Checked);
        }

        private void VerInspector(bool estado)
        {
            btnPropiedades.Checked = estado;
            // The inspector panel is collapsed whenever the button is unchecked, so the button and
            // the panel stay in step.
            splitAlimentos.Panel2Collapsed = !btnPropiedades.Checked;
        }

        private void btnCerrarPropiedades_Click(object sender, EventArgs e)
        {
            // Always hides the inspector and unchecks the button.
            VerInspector(false);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, then lets the base form dispose its
            // controls.
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>    
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cmsArbol = new ContextMenuStrip(components);
            toolTip1 = new ToolTip(components);
            switchPersonalizado = new DevComponents.DotNetBar.CheckBoxItem();
            switch2018 = new DevComponents.DotNetBar.CheckBoxItem();
            switch2015 = new DevComponents.DotNetBar.CheckBoxItem();
            switch2005 = new DevComponents.DotNetBar.CheckBoxItem();
            switch1978 = new DevComponents.DotNetBar.CheckBoxItem();
            switchUsda = new DevComponents.DotNetBar.CheckBoxItem();
            btnEditorPlantillas = new ButtonItem();
            btnCarpetaPlantillas = new ButtonItem();
            cboxRecProyecto = new CheckBoxItem();
            cboxRecMenu = new CheckBoxItem();
            superTooltip1 = new SuperTooltip();
            cancelButton = new ButtonX();
            splitAlimentos = new System.Windows.Forms.SplitContainer();
            arbol = new EvleLia.VirtualTreeCw();
            column1 = new Infralution.Controls.VirtualTree.Column();
            EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            controlPropiedades = new Controles.ucPropiedades();
            metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            labelItem7 = new LabelItem();
            btnCerrarPropiedades = new ButtonItem();
            labelItem1 = new LabelItem();
            barPrincipal = new DevComponents.DotNetBar.Metro.MetroToolbar();
            btnAgregar = new ButtonItem();
            tsbAgregar = new ButtonItem();
            tsbDeshacer = new ButtonItem();
            tsbRehacer = new ButtonItem();
            tsbModificar = new ButtonItem();
            tsbBorrar = new ButtonItem();
            tsbOrdenar = new ButtonItem();
            tsbBuscar = new ButtonItem();
            btnImportarExcel = new ButtonItem();
            btnExportarExcel = new ButtonItem();
            btnPropiedades = new ButtonItem();
            btnMenuSistema = new ButtonItem();
            labelItem3 = new LabelItem();
            btnExportarArchivo = new ButtonItem();
            btnImportarArchivo = new ButtonItem();
            btnRespaldar = new ButtonItem();
            btnRestaurar = new ButtonItem();
            btnArchivo = new ButtonItem();
            msEditorMenu = new EvleLia.MyMenuStrip();
            editarToolStripMenuItem = new ToolStripMenuItem();
            miDeshacer = new ToolStripMenuItem();
            miRehacer = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            miCopiarElemento = new ToolStripMenuItem();
            miPegarAlimento = new ToolStripMenuItem();
            miCortarElemento = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            pruebaToolStripMenuItem = new ToolStripMenuItem();
            modificarToolStripMenuItem = new ToolStripMenuItem();
            miModificarElementoActual = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            miMoverArriba = new ToolStripMenuItem();
            miMoverAbajo = new ToolStripMenuItem();
            miOrdenar = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            miExpandirElemento = new ToolStripMenuItem();
            miContraerElemento = new ToolStripMenuItem();
            miExpandirTodo = new ToolStripMenuItem();
            miContraerTodo = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            miVentanaPropiedades = new ToolStripMenuItem();
            miArbolMenu = new ToolStripMenuItem();
            barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
            labelEncabezado = new LabelItem();
            btnMaximizar = new ButtonItem();
            btnCerrar = new ButtonItem();
            panelEx2 = new PanelEx();
            saveButton = new ButtonX();
            ((ISupportInitialize)splitAlimentos).BeginInit();
            splitAlimentos.Panel1.SuspendLayout();
            splitAlimentos.Panel2.SuspendLayout();
            splitAlimentos.SuspendLayout();
            ((ISupportInitialize)arbol).BeginInit();
            msEditorMenu.SuspendLayout();
            panelEx2.SuspendLayout();
            SuspendLayout();
            // 
            // cmsArbol
            // 
            cmsArbol.Name = "cmsArbol";
            cmsArbol.Size = new System.Drawing.Size(61, 4);
            cmsArbol.Opening += cmsArbol_Opening;
            // 
            // switchPersonalizado
            // 
            switchPersonalizado.AutoCollapseOnClick = false;
            switchPersonalizado.Name = "switchPersonalizado";
            switchPersonalizado.Text = "Personalizados";
            // 
            // switch2018
            // 
            switch2018.AutoCollapseOnClick = false;            
            switch2018.BeginGroup = true;            
            switch2018.Name = "switch2018";
            switch2018.Text = "TCAC 2018\r\n - Tabla de Composición de Alimentos Colombianos (2018)";
            // 
            // switch2015
            // 
            switch2015.AutoCollapseOnClick = false;            
            switch2015.Name = "switch2015";
            switch2015.Text = "TCAC 2015\r\n - Tabla de Composición de Alimentos Colombianos (V 2015)";
            // 
            // switch2005
            // 
            switch2005.AutoCollapseOnClick = false;
            switch2005.Name = "switch2005";
            switch2005.Text = "TCAC 2005\r\n - Tabla de composición de alimentos colombianos, 2005";
            // 
            // switch1978
            // 
            switch1978.AutoCollapseOnClick = false;
            switch1978.Name = "switch1978";
            switch1978.Text = "ICBF 1978\r\n - Tabla de Composición de Alimentos Colombianos (1978)";
            // 
            // switchUsda
            // 
            switchUsda.AutoCollapseOnClick = false;
            switchUsda.BeginGroup = true;
            switchUsda.Name = "switchUsda";
            switchUsda.Text = "USDA SR 28\r\n - USDA National Nutrient Database for Standard Reference,\r\n    Release 28 (2015)";
            // 
            // btnEditorPlantillas
            // 
            btnEditorPlantillas.BeginGroup = true;
            btnEditorPlantillas.ButtonStyle = eButtonStyle.ImageAndText;
            btnEditorPlantillas.ImagePosition = eImagePosition.Top;
            btnEditorPlantillas.Name = "btnEditorPlantillas";
            btnEditorPlantillas.SubItemsExpandWidth = 14;
            btnEditorPlantillas.Symbol = "\uf15c";
            btnEditorPlantillas.SymbolSize = 15F;
            btnEditorPlantillas.Text = "Abrir Editor de Plantillas";
            // 
            // btnCarpetaPlantillas
            // 
            btnCarpetaPlantillas.ButtonStyle = eButtonStyle.ImageAndText;
            btnCarpetaPlantillas.ImagePosition = eImagePosition.Top;
            btnCarpetaPlantillas.Name = "btnCarpetaPlantillas";
            btnCarpetaPlantillas.SubItemsExpandWidth = 14;
            btnCarpetaPlantillas.Symbol = "\uf115";
            btnCarpetaPlantillas.SymbolSize = 15F;
            btnCarpetaPlantillas.Text = "Abrir carpeta de Plantillas";
            // 
            // cboxRecProyecto
            // 
            cboxRecProyecto.BeginGroup = true;
            cboxRecProyecto.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            cboxRecProyecto.Checked = true;
            cboxRecProyecto.CheckState = CheckState.Checked;
            cboxRecProyecto.Name = "cboxRecProyecto";
            cboxRecProyecto.Text = "Por proyecto";
            // 
            // cboxRecMenu
            // 
            cboxRecMenu.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            cboxRecMenu.Name = "cboxRecMenu";
            cboxRecMenu.Text = "Por cada menú";
            // 
            // superTooltip1
            // 
            superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, eTooltipColor.Lemon);
            superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // cancelButton
            // 
            cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.ColorTable = eButtonColor.Office2007WithBackground;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(1100, 6);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(88, 29);
            cancelButton.Style = eDotNetBarStyle.Metro;
            cancelButton.TabIndex = 36;
            cancelButton.Text = "Cerrar";
            cancelButton.Click += cancelButton_Click;
            // 
            // splitAlimentos
            // 
            splitAlimentos.BackColor = Color.White;
            splitAlimentos.Dock = DockStyle.Fill;
            splitAlimentos.FixedPanel = FixedPanel.Panel2;
            splitAlimentos.ForeColor = Color.Black;
            splitAlimentos.Location = new Point(0, 72);
            splitAlimentos.Name = "splitAlimentos";
            // 
            // splitAlimentos.Panel1
            // 
            splitAlimentos.Panel1.BackColor = Color.FromArgb(204, 204, 204);
            splitAlimentos.Panel1.Controls.Add(arbol);
            splitAlimentos.Panel1.ForeColor = Color.Black;
            // 
            // splitAlimentos.Panel2
            // 
            splitAlimentos.Panel2.BackColor = Color.FromArgb(204, 204, 204);
            splitAlimentos.Panel2.Controls.Add(controlPropiedades);
            splitAlimentos.Panel2.Controls.Add(metroToolbar4);
            splitAlimentos.Panel2.ForeColor = Color.Black;
            splitAlimentos.Size = new Size(1200, 433);
            splitAlimentos.SplitterDistance = 859;
            splitAlimentos.TabIndex = 32;
            // 
            // arbol
            // 
            arbol.BackColor = Color.White;
            arbol.Columns.Add(column1);
            arbol.Dock = DockStyle.Fill;
            arbol.EditOnKeyPress = true;
            arbol.Editors.Add(EditorUniversal);
            arbol.ForeColor = Color.Black;
            arbol.Location = new Point(0, 0);
            arbol.Name = "arbol";
            arbol.NavegacionConEnter = true;
            arbol.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.MultiSelect;
            arbol.ShowRootRow = false;
            arbol.Size = new Size(859, 433);
            arbol.TabIndex = 9;
            arbol.KeyDown += tlvArbol_KeyDown;
            // 
            // column1
            // 
            column1.Caption = null;
            column1.Name = "column1";
            // 
            // EditorUniversal
            // 
            EditorUniversal.Control = universalEditBox1;
            // 
            // universalEditBox1
            // 
            universalEditBox1.Location = new Point(0, 0);
            universalEditBox1.Name = "universalEditBox1";
            universalEditBox1.Size = new Size(195, 21);
            universalEditBox1.TabIndex = 0;
            universalEditBox1.Visible = false;
            // 
            // controlPropiedades
            // 
            controlPropiedades.BackColor = Color.White;
            controlPropiedades.Dock = DockStyle.Fill;
            controlPropiedades.EsObjectoTemporal = false;
            controlPropiedades.ForeColor = Color.Black;
            controlPropiedades.GrillaPropiedadesActiva = true;
            controlPropiedades.ItemArbol = null;
            controlPropiedades.ListadoItemArbol = null;
            controlPropiedades.Location = new Point(0, 26);
            controlPropiedades.Name = "controlPropiedades";
            controlPropiedades.Size = new Size(337, 407);
            controlPropiedades.TabIndex = 11;
            // 
            // metroToolbar4
            // 
            metroToolbar4.BackColor = Color.White;
            metroToolbar4.BackgroundStyle.BackColor = Color.FromArgb(183, 71, 42);
            metroToolbar4.BackgroundStyle.CornerType = eCornerType.Square;
            metroToolbar4.ContainerControlProcessDialogKey = true;
            metroToolbar4.Dock = DockStyle.Top;
            metroToolbar4.DragDropSupport = true;
            metroToolbar4.ExpandButtonVisible = false;
            metroToolbar4.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            metroToolbar4.ForeColor = Color.Black;
            metroToolbar4.Items.AddRange(new BaseItem[] { labelItem7, btnCerrarPropiedades, labelItem1 });
            metroToolbar4.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            metroToolbar4.Location = new Point(0, 0);
            metroToolbar4.Name = "metroToolbar4";
            metroToolbar4.Size = new Size(337, 26);
            metroToolbar4.TabIndex = 49;
            metroToolbar4.Text = "metroToolbar4";
            // 
            // labelItem7
            // 
            labelItem7.FontBold = true;
            labelItem7.ForeColor = Color.White;
            labelItem7.ImageTextSpacing = 8;
            labelItem7.ItemAlignment = eItemAlignment.Center;
            labelItem7.Name = "labelItem7";
            labelItem7.PaddingLeft = 8;
            labelItem7.Text = "Inspector";
            // 
            // btnCerrarPropiedades
            // 
            btnCerrarPropiedades.ItemAlignment = eItemAlignment.Far;
            btnCerrarPropiedades.Name = "btnCerrarPropiedades";
            btnCerrarPropiedades.Symbol = "\uf00d";
            btnCerrarPropiedades.SymbolColor = Color.White;
            btnCerrarPropiedades.SymbolSize = 12F;
            btnCerrarPropiedades.Text = "buttonItem3";
            btnCerrarPropiedades.Click += btnCerrarPropiedades_Click;
            // 
            // labelItem1
            // 
            labelItem1.Name = "labelItem1";
            labelItem1.Symbol = "58409";
            labelItem1.SymbolColor = Color.White;
            labelItem1.SymbolSet = eSymbolSet.Material;
            labelItem1.SymbolSize = 12F;
            // 
            // barPrincipal
            // 
            barPrincipal.BackColor = Color.White;
            barPrincipal.BackgroundStyle.CornerType = eCornerType.Square;
            barPrincipal.ContainerControlProcessDialogKey = true;
            barPrincipal.Dock = DockStyle.Top;
            barPrincipal.DragDropSupport = true;
            barPrincipal.ExpandButtonVisible = false;
            barPrincipal.Font = new Font("Segoe UI", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            barPrincipal.ForeColor = Color.Black;
            barPrincipal.Items.AddRange(new BaseItem[] { btnAgregar, tsbDeshacer, tsbRehacer, tsbModificar, tsbBorrar, tsbOrdenar, tsbBuscar, btnImportarExcel, btnExportarExcel, btnPropiedades, btnMenuSistema, btnArchivo });
            barPrincipal.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            barPrincipal.Location = new Point(0, 38);
            barPrincipal.Name = "barPrincipal";
            barPrincipal.Size = new Size(1200, 34);
            barPrincipal.TabIndex = 13;
            barPrincipal.Text = "metroToolbar1";
            // 
            // btnAgregar
            // 
            btnAgregar.AutoExpandOnClick = true;
            btnAgregar.ButtonStyle = eButtonStyle.ImageAndText;
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Shape = new RoundRectangleShapeDescriptor(2);
            btnAgregar.ShowSubItems = false;
            btnAgregar.SubItems.AddRange(new BaseItem[] { tsbAgregar});
            btnAgregar.Symbol = "57390";
            btnAgregar.SymbolSet = eSymbolSet.Material;
            btnAgregar.Text = "Agregar";
            // 
            // tsbAgregar
            // 
            tsbAgregar.ButtonStyle = eButtonStyle.ImageAndText;
            tsbAgregar.ItemAlignment = eItemAlignment.Center;
            tsbAgregar.Name = "tsbAgregar";
            tsbAgregar.Text = "Agregar ";
            // 
            // tsbDeshacer
            // 
            tsbDeshacer.BeginGroup = true;
            tsbDeshacer.Name = "tsbDeshacer";
            tsbDeshacer.Text = "Deshacer";
            // 
            // tsbRehacer
            // 
            tsbRehacer.Name = "tsbRehacer";
            tsbRehacer.Text = "Rehacer";
            // 
            // tsbModificar
            // 
            tsbModificar.Name = "tsbModificar";
            tsbModificar.Text = "Modoficar";
            // 
            // tsbBorrar
            // 
            tsbBorrar.Name = "tsbBorrar";
            tsbBorrar.Text = "Borrar";
            // 
            // tsbOrdenar
            // 
            tsbOrdenar.BeginGroup = true;
            tsbOrdenar.ButtonStyle = eButtonStyle.ImageAndText;
            tsbOrdenar.Name = "tsbOrdenar";
            tsbOrdenar.Text = "Ordernar";
            // 
            // tsbBuscar
            // 
            tsbBuscar.ButtonStyle = eButtonStyle.ImageAndText;
            tsbBuscar.ItemAlignment = eItemAlignment.Far;
            tsbBuscar.Name = "tsbBuscar";
            tsbBuscar.Symbol = "\uf002";
            tsbBuscar.Text = "Buscar";
            // 
            // btnImportarExcel
            // 
            btnImportarExcel.BeginGroup = true;
            btnImportarExcel.ButtonStyle = eButtonStyle.ImageAndText;
            btnImportarExcel.ItemAlignment = eItemAlignment.Far;
            btnImportarExcel.Name = "btnImportarExcel";
            btnImportarExcel.Symbol = "\uf019";
            btnImportarExcel.Text = "Importar";
            // 
            // btnExportarExcel
            // 
            btnExportarExcel.ButtonStyle = eButtonStyle.ImageAndText;
            btnExportarExcel.ItemAlignment = eItemAlignment.Far;
            btnExportarExcel.Name = "btnExportarExcel";
            btnExportarExcel.Symbol = "\uf093";
            btnExportarExcel.Text = "Exportar";
            // 
            // btnPropiedades
            // 
            btnPropiedades.BeginGroup = true;
            btnPropiedades.Checked = true;
            btnPropiedades.ColorTable = eButtonColor.Office2007WithBackground;
            btnPropiedades.ItemAlignment = eItemAlignment.Far;
            btnPropiedades.Name = "btnPropiedades";
            btnPropiedades.Shape = new RoundRectangleShapeDescriptor(2);
            superTooltip1.SetSuperTooltip(btnPropiedades, new DevComponents.DotNetBar.SuperTooltipInfo("Inspector", "", "Muestra u oculta el panel inspector.  Sirve para consultar o cambiar las propiedades del alimento personalizado seleccionado.", null, null, eTooltipColor.Office2007));
            btnPropiedades.Symbol = "58409";
            btnPropiedades.SymbolSet = eSymbolSet.Material;
            btnPropiedades.Text = "Inspector";
            btnPropiedades.Click += btnPropiedades_Click;
            // 
            // btnMenuSistema
            // 
            btnMenuSistema.AutoExpandOnClick = true;
            btnMenuSistema.ItemAlignment = eItemAlignment.Far;
            btnMenuSistema.Name = "btnMenuSistema";
            btnMenuSistema.PopupSide = ePopupSide.Bottom;
            btnMenuSistema.ShowSubItems = false;
            btnMenuSistema.SplitButton = true;
            btnMenuSistema.SubItems.AddRange(new BaseItem[] { labelItem3, btnExportarArchivo, btnImportarArchivo, btnRespaldar, btnRestaurar});            
            superTooltip1.SetSuperTooltip(btnMenuSistema, new DevComponents.DotNetBar.SuperTooltipInfo("Más", "", "Muestra opciones adicionales", null, null, eTooltipColor.Office2007));
            btnMenuSistema.Symbol = "\uf141";
            btnMenuSistema.Text = "Más";
            btnMenuSistema.ExpandChange += btnMenuSistema_ExpandChange;
            // 
            // labelItem3
            // 
            labelItem3.BackColor = SystemColors.ButtonFace;
            labelItem3.BorderSide = eBorderSide.Bottom;
            labelItem3.BorderType = eBorderType.SingleLine;
            labelItem3.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelItem3.FontBold = true;
            labelItem3.ForeColor = SystemColors.ControlDarkDark;
            labelItem3.Name = "labelItem3";
            labelItem3.PaddingBottom = 1;
            labelItem3.PaddingTop = 1;
            labelItem3.SingleLineColor = Color.DarkGray;
            labelItem3.Text = "  Archivo";
            // 
            // btnExportarArchivo
            // 
            btnExportarArchivo.ButtonStyle = eButtonStyle.ImageAndText;
            btnExportarArchivo.ImagePosition = eImagePosition.Top;
            btnExportarArchivo.ItemAlignment = eItemAlignment.Far;
            btnExportarArchivo.Name = "btnExportarArchivo";
            btnExportarArchivo.Symbol = "\uf0c7";
            btnExportarArchivo.Text = "Guardar como";
            // 
            // btnImportarArchivo
            // 
            btnImportarArchivo.ButtonStyle = eButtonStyle.ImageAndText;
            btnImportarArchivo.ImagePosition = eImagePosition.Top;
            btnImportarArchivo.ItemAlignment = eItemAlignment.Far;
            btnImportarArchivo.Name = "btnImportarArchivo";
            btnImportarArchivo.Symbol = "\uf07c";
            btnImportarArchivo.Text = "Cargar";
            // 
            // btnRespaldar
            // 
            btnRespaldar.BeginGroup = true;
            btnRespaldar.ButtonStyle = eButtonStyle.ImageAndText;
            btnRespaldar.ImagePosition = eImagePosition.Top;
            btnRespaldar.ItemAlignment = eItemAlignment.Far;
            btnRespaldar.Name = "btnRespaldar";
            btnRespaldar.Symbol = "57941";
            btnRespaldar.SymbolSet = eSymbolSet.Material;
            btnRespaldar.Text = "Respaldar";
            // 
            // btnRestaurar
            // 
            btnRestaurar.ButtonStyle = eButtonStyle.ImageAndText;
            btnRestaurar.ImagePosition = eImagePosition.Top;
            btnRestaurar.ItemAlignment = eItemAlignment.Far;
            btnRestaurar.Name = "btnRestaurar";
            btnRestaurar.Symbol = "59529";
            btnRestaurar.SymbolSet = eSymbolSet.Material;
            btnRestaurar.Text = "Restaurar";
            // 
            // btnArchivo
            // 
            btnArchivo.AutoExpandOnClick = true;
            btnArchivo.ButtonStyle = eButtonStyle.TextOnlyAlways;
            btnArchivo.ColorTable = eButtonColor.OrangeWithBackground;
            btnArchivo.FontBold = true;
            btnArchivo.ItemAlignment = eItemAlignment.Far;
            btnArchivo.Name = "btnArchivo";
            btnArchivo.ShowSubItems = false;
            btnArchivo.SplitButton = true;
            btnArchivo.Symbol = "\uf0f6";
            btnArchivo.Text = "Archivo";
            btnArchivo.Visible = false;
            // 
            // msEditorMenu
            // 
            msEditorMenu.BackColor = Color.White;
            msEditorMenu.Font = new Font("Segoe UI", 9F);
            msEditorMenu.ForeColor = Color.Black;
            msEditorMenu.Items.AddRange(new ToolStripItem[] { editarToolStripMenuItem, pruebaToolStripMenuItem, modificarToolStripMenuItem });
            msEditorMenu.Location = new Point(0, 38);
            msEditorMenu.Name = "msEditorMenu";
            msEditorMenu.Size = new Size(1200, 24);
            msEditorMenu.TabIndex = 3;
            msEditorMenu.Text = "msEditorMenu";
            msEditorMenu.Visible = false;
            // 
            // editarToolStripMenuItem
            // 
            editarToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { miDeshacer, miRehacer, toolStripSeparator3, miCopiarElemento, miPegarAlimento, miCortarElemento, toolStripMenuItem1 });
            editarToolStripMenuItem.MergeAction = MergeAction.Insert;
            editarToolStripMenuItem.MergeIndex = 1;
            editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            editarToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            editarToolStripMenuItem.Text = "Editar";
            // 
            // miDeshacer
            // 
            miDeshacer.Name = "miDeshacer";
            miDeshacer.ShortcutKeys = Keys.Control | Keys.Z;
            miDeshacer.Size = new System.Drawing.Size(163, 22);
            miDeshacer.Text = "Deshacer";
            // 
            // miRehacer
            // 
            miRehacer.Name = "miRehacer";
            miRehacer.ShortcutKeys = Keys.Control | Keys.Y;
            miRehacer.Size = new System.Drawing.Size(163, 22);
            miRehacer.Text = "Rehacer";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(160, 6);
            // 
            // miCopiarElemento
            // 
            miCopiarElemento.Enabled = false;
            miCopiarElemento.Name = "miCopiarElemento";
            miCopiarElemento.ShortcutKeys = Keys.Control | Keys.C;
            miCopiarElemento.Size = new System.Drawing.Size(163, 22);
            miCopiarElemento.Text = "Copiar";
            // 
            // miPegarAlimento
            // 
            miPegarAlimento.Enabled = false;
            miPegarAlimento.Name = "miPegarAlimento";
            miPegarAlimento.ShortcutKeys = Keys.Control | Keys.V;
            miPegarAlimento.Size = new System.Drawing.Size(163, 22);
            miPegarAlimento.Text = "Pegar";
            // 
            // miCortarElemento
            // 
            miCortarElemento.Enabled = false;
            miCortarElemento.Name = "miCortarElemento";
            miCortarElemento.ShortcutKeys = Keys.Control | Keys.X;
            miCortarElemento.Size = new System.Drawing.Size(163, 22);
            miCortarElemento.Text = "Cortar";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
            // 
            // pruebaToolStripMenuItem
            // 
            pruebaToolStripMenuItem.MergeAction = MergeAction.Insert;
            pruebaToolStripMenuItem.MergeIndex = 3;
            pruebaToolStripMenuItem.Name = "pruebaToolStripMenuItem";
            pruebaToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            pruebaToolStripMenuItem.Text = "Insertar";
            // 
            // modificarToolStripMenuItem
            // 
            modificarToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { miModificarElementoActual, toolStripSeparator7, miMoverArriba, miMoverAbajo, miOrdenar, toolStripSeparator6, miExpandirElemento, miContraerElemento, miExpandirTodo, miContraerTodo, toolStripSeparator9, miVentanaPropiedades, miArbolMenu });
            modificarToolStripMenuItem.MergeAction = MergeAction.Insert;
            modificarToolStripMenuItem.MergeIndex = 4;
            modificarToolStripMenuItem.Name = "modificarToolStripMenuItem";
            modificarToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            modificarToolStripMenuItem.Text = "Modificar";
            // 
            // miModificarElementoActual
            // 
            miModificarElementoActual.Name = "miModificarElementoActual";
            miModificarElementoActual.ShortcutKeys = Keys.F2;
            miModificarElementoActual.Size = new System.Drawing.Size(258, 22);
            miModificarElementoActual.Text = "Modificar Alimento";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(255, 6);
            // 
            // miMoverArriba
            // 
            miMoverArriba.Enabled = false;
            miMoverArriba.Name = "miMoverArriba";
            miMoverArriba.ShortcutKeys = Keys.Control | Keys.RButton | Keys.MButton | Keys.Space;
            miMoverArriba.Size = new System.Drawing.Size(258, 22);
            miMoverArriba.Text = "Mover Arriba";
            // 
            // miMoverAbajo
            // 
            miMoverAbajo.Enabled = false;
            miMoverAbajo.Name = "miMoverAbajo";
            miMoverAbajo.ShortcutKeys = Keys.Control | Keys.Back | Keys.Space;
            miMoverAbajo.Size = new System.Drawing.Size(258, 22);
            miMoverAbajo.Text = "Mover Abajo";
            // 
            // miOrdenar
            // 
            miOrdenar.Name = "miOrdenar";
            miOrdenar.ShortcutKeys = Keys.Control | Keys.Shift | Keys.O;
            miOrdenar.Size = new System.Drawing.Size(258, 22);
            miOrdenar.Text = "Ordenar";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(255, 6);
            // 
            // miExpandirElemento
            // 
            miExpandirElemento.Enabled = false;
            miExpandirElemento.Name = "miExpandirElemento";
            miExpandirElemento.ShowShortcutKeys = false;
            miExpandirElemento.Size = new System.Drawing.Size(258, 22);
            miExpandirElemento.Text = "Expandir Elemento                            +";
            // 
            // miContraerElemento
            // 
            miContraerElemento.Enabled = false;
            miContraerElemento.Name = "miContraerElemento";
            miContraerElemento.ShowShortcutKeys = false;
            miContraerElemento.Size = new System.Drawing.Size(258, 22);
            miContraerElemento.Text = "Contraer Elemento                            -";
            // 
            // miExpandirTodo
            // 
            miExpandirTodo.Enabled = false;
            miExpandirTodo.Name = "miExpandirTodo";
            miExpandirTodo.ShowShortcutKeys = false;
            miExpandirTodo.Size = new System.Drawing.Size(258, 22);
            miExpandirTodo.Text = "Expandir Todo                                    *";
            // 
            // miContraerTodo
            // 
            miContraerTodo.Enabled = false;
            miContraerTodo.Name = "miContraerTodo";
            miContraerTodo.ShowShortcutKeys = false;
            miContraerTodo.Size = new System.Drawing.Size(258, 22);
            miContraerTodo.Text = "Contraer Todo                                    /";
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(255, 6);
            // 
            // miVentanaPropiedades
            // 
            miVentanaPropiedades.Name = "miVentanaPropiedades";
            miVentanaPropiedades.ShortcutKeys = Keys.F4;
            miVentanaPropiedades.Size = new System.Drawing.Size(258, 22);
            miVentanaPropiedades.Text = "Ventana Propiedades";
            miVentanaPropiedades.Click += SeleccionarPestañaPropiedades_Click;
            // 
            // miArbolMenu
            // 
            miArbolMenu.Name = "miArbolMenu";
            miArbolMenu.ShortcutKeys = Keys.F3;
            miArbolMenu.Size = new System.Drawing.Size(258, 22);
            miArbolMenu.Text = "Árbol Menú";
            miArbolMenu.Click += SeleccionarArbol_Click;
            // 
            // barTitulo
            // 
            barTitulo.BackColor = Color.White;
            barTitulo.BackgroundStyle.CornerType = eCornerType.Square;
            barTitulo.ContainerControlProcessDialogKey = true;
            barTitulo.Dock = DockStyle.Top;
            barTitulo.DragDropSupport = true;
            barTitulo.ExpandButtonVisible = false;
            barTitulo.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular);
            barTitulo.ForeColor = Color.Black;
            barTitulo.Items.AddRange(new BaseItem[] { labelEncabezado, btnMaximizar, btnCerrar });
            barTitulo.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            barTitulo.Location = new Point(0, 0);
            barTitulo.Name = "barTitulo";
            barTitulo.Size = new Size(1200, 38);
            barTitulo.TabIndex = 87;
            // 
            // labelEncabezado
            // 
            labelEncabezado.FontBold = true;
            labelEncabezado.ImageTextSpacing = 16;
            labelEncabezado.Name = "labelEncabezado";
            labelEncabezado.Symbol = "\uf091";
            labelEncabezado.Text = "Alimentos personalizados";
            // 
            // btnMaximizar
            // 
            btnMaximizar.ItemAlignment = eItemAlignment.Far;
            btnMaximizar.Name = "btnMaximizar";
            btnMaximizar.Symbol = "\uf096";
            btnMaximizar.Text = "Maximizar";
            btnMaximizar.Tooltip = "Maximizar";
            btnMaximizar.Click += btnMaximizar_Click;
            // 
            // btnCerrar
            // 
            btnCerrar.ItemAlignment = eItemAlignment.Far;
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Symbol = "\uf00d";
            btnCerrar.Text = "Cerrar";
            btnCerrar.Tooltip = "Cerrar";
            btnCerrar.Click += cancelButton_Click;
            // 
            // panelEx2
            // 
            panelEx2.CanvasColor = SystemColors.Control;
            panelEx2.ColorSchemeStyle = eDotNetBarStyle.Metro;
            panelEx2.Controls.Add(saveButton);
            panelEx2.Controls.Add(cancelButton);
            panelEx2.DisabledBackColor = Color.Empty;
            panelEx2.Dock = DockStyle.Bottom;
            panelEx2.Location = new Point(0, 505);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(1200, 56);
            panelEx2.Style.Alignment = StringAlignment.Center;
            panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.ItemPressedBorder;
            panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemPressedText;
            panelEx2.Style.GradientAngle = 90;
            panelEx2.TabIndex = 96;
            // 
            // saveButton
            // 
            saveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            saveButton.ColorTable = eButtonColor.Office2007WithBackground;
            saveButton.Location = new Point(1006, 6);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(88, 29);
            saveButton.Style = eDotNetBarStyle.Metro;
            saveButton.TabIndex = 37;
            saveButton.Text = "Guardar";
            saveButton.Click += saveButton_Click;
            // 
            // PageAlimentos
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            CancelButton = cancelButton;
            ControlBox = false;
            ClientSize = new Size(1200, 561);
            Controls.Add(splitAlimentos);
            Controls.Add(barPrincipal);
            Controls.Add(msEditorMenu);
            Controls.Add(barTitulo);
            Controls.Add(panelEx2);
            DoubleBuffered = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PageAlimentos";
            RenderFormIcon = false;
            RenderFormText = false;
            ShowIcon = false;
            FormClosing += PageAlimentos_FormClosing;
            FormClosed += PageAlimentos_FormClosed;
            Load += PageAlimentos_Load;
            Shown += PageAlimentos_Shown;
            splitAlimentos.Panel1.ResumeLayout(false);
            splitAlimentos.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitAlimentos).EndInit();
            splitAlimentos.ResumeLayout(false);
            ((ISupportInitialize)arbol).EndInit();
            msEditorMenu.ResumeLayout(false);
            msEditorMenu.PerformLayout();
            panelEx2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip cmsArbol;
        private EvleLia.MyMenuStrip msEditorMenu;
        private ToolStripMenuItem editarToolStripMenuItem;
        private ToolStripMenuItem miCopiarElemento;
        private ToolStripMenuItem miPegarAlimento;
        private ToolStripMenuItem miCortarElemento;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem pruebaToolStripMenuItem;
        private ToolStripMenuItem modificarToolStripMenuItem;
        /// <summary>
        /// The target of the Modificar action's Menu property, bound to F2.
        /// </summary>
        private ToolStripMenuItem miModificarElementoActual;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem miMoverArriba;
        private ToolStripMenuItem miMoverAbajo;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem miExpandirElemento;
        private ToolStripMenuItem miContraerElemento;
        private ToolStripMenuItem miExpandirTodo;
        private ToolStripMenuItem miContraerTodo;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem miVentanaPropiedades;
        private ToolStripMenuItem miArbolMenu;
        private ToolStripMenuItem miOrdenar;
        /// <summary>
        /// Returned by GetMenuDeshacer to the base undo logic; bound to Ctrl+Z.
        /// </summary>
        private ToolStripMenuItem miDeshacer;
        private ToolStripMenuItem miRehacer;
        private ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Multi-select tree without a visible root row; the constructor doubles its header height.
        /// </summary>
        private EvleLia.VirtualTreeCw arbol;
        /// <summary>
        /// Inspector that shows the selected item; it calls OnActualizarItemArbol after an edit.
        /// </summary>
        private Controles.ucPropiedades controlPropiedades;
        private Column column1;
        private DevComponents.DotNetBar.Metro.MetroToolbar barPrincipal;
        private ButtonItem tsbAgregar;
        private ButtonItem tsbModificar;
        private ButtonItem tsbBorrar;
        private ButtonItem tsbDeshacer;
        private ButtonItem tsbRehacer;
        private ButtonItem tsbOrdenar;
        private ButtonItem tsbBuscar;
        /// <summary>
        /// Cell editor that the tree manager uses for in-place edits through universalEditBox1.
        /// </summary>
        private CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        /// <summary>
        /// Panel1 holds the tree and Panel2 the inspector; Panel2 keeps its width when the form is
        /// resized and is collapsed by VerInspector.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitAlimentos;        
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private LabelItem labelEncabezado;
        private ButtonItem btnMenuSistema;
        private CheckBoxItem switchPersonalizado;
        private CheckBoxItem switch2018;
        private CheckBoxItem switch2015;
        private CheckBoxItem switch2005;
        private CheckBoxItem switch1978;
        private CheckBoxItem switchUsda;
        private ButtonItem btnEditorPlantillas;
        private ButtonItem btnCarpetaPlantillas;
        private CheckBoxItem cboxRecProyecto;
        private CheckBoxItem cboxRecMenu;
        /// <summary>
        /// Tooltip provider that the constructor assigns to Acciones before reloading the tooltips.
        /// </summary>
        internal SuperTooltip superTooltip1;
        private PanelEx panelEx2;
        private ButtonX saveButton;
        private ButtonX cancelButton;
        private ButtonItem btnMaximizar;
        private ButtonItem btnCerrar;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private LabelItem labelItem7;
        private ButtonItem btnCerrarPropiedades;
        private LabelItem labelItem1;
        /// <summary>
        /// Its checked state mirrors whether the inspector panel is visible.
        /// </summary>
        internal ButtonItem btnPropiedades;
        private ButtonItem btnArchivo;
        private ButtonItem btnExportarArchivo;
        private ButtonItem btnImportarArchivo;
        private ButtonItem btnRespaldar;
        private ButtonItem btnRestaurar;
        private ButtonItem btnImportarExcel;
        private ButtonItem btnExportarExcel;
        internal ButtonItem btnAgregar;
        private LabelItem labelItem3;
    }
}
