/*
 * Shows RIEN intake-planning targets for one anthropometric record. One page holds a macronutrient
 * tree with its energy figures and macro grid, a second page holds a micronutrient tree with its
 * grid, and a side panel holds a consolidated recommendation tree. Load2 wires the two
 * ucArbolGrupos trees, fills the combos and grid columns, hands each tree its own copy of
 * Antropometria, then runs both recalculation handlers once. After an edit, the matching handler
 * recalculates the selected Antropometria2 and refreshes its grid. ActualizarNutrientes then
 * copies both trees' recommendations into the Objetivo entries of DatosGrupos[IndiceGrupoActual]
 * and rebuilds the consolidated tree, so Antropometria, DatosGrupos and IndiceGrupoActual must be
 * set before loading.
 */
using VelvaTix;
using IxveLin;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using MPBll.RIEN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public partial class ucPlaneacionIndividuo : UserControl
    {
        /// <summary>
        /// Captured once in the constructor, where LicenseManager.UsageMode reports designer use
        /// reliably; the Load handler checks it so no data loading runs inside the designer.
        /// </summary>
        private readonly bool _designMode;

        public ucPlaneacionIndividuo()
        {
            InitializeComponent();

            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            // The plantillaIndividuo field initializer has already run when the constructor body
            // starts, so these removals apply to a live descriptor. They hide the listed
            // Antropometria2 properties from the individual template.
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.Descripcion));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.IMCObjetivo));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.Fuente));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.Nombre));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.Diametros));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.Perimetros));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.Pliegues));
            plantillaIndividuo.RemoveProperty(nameof(Antropometria2.AntropometriaBrazo));
        }

        /// <summary>
        /// Skips all data work in the designer, where Antropometria and DatosGrupos are not set.
        /// </summary>
        private void ucPlaneacionIndividuo_Load(object sender, EventArgs e)
        {
            if (_designMode)
                return;

            Load2();
        }

        /// <summary>
        /// Order matters here. Handlers are attached first, and ManArbol is created and given its
        /// columns before MostrarPasoCalculoObjetivos, whose handler calls end in
        /// ManArbol.RebuildAll. Load2 is public, so it can be called directly, but each call adds
        /// the four handlers again and they would then fire more than once per event.
        /// </summary>
        public void Load2()
        {
            ucArbolGrupos1.OnRegistroModificado += ucArbolGruposPGSDMacro_RegistroModificado;
            ucArbolGrupos1.OnSelectionChanged += ucArbolGruposMacro_SelectionChanged;
            ucArbolGrupos2.OnRegistroModificado += ucArbolGruposPGCDMicro_RegistroModificado;
            ucArbolGrupos2.OnSelectionChanged += ucArbolGruposPGCDMicro_SelectionChanged;

            ConfigGridMicronutrientes();
            ConfigurarComboFormulas();
            ConfigurarIMCObjetivo();

            // EsGrupos is never set in this class, so it stays false and the title ends in
            // "Individuos".
            var tipoPlan = EsGrupos ? "Grupos" : "Individuos";
            Text = "Planeación de Ingesta RIEN - " + tipoPlan;

            ConfigurarArbolConsolidadoRec();
            ManArbol.Nutrientes.AddRange(IxveLin.AnalisisQuimico.Configuracion.Proyecto.Nutrientes);
            ManArbol.RecargarColumnas();

            EventosMacroActivos = true;

            MostrarPasoCalculoObjetivos();
        }

        /// <summary>
        /// Falls back to the root item when nothing is selected, so the edit handlers and
        /// ValidarAntropometria still have an object to work on.
        /// </summary>
        private object GetTreeSelectedItem(Infralution.Controls.VirtualTree.VirtualTree obj)
        {
            if (obj.SelectedItem != null)
                return obj.SelectedItem;
            else
                return obj.RootItem;
        }

        /// <summary>
        /// Runs after an edit in the macro tree. Only an Antropometria2 is recalculated and shown;
        /// for any other item, the tree rows and consolidated targets are still refreshed.
        /// </summary>
        private void ucArbolGruposPGSDMacro_RegistroModificado(object sender, EventArgs e)
        {
            var _sender = ((VirtualTree)sender);

            var selectedItem = GetTreeSelectedItem(_sender);
            var type = selectedItem?.GetType().Name;

            if (type == nameof(Antropometria2))
            {
                var item = (Antropometria2)selectedItem;
                // Recomputes InfoMacro on the item in place, and SetDatosMacro then reads the
                // updated values from it.
                MacroNutrientesBll3.GetMacroNutrientes(item, true, true, false);

                SetDatosMacro(item.InfoMacro);
            }

            _sender.UpdateRowData();

            ActualizarNutrientes();

            SetObjectsPGIndividuo();
        }

        /// <summary>
        /// Shows the stored macro results of whichever node is selected, with no recalculation.
        /// </summary>
        private void ucArbolGruposMacro_SelectionChanged(object sender, EventArgs e)
        {
            var obj = ((VirtualTree)sender).SelectedItem;

            if (obj == null)
                return;

            SetObjectPGGrupos(obj);

            var type = obj.GetType().Name;
            if (type == nameof(GrupoGlobal))
            {
                var item = (GrupoGlobal)obj;
                SetDatosMacro(item.InfoMacro);
            }
            else if (type == nameof(GrupoEtario2))
            {
                var item = (GrupoEtario2)obj;
                SetDatosMacro(item.InfoMacro);
            }
            else if (type == nameof(Antropometria2))
            {
                var item = (Antropometria2)obj;

                SetDatosMacro(item.InfoMacro);

                ValidarAntropometria();
                // The formula and target-BMI combos are enabled only for an individual aged 18 or
                // more: an Edad.Años of 17 disables both, 18 enables them.
                cboFormulas.Enabled =
                  cboIMCObjetivo.Enabled = item.Edad.Años >= 18;
            }
        }

        /// <summary>
        /// Energia of 0 means no result yet: the grid is cleared, both labels show "--" and Tag
        /// becomes 0. Otherwise the grid lists the recommendation values and lbCalorias.Tag keeps
        /// the numeric energy next to its text. Both branches copy Fuente and IMCObjetivo into the
        /// combos.
        /// </summary>
        private void SetDatosMacro(InfoMacro infoMacro)
        {
            if (infoMacro.Energia != 0)
            {
                dgvMacro.DataSource = infoMacro.Recomendaciones.Values.ToList();

                lbCalorias.Text = string.Format("{0}", infoMacro.Energia);
                lbCalorias.Tag = infoMacro.Energia;
                lbIngestaActualValor.Text = infoMacro.IngestaEnergia.ToString();

                AsignarValores(infoMacro);
            }
            else
            {
                dgvMacro.DataSource = null;
                lbCalorias.Text = "--";
                lbCalorias.Tag = 0;
                lbIngestaActualValor.Text = "--";

                AsignarValores(infoMacro);
            }
        }

        private void ucArbolGruposPGCDMicro_SelectionChanged(object sender, EventArgs e)
        {
            var obj = ((VirtualTree)sender).SelectedItem;

            if (obj == null)
                return;

            var type = obj.GetType().Name;

            if (type == nameof(GrupoGlobal))
            {
                var item = (GrupoGlobal)obj;

                gbMicro.Text = "Micronutrientes - " + item.Nombre;
                SetDatosMicro(item.InfoMicro);
            }
            else if (type == nameof(GrupoEtario2))
            {
                var item = (GrupoEtario2)obj;

                gbMicro.Text = "Micronutrientes - " + item.Nombre;
                SetDatosMicro(item.InfoMicro);
            }
            else if (type == nameof(Antropometria2))
            {
                var item = (Antropometria2)obj;

                // Individuals show their gender and container name in the caption when they belong
                // to a container; otherwise the caption stays generic.
                gbMicro.Text = (item.Contenedor2 == null ? "Micronutrientes" : "Micronutrientes - " + item.Genero.ToString() + " (" + item.Contenedor2.Nombre + ")");

                SetDatosMicro(item.InfoMicro);
                ValidarAntropometria();
            }
        }

        /// <summary>
        /// Micro counterpart of the macro edit handler. It recomputes InfoMicro for an
        /// Antropometria2 and goes through _SetDatosMicro, which also shows invalid results when
        /// importing.
        /// </summary>
        private void ucArbolGruposPGCDMicro_RegistroModificado(object sender, EventArgs e)
        {
            var _sender = ((VirtualTree)sender);

            var selectedItem = GetTreeSelectedItem(_sender);
            var type = selectedItem.GetType().Name;

            if (type == nameof(Antropometria2))
            {
                var item = (Antropometria2)selectedItem;

                MicroNutrientesBll3.GetMicronutrientes(item, true, true, true);
                _SetDatosMicro(item.InfoMicro);
            }

            _sender.UpdateRowData();

            ActualizarNutrientes();

            SetObjectsPGIndividuo();
        }

        /// <summary>
        /// When ImportarDatos is true, the recommendations are listed even if micro.EsValido is
        /// false. Otherwise an invalid result leaves the grid empty, just as SetDatosMicro does.
        /// </summary>
        void _SetDatosMicro(InfoMicro micro)
        {
            dgvMicronutrientes.DataSource = null;

            if (ImportarDatos)
            {
                dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
            else
            {
                if (!micro.EsValido)
                {
                    dgvMicronutrientes.DataSource = null;
                    return;
                }

                dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
        }

        /// <summary>
        /// Used on selection change and hides recommendations whenever the result is not valid,
        /// whatever ImportarDatos says.
        /// </summary>
        private void SetDatosMicro(InfoMicro micro)
        {
            if (!micro.EsValido)
            {
                dgvMicronutrientes.DataSource = null;
                return;
            }

            dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
        }

        /// <summary>
        /// Turns the grid into a read-only, single-selection, full-row view with only explicitly
        /// added columns. It returns the same grid so a caller can adjust it further.
        /// </summary>
        DataGridView ConfigurarGrilla(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            return dgv;
        }

        void ConfigGridMicronutrientes()
        {
            var dgv = ConfigurarGrilla(dgvMicronutrientes);
            // Overrides the full-row selection set by ConfigurarGrilla so single cells can be
            // selected.
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// ValueMember is "Key", so SelectedValue is the FuenteCalculoEnergia value itself; that is
        /// what AsignarValores relies on when it assigns obj.Fuente. Index 0 makes RIEN tables the
        /// default.
        /// </summary>
        private void ConfigurarComboFormulas()
        {
            var dataSource = new List<KeyValuePair<FuenteCalculoEnergia, string>>();
            dataSource.Add(new KeyValuePair<FuenteCalculoEnergia, string>(FuenteCalculoEnergia.RIEN, "Tablas RIEN"));
            dataSource.Add(new KeyValuePair<FuenteCalculoEnergia, string>(FuenteCalculoEnergia.SchofieldPeso, "Fórmula Schofield con peso"));

            cboFormulas.ValueMember = "Key";
            cboFormulas.DisplayMember = "Value";

            cboFormulas.DataSource = dataSource;
            cboFormulas.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 1 preselects EnumIMCObjetivo.IMC_21, shown as "21,0". The display text uses a
        /// decimal comma.
        /// </summary>
        private void ConfigurarIMCObjetivo()
        {
            var dataSource = new List<KeyValuePair<EnumIMCObjetivo, string>>();

            dataSource.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_18_5, "18,5"));
            dataSource.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_21, "21,0"));
            dataSource.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_24_9, "24,9"));

            cboIMCObjetivo.ValueMember = "Key";
            cboIMCObjetivo.DisplayMember = "Value";

            cboIMCObjetivo.DataSource = dataSource;
            cboIMCObjetivo.SelectedIndex = 1;
        }

        private void MostrarPasoCalculoObjetivos()
        {
            ConfiguracionGeneralPaso3();

            ActualizarNutrientes();
        }

        /// <summary>
        /// The get and set delegates all resolve against DatosGrupos[IndiceGrupo], so the
        /// consolidated tree edits the targets of whichever group IndiceGrupoActual points to at
        /// call time.
        /// </summary>
        private void ConfigurarArbolConsolidadoRec()
        {
            ManArbol = new ManArbolRecGrupo()
            {
                HabilitarDragAndDrop = false,
                Arbol = arbolRecomendaciones,

                OnActualizarItemArbol = OnActualizarItemArbol,

                GetObjetivo = GetObjetivoFunc,
                SetObjetivo = SetObjetivoFunc,

                GetAmdr = GetAdecuacionAmdr,
                SetAmdr = SetAdecuacionAmdr,

            };
        }

        private Objetivo GetObjetivoFunc(int indice)
        {
            return DatosGrupos[IndiceGrupo].Objetivo(indice);
        }

        private void SetObjetivoFunc(int nut, Objetivo objetivo)
        {
            DatosGrupos[IndiceGrupo].Objetivos[nut] = objetivo;
        }

        private decimal GetRecomendacionMaxFunc(int indice)
        {
            return this.CantNutrienteMax(IndiceGrupo, indice);
        }

        private decimal GetRecomendacionMinFunc(int indice)
        {
            return this.CantNutriente(IndiceGrupo, indice);
        }

        private void SetRecomendacionMaxAction(int indice, decimal valor)
        {
            this.SetCantidadNutrienteMax(IndiceGrupo, indice, valor);
        }

        private void SetRecomendacionMinAction(int indice, decimal valor)
        {
            this.SetCantidadNutriente(IndiceGrupo, indice, valor);
        }

        /// <summary>
        /// TryGetValue gives the default Objetivo when the key is absent. The entry is then written
        /// back under the same key, which also stores the change when Objetivo is a value type and
        /// the out variable is a copy.
        /// </summary>
        public void SetCantidadNutriente(int grupo, int index, decimal valor)
        {
            Objetivo objetivo;

            DatosGrupos[grupo].Objetivos.TryGetValue(index, out objetivo);
            objetivo.Minimo = valor;
            DatosGrupos[grupo].Objetivos[index] = objetivo;
        }

        public void SetCantidadNutrienteMax(int grupo, int index, decimal valor)
        {
            Objetivo objetivo;

            DatosGrupos[grupo].Objetivos.TryGetValue(index, out objetivo);
            objetivo.Maximo = valor;
            DatosGrupos[grupo].Objetivos[index] = objetivo;
        }

        /// <summary>
        /// Returns 0 when the nutrient has no target entry for the group.
        /// </summary>
        public decimal CantNutriente(int grupo, int index)
        {
            Objetivo objetivo;
            if (DatosGrupos[grupo].Objetivos.TryGetValue(index, out objetivo))
                return objetivo.Minimo;

            return 0;
        }

        public decimal CantNutrienteMax(int grupo, int index)
        {
            Objetivo objetivo;
            if (DatosGrupos[grupo].Objetivos.TryGetValue(index, out objetivo))
                return objetivo.Maximo;

            return 0;
        }

        bool EsGrupos { get; set; }

        /// <summary>
        /// Any item change rebuilds the whole consolidated tree rather than a single row.
        /// </summary>
        private void OnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            if (ManArbol != null)
            {
                ManArbol.RebuildAll(true);
            }
        }

        /// <summary>
        /// pos 0 is the lower AMDR fraction and pos 1 the upper, as written by
        /// ActualizarNutrientes.
        /// </summary>
        private decimal? GetAdecuacionAmdr(int nut, int pos)
        {
            return DatosGrupos[IndiceGrupo].GetAmdr(nut, pos);
        }

        private void SetAdecuacionAmdr(int nut, int pos, decimal? valor)
        {
            DatosGrupos[IndiceGrupo].SetAmdr(nut, pos, valor);
        }

        private void SetObjectsPGIndividuo()
        {
            var seleccionados = new DynamicTypeDescriptor[]
            {
                plantillaIndividuo.FromComponent(GetTreeSelectedItem(ucArbolGrupos1.Arbol)),
                plantillaIndividuo.FromComponent(GetTreeSelectedItem(ucArbolGrupos2.Arbol))
            };
        }

        /// <summary>
        /// Pushes both trees' recommendations into the current group's targets, macro first and
        /// micro second. If a nutrient ID appears in both, the micro minimum and maximum overwrite
        /// the macro ones.
        /// </summary>
        private void ActualizarNutrientes()
        {
            ucArbolGrupos1.GetRecomendaciones().ForEach(i =>
            {
                if (string.IsNullOrWhiteSpace(i.AMDR))
                {
                    // Without an AMDR range only the minimum target is set, and the maximum is
                    // left as it was.
                    SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                }
                else
                {
                    SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                    SetRecomendacionMaxAction(i.IdNutriente, i.ValorMaximo);

                    // AMDR is read as "low-high" percentages and stored as fractions: "45-65"
                    // gives 0.45 and 0.65. Convert.ToDecimal parses each part with the current
                    // culture.
                    var adecuaciones = i.AMDR.Split('-');
                    SetAdecuacionAmdr(i.IdNutriente, 0, Convert.ToDecimal(adecuaciones[0]) / 100);
                    SetAdecuacionAmdr(i.IdNutriente, 1, Convert.ToDecimal(adecuaciones[1]) / 100);
                }
            });

            ucArbolGrupos2.GetRecomendaciones().ForEach(i =>
            {
                SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                SetRecomendacionMaxAction(i.IdNutriente, i.ValorMaximo);
            });

            // One rebuild after both loops rather than one per nutrient.
            ManArbol.RebuildAll(true);
        }

        private void SetObjectPGGrupos(object item)
        {
        }

        /// <summary>
        /// Returns true when nothing in the macro tree is an individual (the selection or root is
        /// not a ValoracionAntro). Otherwise it returns the Key of RIENUtil.ValidarIndividuo's
        /// result.
        /// </summary>
        private bool ValidarAntropometria()
        {
            var individuo = GetTreeSelectedItem(ucArbolGrupos1.Arbol) as ValoracionAntro;

            if (individuo == null)
                return true;

            var resultado = RIENUtil.ValidarIndividuo(individuo);

            return resultado.Key;
        }

        [Browsable(false)]
        public ValoracionAntro Antropometria { get; set; }

        /// <summary>
        /// Never assigned in this class, so it stays false and picks the non-import grid columns
        /// and validity rules.
        /// </summary>
        bool ImportarDatos { get; set; }

        /// <summary>
        /// Indirection through which every target delegate reads the current group index.
        /// </summary>
        private int IndiceGrupo
        {
            get
            {
                return IndiceGrupoActual;
            }
        }

        [Browsable(false)]
        public int IndiceGrupoActual { get; set; }
        /// <summary>
        /// Must be non-null and contain IndiceGrupoActual before Load2, because
        /// ActualizarNutrientes writes into it during loading.
        /// </summary>
        [Browsable(false)]
        public DatosGrupo[] DatosGrupos;

        DynamicTypeDescriptor plantillaIndividuo = new DynamicTypeDescriptor(typeof(Antropometria2));

        /// <summary>
        /// Clears EventosMacroActivos while the combos are set from code, and the finally block
        /// restores it even if an assignment throws.
        /// </summary>
        private void AsignarValores(InfoMacro obj)
        {
            try
            {
                EventosMacroActivos = false;

                cboFormulas.SelectedValue = obj.Fuente;
                cboIMCObjetivo.SelectedValue = GrupoUtil.GetEnumIMCObjetivo(obj.IMCObjetivo);
            }
            finally
            {
                EventosMacroActivos = true;
            }
        }

        private bool EventosMacroActivos { get; set; }

        /// <summary>
        /// Grid columns are defined before data is bound, since the grids do not rely on columns
        /// generated from the data. Each tree gets its own Antropometria2 built from Antropometria,
        /// with the second argument true for the macro tree and false for the micro tree, so edits
        /// in one tree do not touch the other's object or the source.
        /// </summary>
        private void ConfiguracionGeneralPaso3()
        {
            void SetControl(Control c, bool visible)
            {
                c.Dock = visible ? DockStyle.Fill : DockStyle.None;
                c.Visible = visible;
            }

            ConfigColumnsGridMacro(ImportarDatos);
            ConfigColumnsGridMicro(EsGrupos, ImportarDatos);

            SetControl(dgvMicronutrientes, true);

            var antroTmp = new Antropometria2(null, true);
            antroTmp.Copiar(this.Antropometria);
            ucArbolGrupos1.SetDatos(antroTmp, true, false);

            var antroTmp2 = new Antropometria2(null, false);
            antroTmp2.Copiar(this.Antropometria);

            // Prepares the micro copy's nutrient list before the tree receives it.
            RIENUtil.DefinirNutrientes(antroTmp2.InfoMicro, false);
            ucArbolGrupos2.SetDatos(antroTmp2, false, false);

            SetObjectsPGIndividuo();
            // As in FormRIEN3, both calculations run once so the grids and targets show results
            // before any edit.
            ucArbolGruposPGSDMacro_RegistroModificado(ucArbolGrupos1.Arbol, EventArgs.Empty);
            ucArbolGruposPGCDMicro_RegistroModificado(ucArbolGrupos2.Arbol, EventArgs.Empty);
        }

        /// <summary>
        /// Columns bind to InfoMacro recommendation properties by name. The IngestaActual column
        /// appears only when importing, between AMDR and the limits.
        /// </summary>
        private void ConfigColumnsGridMacro(bool importarDatos)
        {
            var dgv = dgvMacro;
            dgv.Columns.Clear();
            dgv.RowHeadersVisible = false;

            GridUtil.AddColumnGrid(dgv, "Nombre", "Nombre", 80, true, true);
            GridUtil.AddColumnGrid(dgv, "AMDR", "AMDR", 50, true, true);

            if (importarDatos)
                GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta \nActual (g)", 65, true, true);

            GridUtil.AddColumnGrid(dgv, "ValorMinimo", "AMDR Límite \nInferior (g)", 65, true, true);
            GridUtil.AddColumnGrid(dgv, "ValorMaximo", "AMDR Límite \nSuperior (g)", 65, true, true);
        }

        /// <summary>
        /// Three layouts: group targets without import (3 columns), individual with import (4
        /// columns showing text min/max), and individual without import (13 reference columns).
        /// Groups with import match no branch, so the grid keeps no columns.
        /// </summary>
        private void ConfigColumnsGridMicro(bool esGrupos, bool importarDatos)
        {
            var dgv = dgvMicronutrientes;
            dgv.Columns.Clear();

            if (esGrupos && !importarDatos)
            {
                GridUtil.AddColumnGrid(dgv, "Nombre", "Nombre", 150, true, true);
                GridUtil.AddColumnGrid(dgv, "ValorMinimo", "Valor Mínimo", 80, true, true);
                GridUtil.AddColumnGrid(dgv, "ValorMaximo", "Valor Máximo", 90, true, true);
            }
            else if (!esGrupos)
            {
                if (importarDatos)
                {
                    GridUtil.AddColumnGrid(dgv, "Nombre", "Nutriente", 140, true, true);
                    GridUtil.AddColumnGrid(dgv, "IngestaActual", "Ingesta Actual", 110, true, true);
                    GridUtil.AddColumnGrid(dgv, "ValorMinimoText", "Valor Mínimo", 90, true, true);
                    GridUtil.AddColumnGrid(dgv, "ValorMaximoText", "Valor Máximo", 80, true, true);
                }
                else
                {
                    GridUtil.AddColumnGrid(dgv, "IdNutriente", "ID Nutriente", 70, true, true);
                    GridUtil.AddColumnGrid(dgv, "Nombre", "Nutriente", 140, true, true);
                    GridUtil.AddColumnGrid(dgv, "GrupoEdad", "Grupo Edad", 70, true, true);
                    GridUtil.AddColumnGrid(dgv, "ValorMinimo", "Valor Mínimo", 80, true, true);
                    GridUtil.AddColumnGrid(dgv, "ValorReferenciaMinimo", "Valor Referencia Mínimo", 130, true, true);
                    GridUtil.AddColumnGrid(dgv, "ValorMaximo", "Valor Máximo", 80, true, true);
                    GridUtil.AddColumnGrid(dgv, "AMDR", "AMDR", 50, true, true);
                    GridUtil.AddColumnGrid(dgv, "EAR", "EAR", 40, true, true);
                    GridUtil.AddColumnGrid(dgv, "RDA", "RDA", 40, true, true);
                    GridUtil.AddColumnGrid(dgv, "AI", "AI", 40, true, true);
                    GridUtil.AddColumnGrid(dgv, "IngestaAceptable", "Ingesta Aceptable", 100, true, true);
                    GridUtil.AddColumnGrid(dgv, "UL", "UL", 50, true, true);
                    GridUtil.AddColumnGrid(dgv, "Fuente", "Fuente", 50, true, true);
                }
            }
        }

#region Arbol Consolidado Recomendaciones
        /// <summary>
        /// Created in ConfigurarArbolConsolidadoRec. It stays null until Load2 runs, which is why
        /// OnActualizarItemArbol checks it.
        /// </summary>
        ManArbolRecGrupo ManArbol;
#endregion
    }
}
