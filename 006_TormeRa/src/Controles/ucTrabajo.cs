/*
 * Hosts the work area: a split with the cycle-of-menus view on top and the menu list below, above
 * a collapsible messages pane. Most state lives in the main form, reached through Mp, and in the
 * project from Configuracion; this control wires that state together. Load fills the
 * group-comparison combo and subscribes to property edits. ActualizarInterface binds the form's
 * check items to project commands and subscribes to them. The Activar... methods switch which
 * panes show, and the command handlers keep paired options opposite before rebuilding the trees
 * and marking the project modified.
 */
using IxveLin;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using MenusPlus.Domain.Tipos;
using TormeRa.Dialogos;
using System;
using System.Windows.Forms;
using System.Linq;
using VelvaTix;

namespace TormeRa.Controles
{
    public partial class ucTrabajo : UserControl
    {
        // Properties
        [System.ComponentModel.Browsable(false)]
        protected internal DevComponents.DotNetBar.CrumbBar ControlRuta => Mp.barraSeleccion.Ruta;
        /// <summary>
        /// Resolves the container for the selected item. A CIAContenido yields its PlanAlimentacion
        /// when set, otherwise itself. Diet containers and plans yield themselves, and any other
        /// item yields its Contenedor. For example, a content whose plan is null returns that
        /// content.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        internal CIACustomContenedor ContenedorRuta => ItemRuta switch
        {
            CIAContenido contenido => (CIACustomContenedor)contenido.PlanAlimentacion ?? contenido,
            CIAContenedorDieta contenedorDieta => contenedorDieta,
            (CIAPlanAlimentacion plan) => plan,
            _ => ItemRuta.Contenedor
        };
        /// <summary>
        /// Created only in the constructor outside design time, so it stays null in the designer.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        internal DlgAgregar DlgAgregar { get; private set; }
        [System.ComponentModel.Browsable(false)]
        internal CIAItemArbol ItemRuta => ControlMenus.ContenedorSeleccionado;
        /// <summary>
        /// Set once in the constructor from LicenseManager. When true, the constructor and Load
        /// skip the runtime setup that reaches into the main form and the project.
        /// </summary>
        private readonly bool _designMode;
        
        // Campos privados
        private DevComponents.DotNetBar.ButtonItem _biAgregar;
        /// <summary>
        /// True while the cycle pane (Panel1) is showing. FocoEnArbol uses it to pick which control
        /// gets focus.
        /// </summary>
        public bool EsCicloActivo => !this.splitVista.Panel1Collapsed;
        /// <summary>
        /// Points at the main form's comparison combo. It is assigned in Load, so it is null before
        /// Load runs.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem _cbTipoComparar;
        /// <summary>
        /// Holds one wrapper per comparison mode, in the order shown in the combo. The first entry
        /// is No, which the CompararGrupos setter relies on when it selects Items[0].
        /// </summary>
        private System.Collections.Generic.List<EnumDescription> _listaCompararGrupo;

        // Enum Description interno
        public class EnumDescription
        {
            private CompararGrupo _valor;
            public CompararGrupo Valor => _valor;
            
            public EnumDescription(CompararGrupo valor)
            {
                this._valor = valor;
            }
            
            /// <summary>
            /// Returns the enum's description text, which is what a list control displays for this
            /// object when it falls back to ToString.
            /// </summary>
            public override string ToString()
            {
                return _valor.GetDescription();
            }
        }

        /// <summary>
        /// Most members reach the main form through this static instance.
        /// </summary>
        public FormMenusPlus Mp => FormMenusPlus.Principal;
        [System.ComponentModel.Browsable(false)]
        internal ucPropiedades Propiedades => Mp.ControlSeleccion.ControlPropiedades;
        [System.ComponentModel.Browsable(false)]
        internal CProyectoMenus Proyecto => Configuracion.Proyecto;
        
        // Métodos
        public ucTrabajo()
        {
            InitializeComponent();
            // The design-time check runs after InitializeComponent, so the designer still gets the
            // full layout before the runtime objects are skipped.
            _designMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;

            if (_designMode)
                return;

            DlgAgregar = new Dialogos.DlgAgregar();
            _biAgregar = new DevComponents.DotNetBar.ButtonItem();
            _biAgregar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            _biAgregar.Text = "Agregar";
            _biAgregar.Name = "biAgregar";
            _biAgregar.Symbol = "\xF055";//símbolo picto "más en circulo"
            // The messages pane starts hidden. Its tab close box collapses it again through
            // SuperTabControl1_ControlBox_CloseBox_Click.
            this.splitMensajes.Panel2Collapsed = true;
        }

