/*
 * Hosts the window for editing the tree of custom preparations. It shows a virtual tree bound
 * through a ManejadorPreparaciones on the left and a collapsible inspector on the right with the
 * selected item's properties. Toolbar buttons, the tree's context menu and tree keystrokes all run
 * entries of the shared Acciones table filled in IniciarAcciones, whose handlers add, modify,
 * delete, move, paste, sort, import and export items. Edits record undo/redo actions through the
 * NuevaAccion methods and mark the project changed through MenuModificado, which either rebuilds
 * the whole tree or only refreshes row data. PlanAlimentacion must be set before Load, because
 * loading attaches PlanAlimentacion.Cliente as the tree root. On closing, _resultado decides
 * whether favorites are saved or the custom preparations are reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using Infralution.Controls.VirtualTree;
using System.Windows.Forms;
using System.Linq;
using IxveLin ;
using IxveLin.Extensiones;
using IxveLin.AnalisisQuimico;
using static IxveLin.AnalisisQuimico.Configuracion;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using DevComponents.DotNetBar;
using MenusPlus.Domain.Tipos;
using MenusPlus.Domain.Configuracion;
using TormeRa.Acciones;
using VelvaTix;
using System.ComponentModel;
using TormeRa.Ayuda;
using TormeRa.Clases;
using TormeRa.Controles;
using TormeRa.Dialogos.ItemArbol;
using TormeRa.ProyectoMenus;
using TormeRa.Reportes;
using EvleLia;

namespace TormeRa
{
    public class PageFavoritos : FormPage
    {
        private bool _esConstruyendoRuta;
        /// <summary>
        /// True only while the form is hosted by the designer; the constructor then stops right
        /// after InitializeComponent, so no runtime objects such as Mp or the tree manager are
        /// touched.
        /// </summary>
        private readonly bool _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        private CIAPlanAlimentacion _PlanAlimentacion = null ;
        /// <summary>
        /// Tree manager created in IniciarManejadorArbol; it owns the binding between the arbol
        /// control and the item model, and almost every method here goes through it for selection,
        /// rebuilds and index lookups.
        /// </summary>
        public ManejadorPreparaciones ManArbol = null;
        public CIACustomMenu MenuGrupos = null;
        /// <summary>
        /// Tri-state closing flag: IniciarCerrado resets it to null, and ProcesarSalir sets it to
        /// true when the close is cancelled or a save fails, or to false when the close goes ahead
        /// outside an MDI-parent shutdown.
        /// </summary>
        private bool? CancelarCerrar;
        private CAgregarEnMenu AgregarFuenteCQ => ControlAlimentos.AgregarFuenteCQ;
        /// <summary>
        /// Choice passed to ProcesarSalir on closing; saveButton sets Yes and cancelButton or the
        /// title-bar close sets No, so any other close path keeps the default No and reloads
        /// instead of saving.
        /// </summary>
        private DialogResult _resultado = DialogResult.No;
        /// <summary>
        /// Options handed to ReportePreparaciones when exporting.
        /// </summary>
        private IOpcionesProyecto _opcionesProyecto = new OpcionesProyecto();

        #region "Propiedades"

        private CIAAlimentoCliente AlmCliente => GetAlmCliente();
        private CIAContenedorDieta Contenedor => GetContenedor();
        
        /// <summary>
        /// Option categories read by DoOnSeleccionarItemArbol to decide whether the inspector is
        /// refreshed on selection.
        /// </summary>
        public NodoGUIList Nodos { get; set; } = new NodoGUIList();
        /// <summary>
        /// Setting the plan only stores the reference; the tree shows it only after
        /// CrearEstructuraMenu attaches PlanAlimentacion.Cliente as root.
        /// </summary>
        public override CIAPlanAlimentacion PlanAlimentacion
        {
            get => _PlanAlimentacion;
            set
            {
                _PlanAlimentacion = value;
            }
        }

        #endregion

        #region "Eventos"
        #region "Constructores"

        /// <summary>
        /// Builds the controls first, then in the running application wires the inspector callback,
        /// the tree manager, the header images, the actions, the toolbar icons and the tree's key
        /// handler. Any exception is logged and shown, leaving the page partly initialized rather
        /// than failing construction.
        /// </summary>
        public PageFavoritos()
        {
            InitializeComponent();
            if (_designMode)
                return;

            try
            {
                controlPropiedades.OnActualizarItemArbol = OnActualizarItemArbol;
                // The category navigator of the inspector is hidden on this page.
                controlPropiedades.navCategorias.Visible = false;
                IniciarManejadorArbol();
                cmsArbol.ImageList = Mp.ilSmall;
                labelEncabezado.Image = Mp.ilLarge.Images[Iconos.Favoritos];
                IniciarAcciones();
                AjustarEstiloBarraHerramientas(ToolStripItemDisplayStyle.ImageAndText);
                arbol.ProcesarComandos = ProcesarComandosArbol;
                EnlazarPanelTitulo(barTitulo);
            }
            catch (Exception exp)
            {
                LogUtil.AgregarError(exp);
                FormUtil.MensajeError(exp.Message, "Error");
            }
        }

        /// <summary>
        /// Callback from the inspector after a property edit. EsCambioValor is raised only for the
        /// duration of the rebuild and then reset to false. The action prepared when the item was
        /// selected goes onto undo history, and a new one is prepared for the current selection so
        /// the next edit gets its own entry.
        /// </summary>
        public void OnActualizarItemArbol(CIAItemArbol itemArbol, string propiedad, bool esCambioValor)
        {
            ManArbol.EsCambioValor = esCambioValor;
            ManArbol.RebuildAll();
            ManArbol.EsCambioValor = false;
            AgregarDeshacerAccion(AccionSeleccionada);
            CrearAccionSeleccionada(ItemArbol);
        }

        /// <summary>
        /// Colocar en la navegación del itemArbol seleccionado la página de propiedades del mismo
        /// </summary>
        private bool PropiedadesItemArbol()
        {
            if (ItemArbol == null)
            {
                controlPropiedades.ItemArbol = null;
                return false;
            }

            controlPropiedades.ItemArbol = ItemArbol;
            return true;

        }

        #endregion
        #region "Arbol"
        /// <summary>
        /// Creates the manager with drag and drop enabled and routes its selection, update, click
        /// and double-click notifications here. Every selection change refreshes the header count.
        /// SetConfigBinding also receives the handlers for items dropped onto or removed from the
        /// tree.
        /// </summary>
        private void IniciarManejadorArbol()
        {
            ManArbol = new ManejadorPreparaciones() { HabilitarDragAndDrop = true, Arbol = arbol };
            ManArbol.OnSeleccionarItemArbol = DoOnSeleccionarItemArbol;
            ManArbol.OnActualizarItemArbol += DoOnActualizarItemArbol;
            ManArbol.OnClick = ArbolMenu_Click;
            ManArbol.OnDobleClick = ArbolMenu_DoubleClick;
            ManArbol.Arbol.SelectionChanged += (sender, e) =>
            {
                SetTitle();
            };
            ManArbol.SetConfigBinding(Mp, DoOnSoltarAgregar, DoOnSoltarBorrar);
        }

        /// <summary>
        /// Needs PlanAlimentacion to be set, since its Cliente becomes the root. Keeps the
        /// selection visible when the tree loses focus, selects the second row and refreshes the
        /// header.
        /// </summary>
        public void CrearEstructuraMenu()
        {
            ManArbol.AsignarRaiz(PlanAlimentacion.Cliente);
            ManArbol.SetHideSelection(false);
            SeleccionarItem();
            SetTitle();
        }
        #endregion

        /// <summary>
        /// Ignores selection notices that come from a value change and notices with no selected
        /// item. The inspector flag is true when more than one item is selected, or when the
        /// nutritional-data option category is missing or not switched on (null counts as not
        /// true). Only when the flag is false is the inspector loaded with the item; in every case
        /// that gets past the early returns, a fresh selection action is prepared.
        /// </summary>
        public void DoOnSeleccionarItemArbol(CIAItemArbol itemArbol, bool esCambioValor)
        {
            if (esCambioValor) return;
            if (ItemArbol == null) return;
            var listaItemArbol = GenerarListaItemArbol();
           bool inspector = (listaItemArbol?.Count ?? 0) > 1       
                            || Nodos.Categorias.Item(Sistema.OpcionesSeleccionDatosNutricionales)?.Estado  != true ;

            if (!inspector && !PropiedadesItemArbol()) return;
            CrearAccionSeleccionada(ItemArbol);
        }
        #region "Eventos Menu"

        /// <summary>
        /// Double-clicking a row runs the Modificar action, deferred through EjecutarAsincronico.
        /// </summary>
        private void ArbolMenu_DoubleClick(object sender, EventArgs e)
        {
            EjecutarAsincronico(() =>
            {
                Acciones.Ejecutar(AccionMenusPlus.Modificar);
            });
        }

        private void ArbolMenu_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables every entry of the tree's current context menu when something is selected and
        /// disables them all otherwise, so the menu still opens but its items cannot be used on an
        /// empty selection.
        /// </summary>
        private void cmsArbol_Opening(object sender, CancelEventArgs e)
        {
            bool selecEstado = ManArbol.Seleccionado() != null;
            int n = ManArbol.Arbol.ContextMenuStrip.Items.Count;
            for (int i = 0; i < n; i++)
            {
                ManArbol.Arbol.ContextMenuStrip.Items[i].Enabled = selecEstado;
            }
        }


        /// <summary>
        /// Builds a new menu on each request, grouped by separators as Modificar | Pegar, Copiar,
        /// Cortar | SubirItem, BajarItem | Borrar, with images taken from the main form's small
        /// image list.
        /// </summary>
        protected override ContextMenuStrip ArbolGetContextMenuStrip()
        {
            var cm = new ContextMenuStrip()
            {
                ImageList = FormMenusPlus.Principal.ilSmall
            };
            CargarContextMenu(cm, AccionMenusPlus.Modificar);
            cm.Items.Add(new ToolStripSeparator());
            CargarContextMenu(cm, AccionMenusPlus.Pegar);
            CargarContextMenu(cm, AccionMenusPlus.Copiar);
            CargarContextMenu(cm, AccionMenusPlus.Cortar);
            cm.Items.Add(new ToolStripSeparator());
            CargarContextMenu(cm, AccionMenusPlus.SubirItem);
            CargarContextMenu(cm, AccionMenusPlus.BajarItem);
            cm.Items.Add(new ToolStripSeparator());
            CargarContextMenu(cm, AccionMenusPlus.Borrar);

            return cm;
        }




        /// <summary>
        /// The tree asks for its menu through this event each time, so the menu always carries the
        /// current action states.
        /// </summary>
        private void ArbolMenu_GetContextMenuStrip(object sender, GetContextMenuStripEventArgs e)
        {
            e.ContextMenuStrip = ArbolGetContextMenuStrip();
        }


        #endregion

        #endregion

        #region "FormMenu"

        #region "Eventos Form"

        /// <summary>
        /// Hands the base class the same manager this page uses.
        /// </summary>
        public override ManArbol GetManArbol()
        {
            return ManArbol;
        }

        #endregion

        #region "Menu"

       

        private void AgregarMenuPrincipal()
        {
        }

        private void ImagenesMenuPrincipal()
        {
        }

        #endregion

        #region "Acciones"

        private void CargarMenuContextual()
        {
        }

        #endregion

        #endregion
        /// <summary>
        /// Assigns each toolbar button its image from the main form's small image list by icon key.
        /// </summary>
        private void AjustarEstiloBarraHerramientas(ToolStripItemDisplayStyle estilo)
        {
            var imagen = FormMenusPlus.Principal.ilSmall.Images;

            tsbCopiarElemento.Image = imagen[Iconos.Copiar];
            tsbPegarElemento.Image = imagen[Iconos.Pegar];
            tsbCortarElemento.Image = imagen[Iconos.Cortar];
            tsbSubirElemento.Image = imagen[Iconos.Subir];
            tsbBajarElemento.Image = imagen[Iconos.Bajar];
            tsbBorrarElemento.Image = imagen[Iconos.Borrar];
            tsbModificarElemento.Image = imagen[Iconos.Modificar];
            tsbDeshacer.Image = imagen[Iconos.Deshacer];
            tsbRehacer.Image = imagen[Iconos.Rehacer];
            tsbExpandir.Image = imagen[Iconos.Expandir];
            tsbContraer.Image = imagen[Iconos.Contraer];
            tsbOrdenar.Image = imagen[Iconos.Ordenar];
          
        }

        #region "Acciones"


        #region Iniciar AccionGui

        /// <summary>
        /// Calls base.IniciarAcciones first, then registers the edit, tool, add and expand/collapse
        /// groups, and finally attaches tooltips and the after-action hook. The tooltip reload has
        /// to come last so it covers every action registered above.
        /// </summary>
        public override void IniciarAcciones()
        {
            void Editar()
            {
                //Editar
                AccionesSubirBajar(tsbSubirElemento, tsbBajarElemento);
                Acciones[MenusPlus.Domain.Tipos.AccionMenusPlus.BajarItem].Boton1 = tsbBajarElemento;
                Acciones[MenusPlus.Domain.Tipos.AccionMenusPlus.SubirItem].Boton1 = tsbSubirElemento;
                AccionesCopiarCortarPegar(true, true, true);
                Acciones[MenusPlus.Domain.Tipos.AccionMenusPlus.Copiar].Boton1 = tsbCopiarElemento;
                Acciones[MenusPlus.Domain.Tipos.AccionMenusPlus.Cortar].Boton1 = tsbCortarElemento;
                Acciones[MenusPlus.Domain.Tipos.AccionMenusPlus.Pegar].Boton1 = tsbPegarElemento;

                Acciones[AccionMenusPlus.Modificar] = new AccionGui
                {
                    Nombre = "Modificar elemento",
                    Titulo = "Modificar",
                    Descripcion = "Modificar el elemento seleccionado",
                    OnEjecutar = (a, o, e) => ModificarElemento(),
                    Boton1 = tsbModificarElemento
                };
                Acciones[AccionMenusPlus.Borrar] = new  AccionGui
                {
                    Nombre = "Borrar elemento",
                    Titulo = "Borrar",
                    Descripcion = "Eliminar el elemento actual",
                    NombreImagen = "general-02.png",
                    OnEjecutar = (a, o, e) => BorrarElemento(a),
                    Boton1 = tsbBorrarElemento
                };

                Acciones[AccionMenusPlus.OrdenarItem] = new AccionGui()
                {
                    Nombre = "Ordenar",
                    Titulo = "Ordenar",
                    Descripcion = "Ordenar preparaciones personalizadas",
                    OnEjecutar = (a, o, e) => OrdenarElementos(a),
                    Boton1 = tsbOrdenar
                };
            }

            // File and tool actions: search, backup and restore, spreadsheet import and export,
            // and saving or loading the custom foods to a file through Mp.
            void Herramientas()
            {
                Acciones[AccionMenusPlus.Buscar] = new AccionGui
                {
                    Nombre = "Buscar preparaciones",
                    Titulo = "Buscar",
                    Descripcion = "Buscar Preparaciones Personalizadas",
                    OnEjecutar = (a, o, e) => BuscarPreparaciones(),
                    Boton1 = tsbBuscar
                };


                Acciones[AccionMenusPlus.Restaurar] = new AccionGui
                {
                    Nombre = "Restaurar una copia de seguridad",
                    Titulo = "Restaurar",
                    Descripcion = AyudaContextual.RestaurarPreparaciones,
                    OnEjecutar = (a, o, e) => Restaurar(),
                    Boton1 = btnRestaurar
                };

                Acciones[AccionMenusPlus.CopiaSeguridad] = new AccionGui
                {
                    Nombre = "Copia de seguridad",
                    Titulo = "Copia de seguridad",
                    Descripcion = AyudaContextual.BackupPreparaciones,
                    OnEjecutar = (a, o, e) => Mp.CopiaSeguridad(TTipoArchivo.Preparaciones.ToString()),
                    Boton1 = btnRespaldar
                };

                Acciones[AccionMenusPlus.ImportarPreparaciones] = new AccionGui
                {
                    Nombre = "Importar desde un archivo Excel",
                    Titulo = "Importar",
                    Descripcion = AyudaContextual.ImportarPreparacionesExcel,
                    OnEjecutar = (a, o, e) => ImportarPrearacionesExcel(),
                    Boton1 = btnImportarExcel
                };

                Acciones[AccionMenusPlus.ExportarPreparaciones] = new AccionGui
                {
                    Nombre = "Exportar archivo Excel",
                    Titulo = "Exportar",
                    Descripcion = "Exporta las preparaciones personalizadas a un archivo Excel",
                    OnEjecutar = (a, o, e) => Exportar(),
                    Boton1 = btnExportarExcel
                };

                Acciones[AccionMenusPlus.ExportarAlimentos] = new AccionGui
                {
                    Nombre = "Guardar alimentos personalizados",
                    Titulo = "Guardar como",
                    Descripcion = "Guardar los alimentos personalizados en un archivo",
                    OnEjecutar = (a, o, e) =>
                    {
                        // The "Más" dropdown is closed before the export starts.
                        btnMenuSistema.ClosePopup();
                        Mp.ExportarPreparacionesArchivo();
                    },
                    Boton1 = btnExportarArchivo
                };


                Acciones[AccionMenusPlus.ImportarAlimentos] = new AccionGui
                {
                    Nombre = "Cargar alimentos personalizados",
                    Titulo = "Cargar archivo",
                    Descripcion = "Cargar los alimentos personalizados de un archivo",
                    OnEjecutar = (a, o, e) => Mp.ImportarPreparacionesArchivo(),
                    Boton1 = btnImportarArchivo
                };
            }

            // Both add actions refresh the inspector only when an item was actually created, that
            // is when the Agregar method returned non-null.
            void Agregar()
            {
                //Agregar
                Acciones[AccionMenusPlus.AgregarAlimento] = new AccionGui
                {
                    Nombre = "Agregar Alimento",
                    Titulo = "Alimento",
                    Descripcion = "Agregar un alimento a la preparación",
                    Imagen = Mp.ilSmall.Images[Iconos.AlimentoTabla],
                    OnEjecutar = (a, o, e) =>
                    {
                        if (AgregarNuevoAlimento() != null)
                        {
                            PropiedadesItemArbol();
                        }
                    },
                    Boton1 = tsbAgregar
                };
                Acciones[AccionMenusPlus.AgregarPreparacion] = new AccionGui
                {
                    Nombre = "Agregar preparación",
                    Titulo = "Preparación",
                    Descripcion = "Agregar una preparación personalizada",
                    Imagen = Mp.ilSmall.Images[Iconos.Preparacion],
                    OnEjecutar = (a, o, e) =>
                    {
                        if (AgregarNuevaPreparacion() != null)
                            PropiedadesItemArbol();
                    },
                    Boton1 = btnAgregarPreparacion
                };

            }

            // Expand works on the selected item's subtree, while collapse folds the whole tree.
            void ExpandirContraer()
            {
                Acciones[AccionMenusPlus.ExpandirPocision] = new AccionGui()
                {
                    Nombre = "Expandir preparación",
                    Titulo = "Expandir",
                    Descripcion = "Expande la preparación seleccionada",
                    OnEjecutar = (a, o, e) => ManArbol.ExpandAll(ItemArbol),
                    Boton1 = tsbExpandir
                };

                Acciones[AccionMenusPlus.ContraerPocision] = new AccionGui()
                {
                    Nombre = "Contraer preparación",
                    Titulo = "Contraer",
                    Descripcion = "Contrae la preparación seleccionada",
                    OnEjecutar = (a, o, e) => ManArbol.ContraerTodo(),
                    Boton1 = tsbContraer
                };
            }

            base.IniciarAcciones();

            Editar();

            Herramientas();

            Agregar();

            ExpandirContraer();

            #region "Acciones_Extra"

            Acciones.Tooltip = tooltipFavoritos;
            Acciones.RecargarTooltips();
            // After any action runs, the btnArchivo popup is closed.
            Acciones.OnEjecutarAccion = DoEjecutarAccion;
            #endregion
        }

        private void DoEjecutarAccion()
        {
            btnArchivo.ClosePopup();
        }
        #endregion

        #region "Eventos Acciones"

        /// <summary>
        /// After restoring the backup, PlanAlimentacion is re-read from ProyectoFavoritos.Favoritos
        /// instead of keeping the old reference, then the root is attached again and the tree
        /// rebuilt.
        /// </summary>
        private void Restaurar()
        {
            Mp.RestaurarCopiaSeguridad(TTipoArchivo.Preparaciones);
            PlanAlimentacion = ProyectoFavoritos.Favoritos;
            CrearEstructuraMenu();
            ManArbol.RebuildAll();
        }

        /// <summary>
        /// Runs the import dialog and then rebuilds the tree so imported preparations appear.
        /// </summary>
        internal void ImportarPrearacionesExcel()
        {
            ImportarPreparacionesExcel();
            ManArbol.RebuildAll();

        }

        /// <summary>
        /// The search dialog gets the tree control and a selection callback, so it can move the
        /// selection to a match; it is disposed when it closes.
        /// </summary>
        private void BuscarPreparaciones()
        {
            using (var f = new DlgBuscar()
            {
                MArbol = ManArbol.Arbol,
                SelectItem = SeleccionarItem
            })
            {
                f.MostrarDialogo();
            }
        }


        #endregion


        /// <summary>
        /// No menu entries exist for undo or redo on this page, only the toolbar buttons returned
        /// below.
        /// </summary>
        protected override ToolStripMenuItem GetMenuDeshacer()
        {
            return null;
        }

        protected override Component GetBotonDeshacer()
        {
            return tsbDeshacer;
        }


        protected override ToolStripMenuItem GetMenuRehacer()
        {
            return null;
        }

        protected override Component GetBotonRehacer()
        {
            return tsbRehacer;
        }

        #endregion
        #region "Deshacer"

        /// <summary>
        /// Records an add so it can be undone. Undo locates the parent and the item through the
        /// tree index inside ProyectoFavoritos.Planes and deletes the item. Redo pastes the item's
        /// serialized text back into the parent at its saved index, synchronizes the parent,
        /// rebuilds fully, expands the parent and selects the restored item. Either step does
        /// nothing when the parent or item can no longer be found.
        /// </summary>
        public override void NuevaAccionAgregar(CIAItemArbol item, CIACustomContenedor contenedor = null)
        {
            var accion = AccionUtil.CrearAccionAgregar(item, contenedor);
            accion.OnDeshacer = (accion1) =>
            {
                var agregar = (AccionAgregar)accion1;

                if (AccionUtil.NoExisteItemPadre(agregar, ManArbol.IndexOf(agregar?.Padre), ProyectoFavoritos.Planes, out var padre))
                    return;
                if (AccionUtil.NoExisteAccionItem(agregar, ManArbol.IndexOf(agregar?.Item), ProyectoFavoritos.Planes, out var itemArbol))
                    return;

                BorrarSeleccionarItem(itemArbol, accion1, true);
            };
            accion.OnRehacer = (accion2) =>
            {
                var agregar = (AccionAgregar)accion2;

                if (AccionUtil.NoExisteItemPadre(agregar, ManArbol.IndexOf(agregar?.Padre), ProyectoFavoritos.Planes, out var padre))
                    return;
                CIAItemArbol itemArbol = (padre?.PegarDesdeCadena(agregar?.CadenaElemento, agregar.Indice))?.FirstOrDefault();

                padre.SincronizarItem();
                MenuModificado(true);
                ManArbol.Expandir(padre);

                SeleccionarItemRehacer(itemArbol, accion2);
            };
            AgregarDeshacerAccion(accion);
        }

        /// <summary>
        /// Records a modification; its undo and redo are the two overrides below, which search
        /// inside PlanAlimentacion.Dieta.
        /// </summary>
        private void NuevaAccionModificar(CIAItemArbol item)
        {
            var accion = AccionUtil.CrearAccionModificar(item);
            accion.OnDeshacer = DeshacerAccionModificar;
            accion.OnRehacer = RehacerAccionModificar;
            AgregarDeshacerAccion(accion);
        }

        /// <summary>
        /// Reapplies the state captured in CadenaModificacion by the last undo. It returns silently
        /// if the parent or item cannot be located.
        /// </summary>
        protected override void RehacerAccionModificar(Accion accion)
        {
            var aModificar = accion as AccionModificar;

            if (AccionUtil.NoExisteItemPadre(aModificar, ManArbol.IndexOf(aModificar?.Padre), PlanAlimentacion.Dieta, out var padre))
                return;

              if (AccionUtil.NoExisteAccionItem(aModificar, ManArbol.IndexOf(aModificar?.Item), PlanAlimentacion.Dieta, out var itemArbol))
                return;

            itemArbol.CargarDesdeCadena(aModificar.CadenaModificacion);
            ActualizarItemRehacer(accion, itemArbol);
        }

        /// <summary>
        /// The item's current state is serialized into CadenaModificacion before CadenaElemento,
        /// the state before the edit, is loaded. This order matters: loading first would lose the
        /// edited state, leaving redo nothing to reapply.
        /// </summary>
        protected override void DeshacerAccionModificar(Accion accion)
        {
            var aModificar = accion as AccionModificar;

            if (AccionUtil.NoExisteItemPadre(aModificar, ManArbol.IndexOf(aModificar?.Padre), PlanAlimentacion.Dieta, out var padre))
                return;
            if (AccionUtil.NoExisteAccionItem(aModificar, ManArbol.IndexOf(aModificar?.Item), PlanAlimentacion.Dieta, out var itemArbol))
                return;

            aModificar.CadenaModificacion = new List<CIAItemArbol> {itemArbol}.CopiarEnCadena();
            itemArbol.CargarDesdeCadena(aModificar.CadenaElemento);

            ActualizarItemDeshacer(accion, itemArbol);
        }

        /// <summary>
        /// Root container that the base class works against.
        /// </summary>
        protected override CIACustomContenedor GetItemRaiz()
        {
            return PlanAlimentacion.Dieta;
        }


        /// <summary>
        /// Records a delete. Undo pastes the serialized element back into the parent at its saved
        /// index and reselects it. Redo finds the item again and deletes it. BorrarElemento calls
        /// this before removing the item, so the action is created while the item still sits in its
        /// container.
        /// </summary>
        public override void NuevaAccionBorrar(CIAItemArbol itemArbol)
        {
            var accion = AccionUtil.CrearAccionBorrar(itemArbol);
           
            accion.OnDeshacer = (accion1) =>
            {
                var borrar = accion1 as AccionBorrar ;
                if (borrar == null)
                    return;
                if (AccionUtil.NoExisteItemPadre(borrar, ManArbol.IndexOf(borrar?.Padre), ProyectoFavoritos.Planes, out var padre))
                    return;
                CIAItemArbol itemAUpdate = (padre?.PegarDesdeCadena(borrar?.CadenaElemento, borrar.Indice))?.FirstOrDefault();

                padre.SincronizarItem();
                MenuModificado(true);
                ManArbol.Expandir(padre);

                SeleccionarItemDeshacer(itemAUpdate, accion1);
            };

            accion.OnRehacer = (accion2) =>
            {
                var borrar = accion2 as AccionBorrar;
                if (borrar == null)
                    return;
                if (AccionUtil.NoExisteItemPadre(borrar, ManArbol.IndexOf(borrar?.Padre), ProyectoFavoritos.Planes, out var padre))
                    return;

                if (AccionUtil.NoExisteAccionItem(borrar, ManArbol.IndexOf(borrar?.Item), ProyectoFavoritos.Planes, out var itemBorrar))
                    return;

                BorrarSeleccionarItem(itemBorrar, accion2, false);
            };
            AgregarDeshacerAccion(accion);
        }


        #endregion
        #region "Eventos"

        #region "Herramientas"

        /// <summary>
        /// Opens the item editor for the selection. If the dialog ends with anything but OK, the
        /// item is re-synchronized and the tree rebuilt. On OK the modify action is recorded before
        /// GuardarCambios, so the action is created before the dialog's changes are saved. After
        /// that the project is marked changed, the parent is synchronized, the item reselected with
        /// a status text, the property grid refreshed asynchronously and the search path updated.
        /// </summary>
        private void ModificarElemento()
        {

            using (var f = new ModificarItemArbolDlg()
            {
                Item = ItemArbol
            })
            {
                f.Closed += (sender, eventArgs) =>
                {
                    if (!(sender is ModificarItemArbolDlg Dlg) || Dlg.DialogResult != DialogResult.OK)
                    {
                        ItemArbol.SincronizarItem();
                        ManArbol.RebuildAll();
                        return;
                    }
                    NuevaAccionModificar(Dlg.Item);
                    Dlg.GuardarCambios();

                    MenuModificado();
                    ItemArbol?.Contenedor?.SincronizarItem();
                    SeleccionarItemEstado(ItemArbol, "Elemento modificado");
                    Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                    ActualizarRutaArbolBusqueda(ItemArbol);
                };
                f.MostrarDialogo();
            }
        }

        /// <summary>
        /// Same OK and cancel handling as ModificarElemento for a DlgMContenedor dialog, except
        /// that the OK path also refreshes and rebuilds the tree before reselecting.
        /// </summary>
        private void DoModificarElemento_Closed(object sender, FormClosedEventArgs e)
        {
            if (sender is DlgMContenedor f && f.DialogResult == DialogResult.OK)
            {
                NuevaAccionModificar(f.ItemArbol);
                f.GuardarCambios();

                MenuModificado();
                ItemArbol?.Contenedor?.SincronizarItem();
                ManArbol.RefreshTree();
                ManArbol.RebuildAll();
                SeleccionarItemEstado(ItemArbol, "Elemento modificado");
                Mp.EjecutarAsincronico(Mp.ActualizarGrillaPropiedades);
                ActualizarRutaArbolBusqueda(ItemArbol);
            }
            else
            {
                ItemArbol.SincronizarItem();
                ManArbol.RebuildAll();
            }
        }

        /// <summary>
        /// Runs only while the tree has focus. The selection is reduced through
        /// ArbolUtil.ObtenerPadres. A single invalid item aborts before the confirmation; with
        /// several items, the user confirms once and invalid ones are skipped. Example: three items
        /// selected, one of them a CIAContenido, gives one confirmation and two deletions.
        /// </summary>
        private void BorrarElemento(object sender)
        {
            if (!EjecutarShortCut(sender))
                return;

            var listaItems = ArbolUtil.CostruirListaItemArbol(GetManArbol().SelectedItems());
            listaItems = ArbolUtil.ObtenerPadres(listaItems);


            if (listaItems.Count == 0)
                return;

            if (listaItems.Count == 1)
            {
                bool ordenar = NodoValidoOperacion(listaItems[0]);

                if (!ordenar)
                    return;
            }


            if (FormUtil.MensajePreguntaSiNo("¿Desea borrar los elementos seleccionados?", "Mensaje del sistema") !=
                DialogResult.Yes)
                return;

            foreach (var elem in listaItems)
            {
                if (NodoValidoOperacion(elem))
                    BorrarElemento(elem);
            }
        }

        /// <summary>
        /// Each deletion records its undo action first, then removes the item inside a timed block;
        /// any failure shows one generic error message.
        /// </summary>
        private void BorrarElemento(CIAItemArbol itemArbol)
        {
            try
            {
                NuevaAccionBorrar(itemArbol);
                using (CronometrarAccion("Borrar elemento"))
                {
                    BorrarElemento2(ManArbol, itemArbol);
                }
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
        }

        /// <summary>
        /// Moves the selected item one place up inside its container and records the move for undo
        /// before doing it. Example: viejo 3 gives nuevo 2, while viejo 0 returns without change.
        /// MenuModificado(false) refreshes row data only, since the move is applied directly
        /// through ManArbol.MoverNodo.
        /// </summary>
        protected override void SubirElemento(object sender)
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                if (!NodoValidoOperacion())
                    return;

                if (!(ManArbol.Seleccionado() is CIAItemArbol itemArbol))
                    return;
                var nuevo = 0;
                var viejo = itemArbol.Contenedor.Nodos.IndexOf(itemArbol);

                if (viejo > 0)
                    nuevo = viejo - 1;
                else
                    return;
                var itemAModificar = itemArbol;
                NuevaAccionMoverArriba(itemAModificar, viejo, nuevo);
                ManArbol.MoverNodo(itemArbol, viejo, nuevo);
                MenuModificado(false);
                SeleccionarItem(itemAModificar);
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
        }

        /// <summary>
        /// Mirror of SubirElemento. Example: in a container of 5 nodes, viejo 2 moves to 3, while
        /// viejo 4 (the last) returns without change.
        /// </summary>
        protected override void BajarElemento(object sender)
        {
            try
            {
                if (!EjecutarShortCut(null))
                    return;
                if (!NodoValidoOperacion())
                    return;
                if (!(ManArbol.Seleccionado() is CIAItemArbol itemArbol))
                    return;

                var nuevo = 0;
                var viejo = itemArbol.Contenedor.Nodos.IndexOf(itemArbol);

                if (viejo < itemArbol.Contenedor.Nodos.Count - 1)
                    nuevo = viejo + 1;
                else
                    return;


                var itemAModificar = itemArbol;
                NuevaAccionMoverAbajo(itemAModificar, viejo, nuevo);
                ManArbol.MoverNodo(itemArbol, viejo, nuevo);
                MenuModificado(false);
                SeleccionarItem(itemAModificar);
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al realizar la operación", "MenusPlus");
            }
        }

        /// <summary>
        /// Returns early when a child control handles Ctrl+V itself, when the tree lacks focus, or
        /// when the trial check rejects the plan. Otherwise the clipboard content is pasted into
        /// the selected item, one add action is recorded per pasted element, the tree is rebuilt
        /// and the last pasted element selected. MenuModificado runs after the try block, so it
        /// also runs when the paste threw, but not after an early return.
        /// </summary>
        protected override void PegarElemento(object sender)
        {
            try
            {
                if (OperacionUserControls(Keys.V | Keys.Control))
                    return;
                if (!EjecutarShortCut(sender)) return;
                if (!FormMenusPlus.Validar.VerificarTrial(PlanAlimentacion))
                    return;
                var itemArbol = ItemArbol.PegarDesdePortapapeles();
                foreach (var elem in itemArbol)
                {
                    NuevaAccionAgregar(elem);
                }
                ManArbol.RebuildAll();
                SeleccionarItemEstado(itemArbol.LastOrDefault(), "Elemento pegado");
            }
            catch (Exception exp)
            {
                FormUtil.MensajeError(exp.AllMessages(), "Pegar Elemento");
            }

            MenuModificado();
        }
        #endregion

        #region "Eventos Form"

        private void PageEditorPlan_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The manager takes focus and the structure is built here, so PlanAlimentacion must be
        /// assigned before the form loads.
        /// </summary>
        private void PageEditorPlan_Load(object sender, EventArgs e)
        {
            ManArbol.Focus();
            CrearEstructuraMenu();
        }

        private void PageEditorPlan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared image lists are detached from the menu and header before the form goes
            // away.
            cmsArbol.ImageList = null;
            labelEncabezado.Image = null;
            // Closed by its own Guardar or Cerrar, the page is no longer the open module.
            if (Mp.ModuloActual == this) Mp.ModuloActual = null;
        }
        /// <summary>
        /// Resets CancelarCerrar and then settles the close from the button-chosen _resultado.
        /// </summary>
        private void PageEditorPlan_FormClosing(object sender, FormClosingEventArgs e)
        {
            IniciarCerrado();
            ProcesarSalir(e, _resultado);
        }


        /// <summary>
        /// Cancel keeps the form open. Yes saves the favorites. No reloads the custom preparations
        /// through Mp. For Yes and No, an MDI-parent shutdown returns before CancelarCerrar is set,
        /// leaving it null from IniciarCerrado.
        /// </summary>
        public override void ProcesarSalir(FormClosingEventArgs e, DialogResult res)
        {
            try
            {
                switch (res)
                {
                    case DialogResult.Cancel:
                        CancelarCerrar = (e.Cancel = true);
                        break;
                    case DialogResult.Yes:
                        Proyecto.GuardarFavoritos();

                        if (e.CloseReason == CloseReason.MdiFormClosing) return;
                        CancelarCerrar = false;

                        break;
                    case DialogResult.No:
                        Mp.CargarPreparacionesPersonalizadas();
                        if (e.CloseReason == CloseReason.MdiFormClosing) return;
                        CancelarCerrar = false;
                        break;
                }
            }
            catch (Exception exp)
            {
                // Errors during closing are written to the console and shown. A failed save keeps
                // the window open so the changes are not lost.
                Console.WriteLine(exp);
                FormUtil.MensajeError(exp.AllMessages(), "Error");
                if (res == DialogResult.Yes)
                    CancelarCerrar = (e.Cancel = true);
            }
        }
        #endregion
        #region "Eventos Teclados"

        /// <summary>
        /// Key map for the tree; returning true marks the key as handled. Delete, Ctrl+Enter,
        /// Ctrl+Tab, Alt+Up/Down and Ctrl+Z/Y/C/V/X are deferred through EjecutarAsincronico.
        /// Numeric-keypad * and / expand the selection and collapse all at once, without deferral.
        /// </summary>
        private bool ProcesarComandosArbol(Keys keyData)

        {
            if (keyData == Keys.Delete)
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.Borrar);
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.Enter))
            {
                EjecutarAsincronico(() =>
                {
                    ContextualEnter();
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.Tab))
            {
                EjecutarAsincronico(() =>
                {
                    ContextualTab();
                });
                return true;
            }

            if (keyData == Keys.Multiply)
            {
                ManArbol.ExpandAll(ItemArbol);
                return true;
            }

            if (keyData == Keys.Divide)
            {
                ManArbol.ContraerTodo();
                return true;
            }

            if (keyData == (Keys.Alt | Keys.Up))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.SubirItem);
                });
                return true;
            }

            if (keyData == (Keys.Alt | Keys.Down))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.BajarItem);
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.Z))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.Deshacer);
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.Y))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.Rehacer);
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.C))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.Copiar);
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.V))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.Pegar);
                });
                return true;
            }

            if (keyData == (Keys.Control | Keys.X))
            {
                EjecutarAsincronico(() =>
                {
                    Acciones.Ejecutar(AccionMenusPlus.Cortar);
                });
                return true;
            }

            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            EjecutarShortCut();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Ctrl+Tab adds a default food under the selection when it is a CIAContenedorDieta or a
        /// CIACustomCliente; for any other item nothing happens.
        /// </summary>
        private void ContextualTab()
        {

            var itemArbol = ItemArbol;
            CIAContenedorDieta contenedor = itemArbol as CIAContenedorDieta;
            CIACustomCliente alimentoCliente = itemArbol as CIACustomCliente;
            if (contenedor != null)
                AgregarAlimento(itemArbol);

            if (alimentoCliente != null)
                AgregarAlimento(itemArbol);
        }

        /// <summary>
        /// Ctrl+Enter first tries to add a food to the selection; only when that returns null is a
        /// new preparation added at root level.
        /// </summary>
        private void ContextualEnter()
        {
            if (AgregarNuevoAlimento() != null)
                return;

            AgregarNuevaPreparacion();
        }

        #endregion
        #endregion

        /// <summary>
        /// Puts the selection on the main (name) column and, when asked, opens the cell editor in a
        /// deferred call so editing starts after the selection settles.
        /// </summary>
        internal void SeleccionarColumnaNombre(bool editar)
        {
            arbol.SelectedColumn = ManArbol.ColumnaPrincipal;
            if (editar)
                EjecutarAsincronico(() =>
                {
                    arbol.EditCurrentCellInFocusRow();
                });
        }



        private void btnCerrarPropiedades_Click(object sender, EventArgs e)
        {
            VerInspector(false);
        }
        private void saveButton_Click(object sender, EventArgs e)
        {
            _resultado = DialogResult.Yes;
            Close();
        }
        private void btnMenuSistema_ExpandChange(object sender, EventArgs e)
        {
            DotNetBarUtil.MostrarDesplegableIzquierda(sender);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            _resultado = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Toggles the check state and maximizes or restores the borderless form to match it.
        /// </summary>
        private void btnMaximizar_Click(object sender, EventArgs e)
        {            
            btnMaximizar.Checked = !btnMaximizar.Checked;
            FormUtil.MaximizarSinBorde(this, btnMaximizar.Checked);
        }

        /// <summary>
        /// Passing the negated check state makes the button a toggle: checked true becomes
        /// VerInspector(false), which collapses the panel.
        /// </summary>
        private void btnPropiedades_Click(object sender, EventArgs e)
        {
            VerInspector(!btnPropiedades.Checked);
        }

        private void btnArchivo_Click(object sender, EventArgs e)
        {

        }
        #region "Ingredientes"

        /// <summary>
        /// Creates a default food under the given item; CrearAlimentoPorDefecto also reports the
        /// container it used, which the add action stores so undo and redo find the right parent.
        /// Rows are refreshed and the new food selected.
        /// </summary>
        private CIACustomCliente AgregarAlimento(CIAItemArbol itemArbol)
        {
            CIAContenedorDieta contenedor = null;
            CIACustomCliente item = IxveLin.Extensiones.MPUtil.CrearAlimentoPorDefecto(itemArbol, out contenedor);
            NuevaAccionAgregar(item, contenedor);
            arbol.UpdateRows();
            SeleccionarItem(item, "Alimento agregado");
            return item;

        }

        /// <summary>
        /// Chooses the container for the new preparation. It starts with the item itself if it is a
        /// container, else its parent, else the plan's Dieta; a non-additional CIAContenido always
        /// resets to Dieta. With mismoNivel it climbs one level. Example: for item X inside
        /// container C, the start is C and mismoNivel moves to C's parent, so the new preparation
        /// becomes C's sibling. A preparation is created only when the final container is a
        /// CIAContenedorDieta, named with nombre or the container's next generated name, and the
        /// name cell is then opened for editing.
        /// </summary>
        private CIAContenedorDieta AgregarPreparacion(CIAItemArbol itemArbol, bool mismoNivel, string nombre = null)
        {
            var plan = itemArbol.GetPlanAlimentacion();
            CIACustomContenedor contenedor = itemArbol as CIACustomContenedor ?? itemArbol.Contenedor ?? plan.Dieta;
            if (itemArbol is CIAContenido && !itemArbol.EsNodoAdicional())
                contenedor = plan.Dieta;

            if (mismoNivel)
            {
                if (!itemArbol.EsNodoAdicional())
                    contenedor = contenedor.Contenedor ?? plan.Dieta;
                else contenedor = contenedor.Contenedor ?? contenedor;
            }

            var contenedorPref = (contenedor as CIAContenedorDieta)?.AgregarContenedor(nombre ?? contenedor.SiguienteNombreContenedor());
            
            NuevaAccionAgregar(contenedorPref, (contenedorPref as CIAItemArbol).GetContenedor());
            arbol.UpdateRows();
            SeleccionarItem(contenedorPref, "Preparación agregada");
            EjecutarAsincronico(() =>
            {
                SeleccionarColumnaNombre(true);
            });
            return contenedorPref;

        }
        
        #endregion
        #region "Metodos"
        /// <summary>
        /// Adds a food only when the selection is a client item or a diet container, and returns
        /// null for anything else so callers can fall back.
        /// </summary>
        private CIACustomCliente AgregarNuevoAlimento()
        {
            if (ItemArbol is CIACustomCliente cli)
            {
                return AgregarAlimento(cli);

            }

            if (ItemArbol is CIAContenedorDieta contenedor)
            {
                return AgregarAlimento(contenedor);

            }

            return null;
        }

        /// <summary>
        /// Starts from the tree's root with mismoNivel set, so the new preparation is placed one
        /// level above the root's own container chain as traced in AgregarPreparacion.
        /// </summary>
        private CIAContenedorDieta AgregarNuevaPreparacion()
        {
            var itemArbol = ManArbol.Raiz;
            return AgregarPreparacion(itemArbol, true);
        }

        private void ExpandirTodo_Click(object sender, EventArgs e)
        {

        }

        private void ContraerTodo_Click(object sender, EventArgs e)
        {

        }

        private void SeleccionarArbol_Click(object sender, EventArgs e)
        {
            ManArbol.Focus();
        }


        /// <summary>
        /// Acts only when the tree has focus and an item is selected.
        /// </summary>
        private void ExpandirElemento_Click(object sender, EventArgs e)
        {
            if (!EjecutarShortCut(sender))
                return;
            if (ItemArbol != null)
                ManArbol.Expandir(ItemArbol);
        }

        private void ContraerElemento_Click(object sender, EventArgs e)
        {
            if (!EjecutarShortCut(sender))
                return;

            if (ItemArbol != null)
                ManArbol.Contraer(ItemArbol);
        }


        /// <summary>
        /// Tree-manager counterpart of OnActualizarItemArbol. It works on the notified item rather
        /// than the current selection and skips the undo bookkeeping when that item is null.
        /// </summary>
        public void DoOnActualizarItemArbol(CIAItemArbol itemArbol, string propiedad, bool esCambioValor)
        {
            ManArbol.EsCambioValor = esCambioValor;
            ManArbol.RebuildAll();
            ManArbol.EsCambioValor = false;

            if (itemArbol == null) return;
            AgregarDeshacerAccion(AccionSeleccionada);
            CrearAccionSeleccionada(itemArbol);
        }

        /// <summary>
        /// Only the tree having focus lets shortcut-driven actions go ahead; clicks and keys routed
        /// while another control has focus are refused.
        /// </summary>
        public override bool EjecutarShortCut(object sender = null)
        {
            if (!ManArbol.Arbol.Focused)
                return false;

            return true;
        }

        /// <summary>
        /// Rejects null, adequacy, dummy, recommendation and CIAContenido nodes, items that sit
        /// directly in a plan and additional nodes; only what remains may be deleted or moved.
        /// </summary>
        protected override bool NodoValidoOperacion(CIAItemArbol itemArbol)
        {
            if (itemArbol == null) return false;
            if (itemArbol is CIAAdecuacion || itemArbol is CIADummyCQ || itemArbol is CIARecomendaciones ||
                itemArbol is DummyRecomendacion || itemArbol is CIAContenido)
                return false;

            if (itemArbol.Contenedor is CIAPlanAlimentacion) return false;
            if (itemArbol.EsNodoAdicional()) return false;

            return true;
        }

        protected override bool NodoValidoOperacion()
        {
            return NodoValidoOperacion(ItemArbol);
        }

        public CIAAlimentoCliente GetAlmCliente()
        {
            return null;
        }

        /// <summary>
        /// Returns the selection if it is a diet container, else its parent when that is one, else
        /// null.
        /// </summary>
        public CIAContenedorDieta GetContenedor()
        {
            if (ItemArbol == null)
                return null;

            return ItemArbol as CIAContenedorDieta ?? ItemArbol.Contenedor as CIAContenedorDieta;
        }


        #endregion
        #region "Nuevos"

        /// <summary>
        /// Deleting an item updates the search tree first, and for a food client also removes it
        /// from the plan's food list. The item's row index is remembered before removal, and the
        /// tree is fully rebuilt afterwards. If that index is still within range, the same index is
        /// selected, which now holds the following row. Example: deleting row 4 of 10 leaves 9 rows
        /// and selects row 4. An index below zero is treated as 0.
        /// </summary>
        private void BorrarElemento2(ManArbol arbol, CIAItemArbol itemArbol)
        {
            ActualizarArbolBusqueda(itemArbol);
            if (itemArbol is CIAAlimentoCliente cliente)
                PlanAlimentacion.Alimentos.RemoverCliente(cliente);
            var indexItemActual = arbol.IndexOf(itemArbol);
            itemArbol.Contenedor.Borrar(itemArbol);
            MenuModificado(true);
            

            if (indexItemActual < 0) indexItemActual = 0;

            var count = ManArbol.GetItemCount();
            if (indexItemActual < count)
                ManArbol.SetSelectedIndex(indexItemActual);
            else
            {
                if (indexItemActual > 0 && count == 1)
                    ManArbol.SetSelectedIndex(1);
            }
        }


        /// <summary>
        /// Base-class deletion path: the same search-tree and food-list cleanup as BorrarElemento2,
        /// then removal and a full rebuild, without changing the selection.
        /// </summary>
        protected override void BorrarElemento(ManArbol arbol, CIAItemArbol itemArbol)
        {
            ActualizarArbolBusqueda(itemArbol);
            if (itemArbol is CIAAlimentoCliente cliente)
                PlanAlimentacion.Alimentos.RemoverCliente(cliente);
            arbol.IndexOf(itemArbol);
            itemArbol.Contenedor.Borrar(itemArbol);
            MenuModificado(true);
        }
        public override void ProyectoModificado(bool recargar = false)
        {
            MenuModificado(recargar);
        }
        /// <summary>
        /// Always flags the project as modified. With recargarTodo the whole tree is rebuilt;
        /// otherwise only the visible row data is refreshed, which is enough when the node set is
        /// unchanged.
        /// </summary>
        internal void MenuModificado(bool recargarTodo = false)
        {
            Proyecto.Modificado = true;
            if (recargarTodo)
            {
                ManArbol.RebuildAll();
                return;
            }
            ManArbol.Arbol.UpdateRowData();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ManArbol.RebuildAll();
        }

        /// <summary>
        /// Column definitions are reloaded before the base reload runs.
        /// </summary>
        public override void Recargar()
        {
            ManArbol.RecargarColumnas();
            base.Recargar();
        }


        /// <summary>
        /// Sorts the root's nodes by name with a wait cursor. The root is detached during the sort
        /// and attached again afterwards, then the tree is rebuilt and the second row selected.
        /// Undo history is cleared because recorded positions refer to the old order. Errors are
        /// swallowed, and the cursor is restored in every case.
        /// </summary>
        private void OrdenarElementos(object sender)
        {
            if (!EjecutarShortCut(sender))
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ManArbol.AsignarRaiz((CIAItemArbol)null);
                PlanAlimentacion.Cliente.Nodos.Sort(ItemArbolCompare);

                ManArbol.AsignarRaiz(PlanAlimentacion.Cliente);
                ManArbol.RebuildAll();
                SeleccionarItem();
                DeshacerAcciones.Clear();
            }
            catch
            {
                // ignored
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selects row index 1, the second row, only when the tree has at least two rows; with one
        /// row or none the selection stays as it is.
        /// </summary>
        private void SeleccionarItem()
        {
            int index = 1;
            if (index < ManArbol.GetItemCount())
                ManArbol.SetSelectedIndex(index);

        }

        /// <summary>
        /// Compares by Nombre with string.CompareTo, which is culture-sensitive, so case and
        /// accents follow the current culture's rules.
        /// </summary>
        private int ItemArbolCompare(object i1, object i2)
        {
            var item1 = (CIAItemArbol) i1;
            var item2 = (CIAItemArbol) i2;
            return item1.Nombre.CompareTo(item2.Nombre);
        }

        /// <summary>
        /// The header shows the root's node count, for example "Preparaciones personalizadas (12)".
        /// When the root is not a CIAContenido the count is null and the parentheses stay empty.
        /// </summary>
        private void SetTitle()
        {
            labelEncabezado.Text = string.Format("Preparaciones personalizadas ({0})", (ManArbol.Arbol.RootItem as CIAContenido)?.Nodos.Count());
            barTitulo.Refresh();
        }

        /// <summary>
        /// Clearing CancelarCerrar marks the start of a new closing attempt whose outcome is not
        /// yet decided.
        /// </summary>
        public override void IniciarCerrado()
        {
            CancelarCerrar = null;
            base.IniciarCerrado();
        }

        /// <summary>
        /// Builds the report workbook, saves it to the path returned by GuardarReporte and opens
        /// that file with its associated program; any failure shows one generic error.
        /// </summary>
        private void Exportar()
        {
            try
            {
                var exportar = new ReportePreparaciones(_opcionesProyecto);
                var workbook = exportar.CreateReport();
                var file = exportar.GuardarReporte("Preparaciones personalizadas");
                workbook.Save(file);
                Process.Start(file);
            }
            catch
            {
                FormUtil.MensajeError("Error al generar el reporte", "Reporte Preparaciones Personalizadas");
            }
        }


        /// <summary>
        /// Shows the import dialog and reports any exception with all inner messages; the tree is
        /// not rebuilt here, ImportarPrearacionesExcel does that.
        /// </summary>
        public void ImportarPreparacionesExcel()
        {
            try
            {
                using (var f = new DlgImportarPreparaciones())
                {
                    f.MostrarDialogo();
                }

            }
            catch (Exception exp)
            {
                FormUtil.MensajeError(exp.AllMessages(), "Importar Preparaciones Personalizadas");
            }
        }
        #endregion

        /// <summary>
        /// The inspector's visibility follows the button: Panel2 collapses whenever the button is
        /// unchecked.
        /// </summary>
        private void VerInspector(bool estado)
        {
            btnPropiedades.Checked = estado;
            splitPreparaciones.Panel2Collapsed = !btnPropiedades.Checked;
            
        }

        #region "Diseño"

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cmsArbol;
        private EvleLia.MyToolstrip miniToolStrip;
        private DevComponents.DotNetBar.ButtonItem btnAgregarAlimento;
        private DevComponents.DotNetBar.Metro.MetroToolbar barTitulo;
        private DevComponents.DotNetBar.LabelItem labelEncabezado;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        private DevComponents.DotNetBar.ButtonItem tsbBuscar;
        private DevComponents.DotNetBar.ButtonItem tsbDeshacer;
        private DevComponents.DotNetBar.ButtonItem tsbRehacer;
        private DevComponents.DotNetBar.ButtonItem tsbModificarElemento;
        private DevComponents.DotNetBar.ButtonItem tsbBorrarElemento;
        private DevComponents.DotNetBar.ButtonItem tsbSubirElemento;
        private DevComponents.DotNetBar.ButtonItem tsbBajarElemento;
        private DevComponents.DotNetBar.ButtonItem tsbExpandir;
        private DevComponents.DotNetBar.ButtonItem tsbContraer;
        private DevComponents.DotNetBar.ButtonItem tsbOrdenar;
        /// <summary>
        /// Virtual tree showing the preparations; its editors cover text, universal values and
        /// decimals with two places.
        /// </summary>
        private EvleLia.VirtualTreeCw arbol;
        private Infralution.Controls.VirtualTree.CellEditor EditorTexto;
        private System.Windows.Forms.TextBox textBox1;
        private Infralution.Controls.VirtualTree.CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.CellEditor EditorDecimal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonItem btnMenuSistema;
        internal DevComponents.DotNetBar.SuperTooltip tooltipFavoritos;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX saveButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.ButtonItem btnCerrar;
        private DevComponents.DotNetBar.ButtonItem btnMaximizar;
        /// <summary>
        /// Split between the tree (Panel1) and the inspector (Panel2); Panel2 keeps a fixed width
        /// when the form resizes.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CollapsibleSplitContainer splitPreparaciones;
        /// <summary>
        /// Inspector control that receives the selected item from PropiedadesItemArbol.
        /// </summary>
        private TormeRa.Controles.ucPropiedades controlPropiedades;
        private DevComponents.DotNetBar.ButtonItem btnAgregarPreparacion;
        private DevComponents.DotNetBar.ButtonItem tsbAgregar;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ButtonItem btnCerrarPropiedades;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        internal DevComponents.DotNetBar.ButtonItem btnPropiedades;
        private DevComponents.DotNetBar.ButtonItem btnArchivo;
        private DevComponents.DotNetBar.ButtonItem btnImportarExcel;
        private DevComponents.DotNetBar.ButtonItem btnExportarArchivo;
        private DevComponents.DotNetBar.ButtonItem btnImportarArchivo;
        private DevComponents.DotNetBar.ButtonItem btnRespaldar;
        private DevComponents.DotNetBar.ButtonItem btnRestaurar;
        private DevComponents.DotNetBar.ButtonItem btnPortapapeles;
        private DevComponents.DotNetBar.ButtonItem tsbCortarElemento;
        private DevComponents.DotNetBar.ButtonItem tsbCopiarElemento;
        private DevComponents.DotNetBar.ButtonItem tsbPegarElemento;
        internal DevComponents.DotNetBar.ButtonItem btnAgregar;
        private DevComponents.DotNetBar.ButtonItem btnExportarExcel;
        private DevComponents.DotNetBar.LabelItem labelItem3;

        /// <summary>
        /// Disposes the designer container, which owns cmsArbol, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: the title bar docked on top, the Guardar/Cerrar panel
        /// docked at the bottom, and the main panel filling the rest with the toolbar above the
        /// tree and inspector split. It also wires the form's load, shown, closing and closed
        /// events and the button click handlers. saveButton is the accept button and cancelButton
        /// the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageFavoritos));
            this.cmsArbol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tooltipFavoritos = new DevComponents.DotNetBar.SuperTooltip();
            this.btnAgregarPreparacion = new DevComponents.DotNetBar.ButtonItem();
            this.tsbAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbCortarElemento = new DevComponents.DotNetBar.ButtonItem();
            this.tsbCopiarElemento = new DevComponents.DotNetBar.ButtonItem();
            this.tsbPegarElemento = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.btnExportarArchivo = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportarArchivo = new DevComponents.DotNetBar.ButtonItem();
            this.btnRespaldar = new DevComponents.DotNetBar.ButtonItem();
            this.btnRestaurar = new DevComponents.DotNetBar.ButtonItem();
            this.saveButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.splitPreparaciones = new DevComponents.DotNetBar.Controls.CollapsibleSplitContainer();
            this.arbol = new EvleLia.VirtualTreeCw();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.controlPropiedades = new TormeRa.Controles.ucPropiedades();
            this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.btnCerrarPropiedades = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.metroToolbar2 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.tsbBuscar = new DevComponents.DotNetBar.ButtonItem();
            this.btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbDeshacer = new DevComponents.DotNetBar.ButtonItem();
            this.tsbRehacer = new DevComponents.DotNetBar.ButtonItem();
            this.btnPortapapeles = new DevComponents.DotNetBar.ButtonItem();
            this.tsbModificarElemento = new DevComponents.DotNetBar.ButtonItem();
            this.tsbBorrarElemento = new DevComponents.DotNetBar.ButtonItem();
            this.tsbSubirElemento = new DevComponents.DotNetBar.ButtonItem();
            this.tsbBajarElemento = new DevComponents.DotNetBar.ButtonItem();
            this.tsbOrdenar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbExpandir = new DevComponents.DotNetBar.ButtonItem();
            this.tsbContraer = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportarExcel = new DevComponents.DotNetBar.ButtonItem();
            this.btnExportarExcel = new DevComponents.DotNetBar.ButtonItem();
            this.btnPropiedades = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuSistema = new DevComponents.DotNetBar.ButtonItem();
            this.btnArchivo = new DevComponents.DotNetBar.ButtonItem();
            this.barTitulo = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelEncabezado = new DevComponents.DotNetBar.LabelItem();
            this.btnMaximizar = new DevComponents.DotNetBar.ButtonItem();
            this.btnCerrar = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.miniToolStrip = new EvleLia.MyToolstrip();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPreparaciones)).BeginInit();
            this.splitPreparaciones.Panel1.SuspendLayout();
            this.splitPreparaciones.Panel2.SuspendLayout();
            this.splitPreparaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsArbol
            // 
            this.cmsArbol.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsArbol.Name = "contextMenuStrip1";
            this.cmsArbol.Size = new System.Drawing.Size(61, 4);
            this.cmsArbol.Opening += new System.ComponentModel.CancelEventHandler(this.cmsArbol_Opening);
            // 
            // tooltipFavoritos
            // 
            this.tooltipFavoritos.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)17);
            this.tooltipFavoritos.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            // 
            // btnAgregarPreparacion
            // 
            this.btnAgregarPreparacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregarPreparacion.ImagePaddingHorizontal = 16;
            this.btnAgregarPreparacion.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAgregarPreparacion.Name = "btnAgregarPreparacion";
            this.btnAgregarPreparacion.Text = "Preparación";
            // 
            // tsbAgregar
            // 
            this.tsbAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbAgregar.ImagePaddingHorizontal = 16;
            this.tsbAgregar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tsbAgregar.Name = "tsbAgregar";
            this.tsbAgregar.Text = "Alimento";
            // 
            // tsbCortarElemento
            // 
            this.tsbCortarElemento.BeginGroup = true;
            this.tsbCortarElemento.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tsbCortarElemento.Name = "tsbCortarElemento";
            this.tsbCortarElemento.Text = "Cortar";
            // 
            // tsbCopiarElemento
            // 
            this.tsbCopiarElemento.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tsbCopiarElemento.Name = "tsbCopiarElemento";
            this.tsbCopiarElemento.Text = "Copiar";
            // 
            // tsbPegarElemento
            // 
            this.tsbPegarElemento.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tsbPegarElemento.Name = "tsbPegarElemento";
            this.tsbPegarElemento.Text = "Pegar";
            // 
            // labelItem3
            // 
            this.labelItem3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem3.FontBold = true;
            this.labelItem3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 1;
            this.labelItem3.PaddingTop = 1;
            this.labelItem3.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem3.Text = "  Archivo";
            // 
            // btnExportarArchivo
            // 
            this.btnExportarArchivo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportarArchivo.Name = "btnExportarArchivo";
            this.btnExportarArchivo.Symbol = "\uf0c7";
            this.btnExportarArchivo.Text = "Guardar como";
            // 
            // btnImportarArchivo
            // 
            this.btnImportarArchivo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImportarArchivo.Name = "btnImportarArchivo";
            this.btnImportarArchivo.Symbol = "\uf07c";
            this.btnImportarArchivo.Text = "Cargar";
            // 
            // btnRespaldar
            // 
            this.btnRespaldar.BeginGroup = true;
            this.btnRespaldar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRespaldar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRespaldar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRespaldar.Name = "btnRespaldar";
            this.btnRespaldar.Symbol = "57941";
            this.btnRespaldar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnRespaldar.Text = "Copia de seguridad";
            // 
            // btnRestaurar
            // 
            this.btnRestaurar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRestaurar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRestaurar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRestaurar.Name = "btnRestaurar";
            this.btnRestaurar.Symbol = "59571";
            this.btnRestaurar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnRestaurar.Text = "Restaurar";
            // 
            // saveButton
            // 
            this.saveButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.saveButton.Location = new System.Drawing.Point(1030, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(88, 29);
            this.saveButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.saveButton.TabIndex = 37;
            this.saveButton.Text = "Guardar";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(1124, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 29);
            this.cancelButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.cancelButton.TabIndex = 36;
            this.cancelButton.Text = "Cerrar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.panelEx1.Controls.Add(this.splitPreparaciones);
            this.panelEx1.Controls.Add(this.metroToolbar2);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 40);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1224, 465);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 34;
            this.panelEx1.Text = "panelEx1";
            // 
            // splitPreparaciones
            // 
            this.splitPreparaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPreparaciones.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitPreparaciones.ForeColor = System.Drawing.Color.Black;
            this.splitPreparaciones.Location = new System.Drawing.Point(0, 34);
            this.splitPreparaciones.Name = "splitPreparaciones";
            this.splitPreparaciones.Panel1.Controls.Add(this.arbol);
            this.splitPreparaciones.Panel1.ForeColor = System.Drawing.Color.Black;
            this.splitPreparaciones.Panel2.Controls.Add(this.controlPropiedades);
            this.splitPreparaciones.Panel2.Controls.Add(this.metroToolbar4);
            this.splitPreparaciones.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitPreparaciones.Size = new System.Drawing.Size(1224, 431);
            this.splitPreparaciones.SplitterDistance = 778;
            this.splitPreparaciones.SplitterWidth = 20;
            this.splitPreparaciones.TabIndex = 34;
            // 
            // arbol
            // 
            this.arbol.BackColor = System.Drawing.Color.White;
            this.arbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbol.EditOnKeyPress = true;
            this.arbol.Editors.Add(this.EditorTexto);
            this.arbol.Editors.Add(this.EditorUniversal);
            this.arbol.Editors.Add(this.EditorDecimal);
            this.arbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.arbol.ForeColor = System.Drawing.Color.Black;
            this.arbol.HeaderHeight = 36;
            this.arbol.Location = new System.Drawing.Point(0, 0);
            this.arbol.Name = "arbol";
            this.arbol.NavegacionConEnter = true;
            this.arbol.SelectBeforeEdit = true;
            this.arbol.SelectionMode = (Infralution.Controls.VirtualTree.SelectionMode)2;
            this.arbol.ShowRootRow = false;
            this.arbol.Size = new System.Drawing.Size(778, 431);
            this.arbol.TabIndex = 8;
            this.arbol.GetContextMenuStrip += new Infralution.Controls.VirtualTree.GetContextMenuStripHandler(this.ArbolMenu_GetContextMenuStrip);
            // 
            // EditorTexto
            // 
            this.EditorTexto.Control = this.textBox1;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Visible = false;
            // 
            // EditorUniversal
            // 
            this.EditorUniversal.Control = this.universalEditBox1;
            // 
            // universalEditBox1
            // 
            this.universalEditBox1.Location = new System.Drawing.Point(0, 0);
            this.universalEditBox1.Name = "universalEditBox1";
            this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
            this.universalEditBox1.TabIndex = 0;
            this.universalEditBox1.Visible = false;
            // 
            // EditorDecimal
            // 
            this.EditorDecimal.Control = this.numericUpDown1;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new System.Drawing.Point(0, 0);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown1.TabIndex = 0;
            this.numericUpDown1.Visible = false;
            // 
            // controlPropiedades
            // 
            this.controlPropiedades.BackColor = System.Drawing.Color.White;
            this.controlPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPropiedades.EsObjectoTemporal = false;
            this.controlPropiedades.ForeColor = System.Drawing.Color.Black;
            this.controlPropiedades.GrillaPropiedadesActiva = true;
            this.controlPropiedades.ItemArbol = null;
            this.controlPropiedades.ListadoItemArbol = null;
            this.controlPropiedades.Location = new System.Drawing.Point(0, 26);
            this.controlPropiedades.Name = "controlPropiedades";
            this.controlPropiedades.Size = new System.Drawing.Size(426, 405);
            this.controlPropiedades.TabIndex = 12;
            // 
            // metroToolbar4
            // 
            this.metroToolbar4.BackColor = System.Drawing.Color.White;
            this.metroToolbar4.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.metroToolbar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar4.ContainerControlProcessDialogKey = true;
            this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar4.DragDropSupport = true;
            this.metroToolbar4.ExpandButtonVisible = false;
            this.metroToolbar4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar4.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.btnCerrarPropiedades,
            this.labelItem1});
            this.metroToolbar4.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroToolbar4.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar4.Name = "metroToolbar4";
            this.metroToolbar4.Size = new System.Drawing.Size(426, 26);
            this.metroToolbar4.TabIndex = 49;
            this.metroToolbar4.Text = "metroToolbar4";
            // 
            // labelItem7
            // 
            this.labelItem7.FontBold = true;
            this.labelItem7.ForeColor = System.Drawing.Color.White;
            this.labelItem7.ImageTextSpacing = 8;
            this.labelItem7.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingLeft = 8;
            this.labelItem7.Text = "Inspector";
            // 
            // btnCerrarPropiedades
            // 
            this.btnCerrarPropiedades.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrarPropiedades.Name = "btnCerrarPropiedades";
            this.btnCerrarPropiedades.Symbol = "\uf00d";
            this.btnCerrarPropiedades.SymbolColor = System.Drawing.Color.White;
            this.btnCerrarPropiedades.SymbolSize = 12F;
            this.btnCerrarPropiedades.Text = "buttonItem3";
            this.btnCerrarPropiedades.Click += new System.EventHandler(this.btnCerrarPropiedades_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Symbol = "58409";
            this.labelItem1.SymbolColor = System.Drawing.Color.White;
            this.labelItem1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelItem1.SymbolSize = 12F;
            // 
            // metroToolbar2
            // 
            this.metroToolbar2.BackColor = System.Drawing.Color.White;
            this.metroToolbar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar2.ContainerControlProcessDialogKey = true;
            this.metroToolbar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar2.DragDropSupport = true;
            this.metroToolbar2.ExpandButtonVisible = false;
            this.metroToolbar2.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar2.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbBuscar,
            this.btnAgregar,
            this.tsbDeshacer,
            this.tsbRehacer,
            this.btnPortapapeles,
            this.tsbModificarElemento,
            this.tsbBorrarElemento,
            this.tsbSubirElemento,
            this.tsbBajarElemento,
            this.tsbOrdenar,
            this.tsbExpandir,
            this.tsbContraer,
            this.btnImportarExcel,
            this.btnExportarExcel,
            this.btnPropiedades,
            this.btnMenuSistema,
            this.btnArchivo});
            this.metroToolbar2.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroToolbar2.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar2.Name = "metroToolbar2";
            this.metroToolbar2.Size = new System.Drawing.Size(1224, 34);
            this.metroToolbar2.TabIndex = 33;
            this.metroToolbar2.Text = "metroToolbar2";
            // 
            // tsbBuscar
            // 
            this.tsbBuscar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbBuscar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.tsbBuscar.Name = "tsbBuscar";
            this.tsbBuscar.Symbol = "\uf002";
            this.tsbBuscar.Text = "Buscar";
            // 
            // btnAgregar
            // 
            this.btnAgregar.AutoExpandOnClick = true;
            this.btnAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAgregar.ShowSubItems = false;
            this.btnAgregar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregarPreparacion,
            this.tsbAgregar});
            this.btnAgregar.Symbol = "57390";
            this.btnAgregar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregar.Text = "Agregar";
            // 
            // tsbDeshacer
            // 
            this.tsbDeshacer.BeginGroup = true;
            this.tsbDeshacer.Name = "tsbDeshacer";
            this.tsbDeshacer.Text = "Deshacer";
            // 
            // tsbRehacer
            // 
            this.tsbRehacer.Name = "tsbRehacer";
            this.tsbRehacer.Text = "Rehacer";
            // 
            // btnPortapapeles
            // 
            this.btnPortapapeles.AutoExpandOnClick = true;
            this.btnPortapapeles.Name = "btnPortapapeles";
            this.btnPortapapeles.ShowSubItems = false;
            this.btnPortapapeles.SplitButton = true;
            this.btnPortapapeles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbCortarElemento,
            this.tsbCopiarElemento,
            this.tsbPegarElemento});
            this.btnPortapapeles.Symbol = "57679";
            this.btnPortapapeles.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPortapapeles.SymbolSize = 16F;
            this.btnPortapapeles.Text = "Portapapeles";
            // 
            // tsbModificarElemento
            // 
            this.tsbModificarElemento.Name = "tsbModificarElemento";
            this.tsbModificarElemento.Text = "Editar";
            // 
            // tsbBorrarElemento
            // 
            this.tsbBorrarElemento.Name = "tsbBorrarElemento";
            this.tsbBorrarElemento.Text = "Borrar";
            // 
            // tsbSubirElemento
            // 
            this.tsbSubirElemento.BeginGroup = true;
            this.tsbSubirElemento.Name = "tsbSubirElemento";
            this.tsbSubirElemento.Text = "Subir";
            // 
            // tsbBajarElemento
            // 
            this.tsbBajarElemento.Name = "tsbBajarElemento";
            this.tsbBajarElemento.Text = "Bajar";
            // 
            // tsbOrdenar
            // 
            this.tsbOrdenar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbOrdenar.Name = "tsbOrdenar";
            this.tsbOrdenar.Text = "Ordenar";
            // 
            // tsbExpandir
            // 
            this.tsbExpandir.BeginGroup = true;
            this.tsbExpandir.Name = "tsbExpandir";
            this.tsbExpandir.Text = "Expandir";
            // 
            // tsbContraer
            // 
            this.tsbContraer.Name = "tsbContraer";
            this.tsbContraer.Text = "Contraer";
            this.tsbContraer.Click += new System.EventHandler(this.ContraerTodo_Click);
            // 
            // btnImportarExcel
            // 
            this.btnImportarExcel.BeginGroup = true;
            this.btnImportarExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImportarExcel.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnImportarExcel.Name = "btnImportarExcel";
            this.btnImportarExcel.Symbol = "\uf019";
            this.btnImportarExcel.Text = "Importar";
            // 
            // btnExportarExcel
            // 
            this.btnExportarExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportarExcel.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnExportarExcel.Name = "btnExportarExcel";
            this.btnExportarExcel.Symbol = "\uf093";
            this.btnExportarExcel.Text = "Exportar";
            // 
            // btnPropiedades
            // 
            this.btnPropiedades.BeginGroup = true;
            this.btnPropiedades.Checked = true;
            this.btnPropiedades.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.btnPropiedades.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPropiedades.Name = "btnPropiedades";
            this.btnPropiedades.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPropiedades.ShowSubItems = false;
            this.tooltipFavoritos.SetSuperTooltip(this.btnPropiedades, new DevComponents.DotNetBar.SuperTooltipInfo("Inspector", "", "Muestra u oculta el panel inspector.  Sirve para consultar o cambiar las propiedades del elemento seleccionado.", null, null, (DevComponents.DotNetBar.eTooltipColor)7));
            this.btnPropiedades.Symbol = "58409";
            this.btnPropiedades.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPropiedades.Text = "Inspector";
            this.btnPropiedades.Click += new System.EventHandler(this.btnPropiedades_Click);
            // 
            // btnMenuSistema
            // 
            this.btnMenuSistema.AutoExpandOnClick = true;
            this.btnMenuSistema.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMenuSistema.Name = "btnMenuSistema";
            this.btnMenuSistema.ShowSubItems = false;
            this.btnMenuSistema.SplitButton = true;
            this.btnMenuSistema.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.btnExportarArchivo,
            this.btnImportarArchivo,
            this.btnRespaldar,
            this.btnRestaurar});
            this.tooltipFavoritos.SetSuperTooltip(this.btnMenuSistema, new DevComponents.DotNetBar.SuperTooltipInfo("Más", "", "Muestra opciones adicionales", null, null, (DevComponents.DotNetBar.eTooltipColor)7));
            this.btnMenuSistema.Symbol = "\uf141";
            this.btnMenuSistema.Text = "Más";
            this.btnMenuSistema.ExpandChange += new System.EventHandler(this.btnMenuSistema_ExpandChange);
            // 
            // btnArchivo
            // 
            this.btnArchivo.AutoExpandOnClick = true;
            this.btnArchivo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnArchivo.ColorTable = (DevComponents.DotNetBar.eButtonColor)1;
            this.btnArchivo.FontBold = true;
            this.btnArchivo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnArchivo.Name = "btnArchivo";
            this.btnArchivo.ShowSubItems = false;
            this.btnArchivo.SplitButton = true;
            this.btnArchivo.Symbol = "\uf0f6";
            this.btnArchivo.Text = "Más";
            this.btnArchivo.Visible = false;
            this.btnArchivo.Click += new System.EventHandler(this.btnArchivo_Click);
            // 
            // barTitulo
            // 
            this.barTitulo.BackColor = System.Drawing.Color.White;
            this.barTitulo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barTitulo.ContainerControlProcessDialogKey = true;
            this.barTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTitulo.DragDropSupport = true;
            this.barTitulo.ExpandButtonVisible = false;
            this.barTitulo.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.barTitulo.ForeColor = System.Drawing.Color.Black;
            this.barTitulo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelEncabezado,
            this.btnMaximizar,
            this.btnCerrar});
            this.barTitulo.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.barTitulo.Location = new System.Drawing.Point(0, 0);
            this.barTitulo.Name = "barTitulo";
            this.barTitulo.Size = new System.Drawing.Size(1224, 40);
            this.barTitulo.TabIndex = 88;
            // 
            // labelEncabezado
            // 
            this.labelEncabezado.FontBold = true;
            this.labelEncabezado.ImageTextSpacing = 16;
            this.labelEncabezado.Name = "labelEncabezado";
            this.labelEncabezado.Symbol = "59448";
            this.labelEncabezado.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.labelEncabezado.Text = "Preparaciones personalizadas";
            // 
            // btnMaximizar
            // 
            this.btnMaximizar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMaximizar.Name = "btnMaximizar";
            this.btnMaximizar.Symbol = "\uf096";
            this.btnMaximizar.Text = "Maximizar";
            this.btnMaximizar.Tooltip = "Maximizar";
            this.btnMaximizar.Click += new System.EventHandler(this.btnMaximizar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Symbol = "\uf00d";
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Tooltip = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.panelEx2.Controls.Add(this.saveButton);
            this.panelEx2.Controls.Add(this.cancelButton);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 505);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1224, 56);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 92;
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.miniToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.miniToolStrip.Location = new System.Drawing.Point(33, 4);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.miniToolStrip.Size = new System.Drawing.Size(871, 27);
            this.miniToolStrip.TabIndex = 0;
            // 
            // PageFavoritos
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(1224, 561);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.barTitulo);
            this.Controls.Add(this.panelEx2);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageFavoritos";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PageEditorPlan_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PageEditorPlan_FormClosed);
            this.Load += new System.EventHandler(this.PageEditorPlan_Load);
            this.Shown += new System.EventHandler(this.PageEditorPlan_Shown);
            this.panelEx1.ResumeLayout(false);
            this.splitPreparaciones.Panel1.ResumeLayout(false);
            this.splitPreparaciones.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPreparaciones)).EndInit();
            this.splitPreparaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.arbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