        private void ucTrabajo_Load(object sender, EventArgs e)
        {
            if (_designMode)
                return;
            // Clears any previous search, then hooks property edits so each edited tree item
            // refreshes the path bar, the trees and the cycle through DoActualizarItemArbol.
            Mp.controlBuscarEnProyecto.LimpiarBuscar();
            Propiedades.OnActualizarItemArbol += DoActualizarItemArbol;
            Mp.stripGrupos.ControlBox.ShowToolTip();


            _cbTipoComparar = Mp.cboxCompararGrupos;
            _listaCompararGrupo = new System.Collections.Generic.List<EnumDescription>
            {
                new EnumDescription(CompararGrupo.No),
                new EnumDescription(CompararGrupo.PesoNeto),
                new EnumDescription(CompararGrupo.PesoBruto),
                new EnumDescription(CompararGrupo.PesoCocido),
                new EnumDescription(CompararGrupo.Porcion),
                new EnumDescription(CompararGrupo.Cantidad),
                new EnumDescription(CompararGrupo.PesoServido)
            };
            _cbTipoComparar.DisplayMember = "Description";
            _cbTipoComparar.Items.AddRange(_listaCompararGrupo.ToArray());
            _cbTipoComparar.SelectedItem = _listaCompararGrupo.Find(x => x.Valor == CompararGrupo.No);
            // Items are added and No is selected before this handler is attached, so the initial
            // selection does not trigger OnCompararGrupos.
            _cbTipoComparar.SelectedIndexChanged += OnCompararGrupos;
            // Starts in menus-only view by collapsing the cycle pane.
            this.ActivarVerMenus();
        }

        internal void comboCiclos_Click(object sender, EventArgs e)
        {
            // Guards against the main form, its cycle control or its tree manager not existing
            // yet.
            if (Mp?.ControlCiclo?.ManArbol != null)
            {
                // Any selection that is not a container falls back to the project's whole Planes
                // set as the cycle container.
                if (Mp.comboCiclos.SelectedItem is CIACustomContenedor seleccionado)
                {
                    Mp.ControlCiclo.ManArbol.ContenedorCiclo = seleccionado;
                }
                else
                {
                    Mp.ControlCiclo.ManArbol.ContenedorCiclo = Proyecto.Planes;
                }
            }
        }

        private void ActualizarColumnas(object sender, EventArgs e)
        {
            // When a switch raises the command, its Value is copied into the command's Checked, so
            // every item bound to that command shows the same state.
            DevComponents.DotNetBar.SwitchButtonItem boton = sender as DevComponents.DotNetBar.SwitchButtonItem;
            if (boton != null)
                boton.Command.Checked = boton.Value;

            // Then the trees are rebuilt with the new columns, and the project is flagged as
            // modified.
            FormMenusPlus.Principal?.RecostruirArboles(true);

            Proyecto.Modificado = true;
        }

        private void ModificarMenu_Closed(object sender, EventArgs e)
        {
            DlgModificarMenu dlg = (sender as DlgModificarMenu);
            // Only an OK result copies the name, portion and description back to the plan.
            // SincronizarItem is called after those fields change, and the menu tabs are then
            // rebuilt.
            if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                CIAPlanAlimentacion plan = dlg.Plan;
                plan.Nombre = dlg.Nombre;
                plan.Porcion = dlg.Porcion;
                plan.Descripcion = dlg.Descripcion;
                plan.SincronizarItem();
                Mp.ConstruirPestañasMenus();
                Mp.Proyecto.Modificado = true;
            }
        }

        private void cboGrupoActual_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while a new project is loading, so filling the combo does not trigger tree
            // rebuilds.
            if (Mp.cargandoNuevoProyecto) return;
            Mp.ActualizarArboles(false);
        }

        private void tsbDetalles_CheckStateChanged(object sender, EventArgs e)
        {
        }

        internal void ActivarVerDetalles()
        {
        }

        internal void ActivarVerRecomendaciones()
        {
        }

        internal void ActivarVerMenus()
        {
            // Collapsing Panel1 leaves only the menu list visible.
            this.splitVista.Panel1Collapsed = true;
        }

        internal void ActivarVerCiclo()
        {
            // Collapsing Panel2 hides the menu list, and CargarCiclo then fills the cycle view.
            this.splitVista.Panel2Collapsed = true;
            this.Mp.ControlCiclo.CargarCiclo();
        }

        internal void ActivarVerCicloMenus()
        {
            // Both panes are shown, and the cycle is reloaded here as well.
            this.splitVista.Panel1Collapsed = false;
            this.splitVista.Panel2Collapsed = false;
            this.Mp.ControlCiclo.CargarCiclo();
        }

        internal void ActivarVerUtilizados()
        {
        }

        internal void ActivarVerObservaciones()
        {
        }

        public void ActivarVerAntropometria()
        {
        }

        public void MostrarEstado(string estado)
        {
            // Refresh repaints the strip at once instead of waiting for the message loop.
            this.LabelEstado.Text = estado;
            this.BarraEstado.Refresh();
        }

        private void btnNuevoMenu_Click(object sender, EventArgs e)
        {
            Mp.NuevoMenu();
        }

        internal void ConfigurarAgregar(CIAItemArbol itemArbol)
        {
        }

        internal void ActualizarInterface()
        {
            // Each option and its "2" duplicate on the main form get the same project command
            // through the chained assignment, so toggling either one updates both.
            Mp.chkDescripcion.Command = Mp.chkDescripcion2.Command = Proyecto.VerDescripcion;
            Mp.chkCosto.Command = Mp.chkCosto2.Command = Proyecto.VerCosto;
            Mp.chkPesoBruto.Command = Mp.chkPesoBruto2.Command = Proyecto.VerPesoBruto;
            Mp.chkPesoCocido.Command = Mp.chkPesoCocido2.Command = Proyecto.VerPesoCocido;
            Mp.chkCantidad.Command = Mp.chkCantidad2.Command = Proyecto.VerCantidad;
            Mp.chkFuente.Command = Mp.chkFuente2.Command = Proyecto.VerFuente;
            // The edible-part option has a single item and no duplicate.
            Mp.chkParteComestible.Command = Proyecto.VerPC;
            Mp.chkNombreconFuente.Command = Mp.chkNombreconFuente2.Command = Proyecto.VerNombreConFuente;
            Mp.chkFrecuencia.Command = Mp.chkFrecuencia2.Command = Proyecto.VerFrecuencia;
            Mp.chkPorcion.Command = Mp.chkPorcion2.Command = Proyecto.VerPorcion;
            Mp.chkPorcentajeObjetivo.Command = Mp.chkPorcentajeObjetivo2.Command = Proyecto.VerObjetivoComida;
            Mp.switchAlertasPorAMDR.Command = Mp.switchAlertarPorAMDR2.Command = Proyecto.UsarAlertasAMDR;
            Mp.switchCaloriasTotalesAMDR.Command = Mp.switchCaloriasTotalesAMDR2.Command = Proyecto.UsarAmdrTotal;
            
            
            // Column commands all route to ActualizarColumnas. Alert and AMDR commands get
            // handlers that also keep their paired command in step before rebuilding columns.
            Proyecto.VerDescripcion.Executed += ActualizarColumnas;
            Proyecto.VerPesoBruto.Executed += ActualizarColumnas;
            Proyecto.VerPesoCocido.Executed += ActualizarColumnas;
            Proyecto.VerCantidad.Executed += ActualizarColumnas;
            Proyecto.VerCosto.Executed += ActualizarColumnas;
            Proyecto.VerFuente.Executed += ActualizarColumnas;
            Proyecto.VerPC.Executed += ActualizarColumnas;
            Proyecto.VerNombreConFuente.Executed += ActualizarColumnas;
            Proyecto.VerFrecuencia.Executed += ActualizarColumnas;
            Proyecto.VerPorcion.Executed += ActualizarColumnas;
            Proyecto.VerObjetivoComida.Executed += ActualizarColumnas;
            Proyecto.UsarAlertasAMDR.Executed += ActualizarUsarAlertasAMDR;
            Proyecto.UsarAlertasGramos.Executed += ActualizarUsarAlertasGramos;
            Proyecto.UsarAMDRSumatoria.Executed += ActualizarAmdrSumatoria;
            Proyecto.UsarAmdrTotal.Executed += ActualizarAmdrTotal;
        }

        private void ActualizarUsarAlertasAMDR(object sender, EventArgs e)
        {
            // A ButtonItem sender, or any sender other than a CheckBoxItem, flips UsarAlertasAMDR.
            // A CheckBoxItem sender leaves it as it is.
            if (sender is DevComponents.DotNetBar.ButtonItem)
                Proyecto.UsarAlertasAMDR.Checked = !Proyecto.UsarAlertasAMDR.Checked;
            else if (!(sender is DevComponents.DotNetBar.CheckBoxItem))
                Proyecto.UsarAlertasAMDR.Checked = !Proyecto.UsarAlertasAMDR.Checked;

            // AMDR alerts and gram alerts are kept opposite: if AMDR ends up true, gram alerts
            // become false.
            Proyecto.UsarAlertasGramos.Checked = !Proyecto.UsarAlertasAMDR.Checked;
            this.ActualizarColumnas(sender, e);
        }

        private void ActualizarUsarAlertasGramos(object sender, EventArgs e)
        {
            // Gram alerts are derived from the AMDR command rather than toggled, so they stay its
            // opposite.
            Proyecto.UsarAlertasGramos.Checked = !Proyecto.UsarAlertasAMDR.Checked;
            this.ActualizarColumnas(sender, e);
        }

        private void ActualizarAmdrSumatoria(object sender, EventArgs e)
        {
            // Sumatoria and total are complementary, so checking Sumatoria unchecks total. After
            // the columns are rebuilt, the VCT chart and the selection view are refreshed for the
            // new mode.
            Proyecto.UsarAmdrTotal.Checked = !Proyecto.UsarAMDRSumatoria.Checked;
            this.ActualizarColumnas(sender, e);
            Mp.controlMenuActual.ActualizarGraficoVCT();
            Mp.ControlSeleccion.DoCambioItem();
        }

        private void ActualizarAmdrTotal(object sender, EventArgs e)
        {
            // A button flips total, and a switch sets total from its Value. For example, a switch
            // turned on makes total true and Sumatoria false. Any other sender keeps the current
            // value.
            if (sender is DevComponents.DotNetBar.ButtonItem)
                Proyecto.UsarAmdrTotal.Checked = !Proyecto.UsarAmdrTotal.Checked;
            else if (sender is DevComponents.DotNetBar.SwitchButtonItem interruptor)
                Proyecto.UsarAmdrTotal.Checked = interruptor.Value;
                
            Proyecto.UsarAMDRSumatoria.Checked = !Proyecto.UsarAmdrTotal.Checked;
            this.ActualizarColumnas(sender, e);
            Mp.controlMenuActual.ActualizarGraficoVCT();
            Mp.ControlSeleccion.DoCambioItem();
        }

        private void DoActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            // Runs on each property edit: shows the item's path, refreshes the trees, and
            // validates the cycle only for a non-null item.
            Mp.barraSeleccion.MostrarRuta(itemarbol);
            Mp.ActualizarArboles(false);
            if (itemarbol != null)
            {
                ControlCiclo.ValidarActualizarCiclo(itemarbol, propiedad);
            }
        }

        public void AjustarImagenes()
        {
        }

        private void gridAntropometria_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
        }

        private void txtObservaciones_TextChanged(object sender, EventArgs e)
        {
            // Nothing is saved while menus are loading or the project is read-only.
            if (Mp.ManejadorMenus._cargando) return;
            if (Mp.SoloLectura) return;
            // BeginInvoke posts the save to the UI message queue, so it runs after the current
            // TextChanged handling completes.
            this.BeginInvoke(new Action(() =>
                                   {
                                       Mp.ManejadorMenus.MenuModificado(false);
                                       Mp.ManejadorMenus.GuardarObservaciones();
                                   }));
        }

        internal void CargarPestañasGrupos()
        {
            ListaGrupoEtario grupos = Proyecto.GruposEtarios;
            var pestañas = Mp.stripGrupos.Tabs.OfType<DevComponents.DotNetBar.SuperTabItem>().ToArray();
            int numtab = pestañas.Count();
            int numgrupos = grupos.Count;
            // Extra tabs are removed from the front. With 5 tabs and 3 groups, the first 2 go and
            // 3 remain.
            if (numtab > numgrupos)
            {
                for (int i = 0; i < numtab - numgrupos; i++)
                {
                    Mp.stripGrupos.Tabs.Remove(pestañas[i]);
                }
            }
            // The tab list is re-read after removal. Existing tabs are then renamed by index and
            // missing ones inserted: with 1 tab and 3 groups, tab 0 is renamed and tabs are
            // inserted at 1 and 2.
            pestañas = Mp.stripGrupos.Tabs.OfType<DevComponents.DotNetBar.SuperTabItem>().ToArray();
            numtab = pestañas.Count();
            for (int j = 0; j < grupos.Count; j++)
            {
                if (numtab <= j)
                {
                    DevComponents.DotNetBar.SuperTabItem pestaña = new DevComponents.DotNetBar.SuperTabItem
                    {
                        Text = grupos[j].ToString(),
                        PredefinedColor = (DevComponents.DotNetBar.eTabItemColor)22
                    };

                    Mp.stripGrupos.Tabs.Insert(j, pestaña);
                }
                else
                {
                    pestañas[j].Text = grupos[j].ToString();
                }
            }
            // The selection is restored from the project. The strip is hidden only when there is
            // exactly one group.
            Mp.stripGrupos.SelectedTabIndex = Proyecto.IndiceGrupoActual;
            Mp.stripGrupos.Visible = (numgrupos != 1);

        }

        private void stripGrupos_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Skipped during project load or when there is no project, so loading does not
            // overwrite the stored group index.
            if (Mp.cargandoNuevoProyecto || Mp.Proyecto == null) return;
            Mp.Proyecto.IndiceGrupoActual = Mp.stripGrupos.SelectedTabIndex;
            Mp.ActualizarArboles(false);
        }

        internal bool CompararGrupos
        {
            // Comparing means the tree manager's VerGrupos is anything other than No.
            get => ControlMenus.ManArbol.VerGrupos != CompararGrupo.No;
            set
            {
                // Turning comparison off resets to No and selects the first combo entry, No.
                // Turning it on uses the combo's selection, defaulting to PesoNeto when no wrapper
                // is selected. VerGrupos then applies the result.
                if (!value)
                {
                    ControlMenus.ManArbol.VerGrupos = CompararGrupo.No;
                    _cbTipoComparar.SelectedItem = _cbTipoComparar.Items[0];
                }
                else
                {
                    ControlMenus.ManArbol.VerGrupos = (_cbTipoComparar.SelectedItem as EnumDescription)?.Valor ?? CompararGrupo.PesoNeto;
                }
                VerGrupos(ControlMenus.ManArbol.VerGrupos);
            }
        }

        private void OnCompararGrupos(object sender, EventArgs e)
        {
            // Any selection change in the combo turns comparison on with the newly selected mode
            // through the setter.
            CompararGrupos = true;
        }

        internal void VerGrupos(CompararGrupo valor)
        {
            // Nothing happens until the menu list has a tree manager.
            if (ControlMenus.ManArbol == null) return;
            ControlMenus.ManArbol.VerGrupos = valor;
            switch (valor)
            {
                case CompararGrupo.No:
                    // For No, nothing runs beyond storing the value.
                    if (Mp.vistaActual == AccionMenusPlus.vstAntropometria && Mp.vistaNueva != AccionMenusPlus.vstAntropometria)
                    {
                        return;
                    }
                    break;

                case CompararGrupo.PesoNeto:
                case CompararGrupo.PesoBruto:
                case CompararGrupo.PesoServido:
                case CompararGrupo.PesoCocido:
                case CompararGrupo.Porcion:
                case CompararGrupo.Cantidad:
                    // Comparison modes sync the combo to the value and rebuild the group columns
                    // of the menu tree. A value not listed throws ArgumentOutOfRangeException.
                    _cbTipoComparar.SelectedItem = _listaCompararGrupo.Find(x => x.Valor == valor);
                    Mp.Trabajo.ControlMenus.ManArbol.ActualizarColumnasGrupos();
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(valor), valor, null);
            }
        }

        private void wboxActualizacion_CloseClick(object sender, EventArgs e)
        {
        }

        private void wboxActualizacion_OptionsClick(object sender, EventArgs e)
        {
            // Runs the updates action with no sender or arguments.
            Mp.Acciones[AccionMenusPlus.pcosVerActualizaciones].Ejecutar(null, null);
        }

        private void SuperTabControl1_ControlBox_CloseBox_Click(object sender, EventArgs e)
        {
            // Closing the messages tab hides the whole pane rather than the tab, since
            // AutoCloseTabs is false.
            splitMensajes.Panel2Collapsed = true;
        }

        public void FocoEnArbol()
        {
            // Focus follows the visible view: the cycle control when its pane is showing,
            // otherwise the menu list.
            if (this.EsCicloActivo)
            {
                this.ControlCiclo.Focus();
            }
            else
            {
                this.ControlMenus.Focus();
            }
        }
    }
}
