/*
 * Computes nutrient intake targets for either a group or one person, using two tree controls:
 * ucArbolGrupos1 holds the energy and macronutrient side and ucArbolGrupos2 the micronutrient
 * side. Load wires the trees' edit and selection events, configures the grids and combos, and
 * fills DatosGrupos from Plan. It then builds the results tree manager and calls
 * MostrarPasoCalculoObjetivos, which fills both trees according to EsGrupos and ImportarDatos.
 * Each edit or selection runs the MacroNutrientesBll3 or MicroNutrientesBll3 calculations on the
 * affected tree item and rebinds the grids. Most edit paths end in ActualizarNutrientes, which
 * copies minimum, maximum and AMDR values from both trees into DatosGrupos[IndiceGrupo] and
 * rebuilds the results tree. Plan must be set before the form loads, and GruposEtarios with
 * IndiceGrupoActual (group mode) or Antropometria (individual mode) before the calculation step
 * runs.
 */
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using TormeRa.Controles.RIEN;
using MPBll.RIEN;
using EvleLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa.ModuloMenuActual.RIEN
{
    public class FormRIEN3 : Form
    {
        /// <summary>
        /// Index into lstTabs for the wizard page on screen. It starts at 0, and PasoSiguiente
        /// treats 0 as the final page and closes the form from it.
        /// </summary>
        int _PasoActual = 0;
        /// <summary>
        /// Built in ConfigurarArbolConsolidadoRec. It reads and writes DatosGrupos[IndiceGrupo]
        /// through the delegates assigned there, and ActualizarNutrientes calls RebuildAll on it
        /// after each recalculation.
        /// </summary>
        ManArbolRecGrupo ManArbol;
        /// <summary>
        /// Filled in Load with one new DatosGrupo per entry of Plan.Recomendaciones.DatosGrupos,
        /// populated via Copiar. Every ManArbol delegate and every Set/Cant helper indexes this
        /// array, so its length must exceed IndiceGrupoActual.
        /// </summary>
        public DatosGrupo[] DatosGrupos;

        /// <summary>
        /// Aliases that let the EAR-information code use neutral names for the dgvNEAR grid and the
        /// bsNEAR binding source.
        /// </summary>
        private DataGridView dgvInformacion => dgvNEAR;
        private BindingSource bsInformacion => bsNEAR;

        Dictionary<ControlPersona, Dictionary<int, decimal>> InfoIngestaActualCalorias
        {
            get; set;
        }

        /// <summary>
        /// Group import path, and a no-op returning true unless EsGrupos and ImportarDatos are both
        /// set. A false result stops MostrarPasoCalculoObjetivos before it configures the step. The
        /// imported persons set the age range of two new global groups, which the Bll calls split
        /// into subgroups for the macro and micro trees.
        /// </summary>
        bool ImportarDatos_PGCD()
        {
            if (EsGrupos == false || ImportarDatos == false) return true;

            var dsResult = ucImportarProyecto1.Validar();

            if (dsResult.Key == false)
                return false;

            // ToDictionary throws if two imported entries share the same ValoracionAntro. Each
            // person's anthropometry becomes the key and the imported intake the value.
            var data = ucImportarProyecto1
                .ObtenerDatos()
                .ToList()
                .Select(x => new { x.Key.ValoracionAntro, x.Value })
                .ToDictionary(x => x.ValoracionAntro, x => x.Value);

            if (data == null) return false;

            // The upper bound is one year past the oldest person. For ages 20, 23 and 31 the
            // groups span 20 to 32 years. Min and Max throw on an empty dictionary, so the import
            // must return at least one person.
            var min = data.Min(i => i.Key.Edad.Años);
            var max = data.Max(i => i.Key.Edad.Años) + 1;

            var gg_mic = new GrupoGlobal(false);
            gg_mic.EdadMinima.Años = min;
            gg_mic.EdadMaxima.Años = max;

            var gg_mac = new GrupoGlobal(true);
            gg_mac.EdadMinima.Años = min;
            gg_mac.EdadMaxima.Años = max;

            // Both calculations get the same imported data and the same weighting flag. They fill
            // the subgroups of their own GrupoGlobal in place before the trees receive them.
            MicroNutrientesBll3.GetSubgruposPGCD(gg_mic, data, esPonderado);
            MacroNutrientesBll3.GetSubgruposPGCD(gg_mac, data, esPonderado);

            // The micro group goes to ucArbolGrupos2 and the macro group to ucArbolGrupos1. The
            // bool passed to SetDatos differs between the two calls.
            ucArbolGrupos2.SetDatos(gg_mic, true);
            ucArbolGrupos1.SetDatos(gg_mac, false);

            return true;
        }

        /// <summary>
        /// Returns null while the macro grid has no data source, and otherwise a new empty
        /// dictionary.
        /// </summary>
        public Dictionary<int, Objetivo> ObtenerDatos_PGCD()
        {
            if (dgvMacro.DataSource == null) return null;
            return new Dictionary<int, Objetivo>();
        }

        /// <summary>
        /// Keeps the percentile grid in step with the EAR row under the cursor. With no current
        /// InformacionPG row, the grid is unbound and the box title goes back to the plain label.
        /// </summary>
        private void dgvInformacion_SelectionChanged(object sender, EventArgs e)
        {
            var info = bsInformacion.Current as InformacionPG;
            if (info == null)
            {
                CargarDatosPer(null);
                gbPercentiles.Text = "Percentiles";
            }
            else
            {
                CargarDatosPer(info.InfoPercentiles);
                gbPercentiles.Text = "Percentiles " + info.Nutriente;
            }
        }

        /// <summary>
        /// Runs after a cell edit in the EAR grid. If a person row is selected in the micro tree,
        /// InadecuacionObjetivo is cleared on that Antropometria2, on its Contenedor2, and on that
        /// container's Contenedor2, and the tree is redrawn. The edited percentage is then applied
        /// through SetInadecuacionAceptable. The three-level clear expects the selected person to
        /// sit two container levels below another item.
        /// </summary>
        private void dgvNEAR_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var info = bsInformacion.Current as InformacionPG;
            if (info == null) return;

            var arbol = ucArbolGrupos2.Arbol.SelectedItem as Antropometria2;
            if (arbol != null)
            {
                arbol.InfoMicro.InadecuacionObjetivo = null;
                arbol.Contenedor2.InfoMicro.InadecuacionObjetivo = null;
                arbol.Contenedor2.Contenedor2.InfoMicro.InadecuacionObjetivo = null;
                ucArbolGrupos2.Arbol.UpdateRows();
            }
            info.SetInadecuacionAceptable(info.PorcentajeInadecuacion);
        }

        /// <summary>
        /// ConfigurarGrilla runs first and sets the grid to read-only full-row selection. The two
        /// lines after it override that with an editable grid and cell selection, so their order
        /// matters. Only the percentage objective column differs from the others in its last
        /// AddColumnGrid flag.
        /// </summary>
        private void ConfigGridInformacion()
        {
            var dgv = dgvInformacion;

            ConfigurarGrilla(dgv);

            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgv.AddColumnGrid("Nutriente", "Nutriente", 80, true, true);
            dgv.AddColumnGrid("EAR", "EAR", 50, true, true);
            dgv.AddColumnGrid("UL", "UL", 50, true, true);
            dgv.AddColumnGrid("IngestaActual", "Ingesta Actual", 70, true, true);
            dgv.AddColumnGrid("PorcentajeInadecuacionBase", "% Inadecuación", 90, true, true);
            dgv.AddColumnGrid("PorcentajeInadecuacion", "% Inadecuación Objetivo", 90, true, false);
            dgv.AddColumnGrid("ValorObjetivo", "Valor Objetivo", 80, true, true);
        }

        /// <summary>
        /// Columns for nutrients without an EAR: name, minimum and maximum (UL), all on a read-only
        /// full-row grid.
        /// </summary>
        private void ConfigGridNoEAR()
        {
            var dgv = dgvSinEAR;
            ConfigurarGrilla(dgv);

            dgv.AddColumnGrid("Nombre", "Nombre", 150, true, true);
            dgv.AddColumnGrid("ValorMinimo", "Valor Mínimo", 80, true, true);
            dgv.AddColumnGrid("ValorMaximo", "Valor Máximo (UL)", 90, true, true);
        }

        private void ObtenerNutrientesNoEAR_PGCD(Dictionary<int, Objetivo> datos)
        {

        }

        /// <summary>
        /// Columns of the percentile breakdown shown for the EAR row selected in dgvNEAR.
        /// </summary>
        private void ConfigGridPercentiles()
        {
            var dgv = dgvPercentiles;
            ConfigurarGrilla(dgv);

            dgv.AddColumnGrid("Percentil", "Percentil", 70, true, true);
            dgv.AddColumnGrid("IngestaActual", "Ingesta Actual", 90, true, true);
            dgv.AddColumnGrid("IngestaObjetivo", "Ingesta Objetivo", 90, true, true);
            dgv.AddColumnGrid("CambioF", "Cambio", 70, true, true);
        }

        /// <summary>
        /// Binds whatever object the caller passes. A null argument clears the percentile grid.
        /// </summary>
        private void CargarDatosPer(object data)
        {
            dgvPercentiles.DataSource = data;
        }

        public Dictionary<int, Objetivo> ObtenerDatos()
        {
            return null;
        }

        /// <summary>
        /// Falls back to the root item when nothing is selected, so edit handlers still have an
        /// item to work on. The result is null only when the tree has neither.
        /// </summary>
        object GetTreeSelectedItem(VirtualTree obj)
        {
            return obj.SelectedItem ?? obj.RootItem;
        }

        /// <summary>
        /// Copies the minimum and maximum age from one tree's group into the other's, recomputes
        /// the destination's subgroups, and redraws it. This keeps the macro and micro trees on the
        /// same age range after either side edits it.
        /// </summary>
        public void SincronizarRangoEdad(ucArbolGrupos ucArbolOrigen, ucArbolGrupos ucArbolDestino)
        {
            ucArbolDestino.Grupo.EdadMinima.Copiar(ucArbolOrigen.Grupo.EdadMinima);
            ucArbolDestino.Grupo.EdadMaxima.Copiar(ucArbolOrigen.Grupo.EdadMaxima);
            GrupoGlobalBll.GetSubgrupos(ucArbolDestino.Grupo, true);
            ucArbolDestino.Arbol.UpdateRows(true);
        }

        /// <summary>
        /// True while the weighted-average button is checked. Every Bll recalculation takes this
        /// flag, and the button's caption describes it as weighting subgroups by their share of
        /// members, while the other button takes the highest minimum and the lowest maximum.
        /// </summary>
        private bool esPonderado
        {
            get
            {
                return krbPonderado.Checked;
            }
        }

        /// <summary>
        /// Edit handler of the macro tree. In individual mode it hands off to
        /// ucArbolGruposPI_RegistroModificado. Otherwise it recomputes according to the kind of
        /// item edited, then refreshes the objectives and the property grid. ObtenerValores,
        /// propertyGrid1 and propertyGrid2 also call it with a null EventArgs.
        /// </summary>
        private void ucArbolGruposPGSDMacro_RegistroModificado(object sender, EventArgs e)
        {
            if (EsGrupos == false)
            {
                ucArbolGruposPI_RegistroModificado(sender, e);
                return;
            }

            var obj = (VirtualTree)sender;
            var item = GetTreeSelectedItem(obj);
            // Dispatch uses the exact runtime type name, so an item whose class has another name,
            // including a subclass, matches no case and only the trailing refresh runs.
            var tipo = item.GetType().Name;

            switch (tipo)
            {
                case "GrupoGlobal":
                    var gg = (GrupoGlobal)item;
                    // The age range is reduced to one string. Subgroups are rebuilt only when it
                    // differs from ReferenciaGrupo, so an edit that leaves the ages alone, such as
                    // a name change, skips the rebuild while the micro tree is still synchronised.
                    var _refObject = gg.EdadMinima.GetRefObject() + gg.EdadMaxima.GetRefObject();
                    if (ReferenciaGrupo != _refObject)
                    {
                        GrupoGlobalBll.GetSubgrupos(gg, true);
                        obj.UpdateRows(true);
                        ReferenciaGrupo = _refObject;
                    }

                    //Sincroniza valores
                    SincronizarRangoEdad(ucArbolGrupos1, ucArbolGrupos2);
                    break;
                case "GrupoEtario2":
                    var _ge2 = (GrupoEtario2)item;
                    MacroNutrientesBll3.UpdateSubgrupo(_ge2, esPonderado);
                    SetDatosMacro(_ge2.InfoMacro);
                    break;
                case "Antropometria2":
                    var ant = (Antropometria2)item;
                    MacroNutrientesBll3.GetMacroNutrientes(ant, true, true, esPonderado);
                    SetDatosMacro(ant.InfoMacro);
                    break;
            }

            ActualizarNutrientes();
            SetObjectPGGrupos(item);
        }

        /// <summary>
        /// Selection handler of the macro tree. It loads the selected item into the property grid
        /// (group or individual template) and shows that item's energy and macronutrient data.
        /// </summary>
        private void ucArbolGruposMacro_SelectionChanged(object sender, EventArgs e)
        {
            var obj = (VirtualTree)sender;
            var item = obj.SelectedItem;
            if (item == null) return;

            if (EsGrupos)
                SetObjectPGGrupos(item);
            else
                SetObjectsPGIndividuo();

            // In group mode SetObjectPGGrupos leaves the grid empty for anything other than a
            // person, so the side panel opens only for person rows.
            scMacro.Panel2Collapsed = pgGrupos.SelectedObject == null;
            var tipo = item.GetType().Name;
            switch (tipo)
            {
                case "GrupoGlobal":
                    var _gg = (GrupoGlobal)item;
                    SetDatosMacro(_gg.InfoMacro);
                    break;
                case "GrupoEtario2":
                    var _ge2 = (GrupoEtario2)item;
                    SetDatosMacro(_ge2.InfoMacro);
                    break;
                case "Antropometria2":
                    var ant = (Antropometria2)item;
                    if (EsGrupos)
                        headerAntropometria.TitleText = ant.Contenedor2 == null ?
                            "" : ant.Genero.ToString() + " (" + ant.Contenedor2.Nombre + ")";
                    SetDatosMacro(ant.InfoMacro);
                    ValidarAntropometria();
                    // Formula and target-BMI choices are enabled only for ages of 18 years or
                    // more. A 17-year-old disables both, a 25-year-old enables both.
                    cboFormulas.Enabled =
                    cboIMCObjetivo.Enabled =
                        ant.Edad.Años >= 18;
                    break;
            }
        }

        /// <summary>
        /// An Energia of zero is treated as no result. The grid is unbound, both labels show "--",
        /// and Tag is set to 0 so ObtenerDatos_PISD reads zero calories. Both branches then sync
        /// the combos through AsignarValores.
        /// </summary>
        private void SetDatosMacro(InfoMacro infoMacro)
        {
            if (infoMacro.Energia != 0)
            {
                dgvMacro.DataSource = infoMacro.Recomendaciones.Values.ToList();
                lbCalorias.Text = string.Format("{0}", infoMacro.Energia);
                // Tag keeps the numeric energy that ObtenerDatos_PISD turns into the min and max
                // objective for nutrient 1. The label text is only for display.
                lbCalorias.Tag = infoMacro.Energia;
                lbIngestaActualValor.Text =
                    infoMacro.IngestaEnergia.ToString();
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

        /// <summary>
        /// Selection handler of the micro tree. It titles the box after the selected group or
        /// person and rebinds the micro grids. Person rows also rerun the anthropometry check.
        /// </summary>
        private void ucArbolGruposPGCDMicro_SelectionChanged(object sender, EventArgs e)
        {
            var obj = (VirtualTree)sender;
            var item = obj.SelectedItem;
            if (item == null) return;

            var tipo = item.GetType().Name;
            if (EsGrupos)
            {
                // Only in group mode does the lower data panel depend on the selection, shown for
                // person rows and collapsed for group rows.
                scMicro.Panel2Collapsed = !(item is Antropometria2);
            }
            switch (tipo)
            {
                case "GrupoGlobal":
                    var _gg = (GrupoGlobal)item;
                    gbMicro.Text = "Micronutrientes - " + _gg.Nombre;
                    SetDatosMicro(_gg.InfoMicro);
                    break;
                case "GrupoEtario2":
                    var _ge2 = (GrupoEtario2)item;
                    gbMicro.Text = "Micronutrientes - " + _ge2.Nombre;
                    SetDatosMicro(_ge2.InfoMicro);
                    break;
                case "Antropometria2":
                    var ant = (Antropometria2)item;
                    gbMicro.Text = ant.Contenedor2 == null ? "Micronutrientes" : "Micronutrientes - " + ant.Genero.ToString() + " (" + ant.Contenedor2.Nombre + ")";
                    SetDatosMicro(ant.InfoMicro);
                    ValidarAntropometria();
                    break;
            }
        }

        /// <summary>
        /// Edit handler of the micro tree. Individual mode goes to
        /// ucArbolGruposPI2_RegistroModificado. In group mode each item kind recomputes
        /// differently, and all but one early return end with the objectives refreshed.
        /// propertyGrid1_PropertyValueChanged calls this with a null EventArgs.
        /// </summary>
        private void ucArbolGruposPGCDMicro_RegistroModificado(object sender, EventArgs e)
        {
            if (EsGrupos == false)
            {
                ucArbolGruposPI2_RegistroModificado(sender, e);
                return;
            }

            var obj = (VirtualTree)sender;
            var item = GetTreeSelectedItem(obj);
            var tipo = item.GetType().Name;
            switch (tipo)
            {
                case "GrupoGlobal":
                    // The pattern test is false for a null EventArgs, so calls from the property
                    // grid fall through to the age-range check.
                    if (e is SetCellValueEventArgs val)
                    {
                        var _p = MPBll.RIEN.RIENUtil.ParseEnum<MPBll.RIEN.EColsArbol>(val.Column.Name);
                        // An edit of the RecMinBase column on the global group only redraws the
                        // tree and returns, skipping subgroup rebuilding, synchronisation and
                        // ActualizarNutrientes.
                        if (_p == MPBll.RIEN.EColsArbol.RecMinBase)
                        {
                            obj.UpdateRows(true);
                            return;
                        }
                    }

                    var gg = (GrupoGlobal)item;
                    var _refObject = gg.EdadMinima.GetRefObject() + gg.EdadMaxima.GetRefObject();
                    if (ReferenciaGrupo != _refObject)
                    {
                        GrupoGlobalBll.GetSubgrupos(gg, true);
                        obj.UpdateRows(true);
                        ReferenciaGrupo = _refObject;
                    }

                    //Sincroniza valores
                    SincronizarRangoEdad(ucArbolGrupos2, ucArbolGrupos1);
                    break;
                case "GrupoEtario2":
                    // This case reads the edited column name and new value from the cell-edit
                    // arguments, so it expects e to be a SetCellValueEventArgs from the tree.
                    var argsCelda = (SetCellValueEventArgs)e;
                    var _ge2 = (GrupoEtario2)item;

                    MicroNutrientesBll3.GetMicronutrientes(_ge2, argsCelda.Column.Name, argsCelda.NewValue, true, esPonderado);
                    SetDatosMicro(_ge2.InfoMicro);
                    // Recomputes every subgroup's Hombre entry in both trees with the current
                    // weighting and then refreshes the objectives, so one subgroup edit propagates
                    // to the totals.
                    krbPonderado_CheckedChanged(null, null);
                    break;
                case "Antropometria2":
                    var ant = (Antropometria2)item;
                    MicroNutrientesBll3.GetMicronutrientes(ant, true, true, esPonderado);
                    SetDatosMicro(ant.InfoMicro);
                    break;
            }

            ActualizarNutrientes();
            SetObjectPGGrupos(item);
        }

        /// <summary>
        /// In import mode, micronutrients split into the no-EAR grid and the EAR information list
        /// behind bsInformacion. Otherwise the single micronutrient grid shows the recommendations,
        /// or nothing when the InfoMicro is not valid.
        /// </summary>
        private void SetDatosMicro(InfoMicro micro)
        {
            if (ImportarDatos)
            {
                dgvSinEAR.DataSource = null;
                dgvSinEAR.DataSource = micro.RecomendacionesNoEAR.Values.ToList();
                bsInformacion.DataSource = micro.InformacionPG;
                dgvInformacion.DataSource = bsInformacion;
            }
            else
            {
                if (micro.EsValido == false)
                    dgvMicronutrientes.DataSource = null;
                else
                    dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
        }

        /// <summary>
        /// Intake per nutrient id, set by ConfigurarControl and read by AddIngesta. Key 1 is
        /// treated as energy.
        /// </summary>
        Dictionary<int, decimal> IngestaActual { get; set; }
        /// <summary>
        /// ValueMember "Key" makes SelectedValue the FuenteCalculoEnergia value, which
        /// ObtenerValores casts back. Setting SelectedIndex raises SelectedIndexChanged, which is
        /// ignored while EventosMacroActivos is still false during Load.
        /// </summary>
        private void ConfigurarComboFormulas()
        {
            var dsFormulas = new List<KeyValuePair<FuenteCalculoEnergia, string>>();
            dsFormulas.Add(new KeyValuePair<FuenteCalculoEnergia, string>(FuenteCalculoEnergia.RIEN, "Tablas RIEN"));
            dsFormulas.Add(new KeyValuePair<FuenteCalculoEnergia, string>(FuenteCalculoEnergia.SchofieldPeso, "Fórmula Schofield con peso"));

            cboFormulas.ValueMember = "Key";
            cboFormulas.DisplayMember = "Value";
            cboFormulas.DataSource = dsFormulas;
            cboFormulas.SelectedIndex = 0;
        }

        /// <summary>
        /// Individual import path, skipped in group mode or without import. It extracts intake for
        /// the checked recall plans and uses only the first entry returned. That entry fills
        /// IngestaActual on the macro and micro trees' persons. First throws when extraction
        /// returns nothing.
        /// </summary>
        bool ImportarDatos_PI()
        {
            if (EsGrupos == true || ImportarDatos == false) return true;

            var recordatorios = ObtenerRecordatorios();
            var datos = ExtrearDatos(recordatorios);
            var recordatorio = datos.First();

            // Both trees must hold an Antropometria2 at the selected or root position.
            // ConfiguracionGeneralPaso3 sets that up just before calling this.
            var indv_1 = (Antropometria2)GetTreeSelectedItem(ucArbolGrupos1.Arbol);
            var indv_2 = (Antropometria2)GetTreeSelectedItem(ucArbolGrupos2.Arbol);

            //Macro
            var ingesta = recordatorio.Value;
            // Nutrient id 1 is the energy entry, the same key ObtenerDatos_PISD uses for calories.
            var macro = 1;
            // TryGetValue sets the out value to 0 when the id is missing, so any nutrient absent
            // from the recall gets an intake of 0 rather than keeping an old value.
            ingesta.TryGetValue(macro, out decimal nutriente);

            indv_1.InfoMacro.IngestaEnergia = TruncarIngesta(nutriente);
            indv_1.InfoMacro.Recomendaciones.Values.ToList().ForEach(i =>
            {
                ingesta.TryGetValue(i.IdNutriente, out nutriente);
                i.IngestaActual = TruncarIngesta(nutriente);
            });

            //Micro
            indv_2.InfoMicro.Recomendaciones.Values.ToList().ForEach(i =>
            {
                ingesta.TryGetValue(i.IdNutriente, out nutriente);
                i.IngestaActual = TruncarIngesta(nutriente);
            });

            return true;
        }

        /// <summary>
        /// Delegates to ImportarAntroIngesta. The summary list it collects is created here and not
        /// returned.
        /// </summary>
        public Dictionary<ControlPersona, Dictionary<int, decimal>> ExtrearDatos(List<CIAPlanAlimentacion> p)
        {
            var impAntroIngesta = new ImportarAntroIngesta();
            var resumenImport = new List<ResumenImport>();
            return impAntroIngesta.ExtraerDatos(p, resumenImport);
        }

        /// <summary>
        /// Lists every other CIAPlanAlimentacion in the same container as Plan, leaving out Plan
        /// itself. All are checked by default.
        /// </summary>
        void CargarListBox()
        {
            clbRecordatorios.Items.Clear();
            foreach (var item in Plan.Contenedor.Nodos.OfType<CIAPlanAlimentacion>())
            {
                if (item != Plan)
                    clbRecordatorios.Items.Add(item, true);
            }
        }

        /// <summary>
        /// Returns the checked plans in list order. The cast assumes only CIAPlanAlimentacion items
        /// were added, as CargarListBox does.
        /// </summary>
        List<CIAPlanAlimentacion> ObtenerRecordatorios()
        {
            var res = new List<CIAPlanAlimentacion>();
            foreach (var item in clbRecordatorios.CheckedItems)
            {
                res.Add((CIAPlanAlimentacion)item);
            }
            return res;
        }

        /// <summary>
        /// Only the intake dictionary is kept. The other two arguments are not stored.
        /// </summary>
        public void ConfigurarControl(bool mostrarIngesta, ControlPersona antro, Dictionary<int, decimal> ingesta)
        {
            IngestaActual = ingesta;
        }

        /// <summary>
        /// Builds the objective map from the bound grids. Micronutrients take ValorObjetivo as the
        /// minimum when importing and ValorMinimo otherwise. Nutrient 1 gets the energy as both
        /// bounds, and macronutrients get their AMDR range. Dictionary.Add throws on a repeated id,
        /// so the three sources must not share keys. With Tag 2000, id 1 becomes Minimo 2000 and
        /// Maximo 2000.
        /// </summary>
        public Dictionary<int, Objetivo> ObtenerDatos_PISD()
        {
            if (dgvMicronutrientes.DataSource == null) return null;

            var res = new Dictionary<int, Objetivo>();
            ((List<RecomendacionRIEN>)dgvMicronutrientes.DataSource).ForEach(i =>
            {
                var objetivo = new Objetivo { Maximo = i.ValorMaximo };
                objetivo.Minimo = ImportarDatos ? i.ValorObjetivo : i.ValorMinimo;
                res.Add(i.IdNutriente, objetivo);
            });

            var calorias = lbCalorias.Tag == null ? 0M : Convert.ToDecimal(lbCalorias.Tag);
            res.Add(1, new Objetivo { Minimo = calorias, Maximo = calorias });

            ((List<MacroNut>)dgvMacro.DataSource)?.ForEach(i =>
            {
                res.Add(i.IdNutriente, new Objetivo { Minimo = i.AMDR_Min, Maximo = i.AMDR_Max });
            });
            return res;
        }

        /// <summary>
        /// Copies truncated intakes onto matching macro rows and returns the energy intake (key 1)
        /// as text. It returns "--" when there is no list, no intake data, or no energy entry.
        /// </summary>
        string AddIngesta(List<MacroNut> data)
        {
            if (data == null || IngestaActual == null || IngestaActual.Count == 0)
                return "--";

            data.ForEach(i =>
            {
                if (IngestaActual.ContainsKey(i.IdNutriente))
                    i.IngestaActual = MathUtil.TruncarDecimal(IngestaActual[i.IdNutriente]);
            });

            var energia = 1;
            if (IngestaActual.ContainsKey(energia))
                return MathUtil.TruncarDecimal(IngestaActual[energia]).ToString();
            return "--";
        }

        /// <summary>
        /// Individual-mode macro edit. A person row gets its macronutrients recomputed and shown.
        /// In every case the row data is redrawn, the objectives are refreshed, and both persons
        /// are loaded into the property grid.
        /// </summary>
        private void ucArbolGruposPI_RegistroModificado(object sender, EventArgs e)
        {
            var obj = (VirtualTree)sender;
            var item = GetTreeSelectedItem(obj);
            // Null-conditional, so a tree with no selection and no root skips the recalculation
            // but still refreshes.
            if (item?.GetType()?.Name == "Antropometria2")
            {
                var ant = (Antropometria2)item;
                MacroNutrientesBll3.GetMacroNutrientes(ant, true, true, esPonderado);
                SetDatosMacro(ant.InfoMacro);
            }
            obj.UpdateRowData();
            ActualizarNutrientes();
            SetObjectsPGIndividuo();
        }

        /// <summary>
        /// Individual-mode micro edit, paired with the macro one above. It rebinds the single
        /// micronutrient grid through _SetDatosMicro instead of the group-mode grids.
        /// </summary>
        private void ucArbolGruposPI2_RegistroModificado(object sender, EventArgs e)
        {
            var obj = (VirtualTree)sender;
            var item = GetTreeSelectedItem(obj);
            if (item.GetType().Name == "Antropometria2")
            {
                var ant = (Antropometria2)item;
                MicroNutrientesBll3.GetMicronutrientes(ant, true, esPonderado, true);
                _SetDatosMicro(ant.InfoMicro);
            }
            obj.UpdateRowData();
            ActualizarNutrientes();
            SetObjectsPGIndividuo();
        }

        /// <summary>
        /// Unlike SetDatosMicro, this always targets dgvMicronutrientes. In import mode it binds
        /// the recommendations even when the InfoMicro is not valid.
        /// </summary>
        private void _SetDatosMicro(InfoMicro micro)
        {
            dgvMicronutrientes.DataSource = null;
            if (ImportarDatos)
            {
                dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
            else
            {
                if (micro.EsValido == false)
                    dgvMicronutrientes.DataSource = null;
                else
                    dgvMicronutrientes.DataSource = micro.Recomendaciones.Values.ToList();
            }
        }

        public ValoracionAntro Antropometria { get; set; }
        public CIAPlanAlimentacion Plan { get; set; }
        public bool EsGrupos { get; set; }
        public bool ImportarDatos { get; set; }
        /// <summary>
        /// Objectives of the group at IndiceGrupoActual, the same entry that the results tree
        /// delegates edit.
        /// </summary>
        public Dictionary<int, Objetivo> Recomendaciones => DatosGrupos[IndiceGrupo].Objetivos;

        private decimal IMC
        {
            get { return Convert.ToDecimal(cboIMCObjetivo.SelectedValue); }
        }

        /// <summary>
        /// Single index shared by every ManArbol delegate and helper, so changing IndiceGrupoActual
        /// moves all of them to another DatosGrupo.
        /// </summary>
        private int IndiceGrupo
        {
            get { return IndiceGrupoActual; }
        }

        private List<InfoPlaneacion> DatosPlaneacionGrupo { get; set; } = new List<InfoPlaneacion>();

        public int IndiceGrupoActual { get; set; }
        public ListaGrupoEtario GruposEtarios { get; set; }
        /// <summary>
        /// Reads and replaces the age group at IndiceGrupoActual. DefaultData and
        /// ConfiguracionGeneralPaso3 take age limits and the name from it.
        /// </summary>
        GrupoEtario GrupoEtarioActual
        {
            get { return GruposEtarios[IndiceGrupoActual]; }
            set { GruposEtarios[IndiceGrupoActual] = value; }
        }

        /// <summary>
        /// Checks run before the form closes with OK. Group mode expands every row in both trees,
        /// validates the macro global group and the micro subgroup count, and shows both messages
        /// joined by a newline when both fail. Individual mode requires complete anthropometry.
        /// </summary>
        bool ValidacionFinal()
        {
            if (EsGrupos == true)
            {
                ucArbolGrupos1.Arbol.RootRow.ExpandChildren(true);
                ucArbolGrupos2.Arbol.RootRow.ExpandChildren(true);

                var valido = true;
                var msg = "";
                var item = MPBll.RIEN.RIENUtil.ValidarGrupoGlobal(ucArbolGrupos1.Grupo);
                if (item.Key == false)
                {
                    msg = item.Value;
                    valido = false;
                }

                item = MPBll.RIEN.RIENUtil.ValidarCantidadSubgrupos(ucArbolGrupos2.Grupo);
                if (item.Key == false)
                {
                    // A newline is added only if a message already exists, so one failure shows
                    // one line and two failures show two.
                    msg += msg.Length > 0 ? "\n" : "";
                    msg += item.Value;
                    valido = false;
                }

                if (valido == false)
                    FormUtil.MensajeError(msg, "RIEN");

                return valido;
            }
            var result = ValidarAntropometria();
            if (result == false)
                FormUtil.MensajeError("Se debe terminar de ingresar la información antropométrica solicitada.", "RIEN");

            return result;
        }

        /// <summary>
        /// Removes properties from the two property-grid templates. The group template also hides
        /// Edad and Genero, so group rows cannot edit age or sex there, while the individual
        /// template keeps them.
        /// </summary>
        public FormRIEN3()
        {
            InitializeComponent();
            plantillaGrupos.RemoveProperty("Edad");
            plantillaGrupos.RemoveProperty("Genero");
            plantillaGrupos.RemoveProperty("Descripcion");
            plantillaGrupos.RemoveProperty("IMCObjetivo");
            plantillaGrupos.RemoveProperty("Fuente");
            plantillaGrupos.RemoveProperty("Nombre");
            plantillaGrupos.RemoveProperty("Diametros");
            plantillaGrupos.RemoveProperty("Perimetros");
            plantillaGrupos.RemoveProperty("Pliegues");
            plantillaGrupos.RemoveProperty("AntropometriaBrazo");
            plantillaGrupos.RemoveProperty("FactorEstres");

            plantillaIndividuo.RemoveProperty("Descripcion");
            plantillaIndividuo.RemoveProperty("IMCObjetivo");
            plantillaIndividuo.RemoveProperty("Fuente");
            plantillaIndividuo.RemoveProperty("Nombre");
            plantillaIndividuo.RemoveProperty("Diametros");
            plantillaIndividuo.RemoveProperty("Perimetros");
            plantillaIndividuo.RemoveProperty("Pliegues");
            plantillaIndividuo.RemoveProperty("AntropometriaBrazo");
        }

        /// <summary>
        /// Wizard pages reachable through ActivarPaso. CargarTabs fills it with the calculation
        /// page only.
        /// </summary>
        List<DevComponents.DotNetBar.TabItem> lstTabs = new List<DevComponents.DotNetBar.TabItem>();
        /// <summary>
        /// Age-range string for which subgroups were last built. GetGg sets it, and the group edit
        /// handlers compare against it to decide whether to rebuild.
        /// </summary>
        string ReferenciaGrupo = "";

        /// <summary>
        /// Setup order matters here. EventosMacroActivos stays false through the combo setup, so
        /// their SelectedIndexChanged events do nothing before the trees hold data. DatosGrupos and
        /// ManArbol must exist before MostrarPasoCalculoObjetivos, because its ActualizarNutrientes
        /// writes into both.
        /// </summary>
        private void FormRIEN2_Load(object sender, EventArgs e)
        {
            CargarTabs();

            ucArbolGrupos1.OnRegistroModificado += ucArbolGruposPGSDMacro_RegistroModificado;
            ucArbolGrupos1.OnSelectionChanged += ucArbolGruposMacro_SelectionChanged;
            ConfigGridMacro();

            ucArbolGrupos2.OnRegistroModificado += ucArbolGruposPGCDMicro_RegistroModificado;
            ucArbolGrupos2.OnSelectionChanged += ucArbolGruposPGCDMicro_SelectionChanged;
            ConfigGridMicronutrientes();

            ConfigGridInformacion();
            ConfigGridPercentiles();
            ConfigGridNoEAR();

            ConfigurarComboFormulas();
            ConfigurarIMCObjetivo();

            // Docks a shown control to fill its parent and undocks a hidden one, so only one of
            // each pair takes the space.
            void SetControl(Control k, bool visible)
            {
                k.Dock = visible ? DockStyle.Fill : DockStyle.None;
                k.Visible = visible;
            }

            SetControl(ucImportarProyecto1, EsGrupos);
            SetControl(clbRecordatorios, !EsGrupos);

            navVerAntropometriaMacro.Visible = EsGrupos;

            navVerAntropometriaMacro.SelectedTab = kpNutrientes;
            navMacroMicro.SelectedTab = kpMacro;

            // In group mode the side panel starts collapsed, and selecting a person row opens it.
            scMacro.Panel2Collapsed = EsGrupos;
            kHeaderConsolidar.Visible = EsGrupos;

            var sGrupo = EsGrupos ? "Grupos" : "Individuos";
            this.Text = "Planeación de Ingesta RIEN - " + sGrupo;

            // DatosGrupo instances are created here rather than referencing the plan's own array
            // entries. Each is filled with Copiar.
            var cant = Plan.Recomendaciones.DatosGrupos.Count();
            DatosGrupos = new DatosGrupo[cant];
            for (int i = 0; i < cant; i++)
            {
                var dt = new DatosGrupo();
                dt.Copiar(Plan.Recomendaciones.DatosGrupos[i]);
                DatosGrupos[i] = dt;
            }

            ConfigurarArbolConsolidadoRec();
            // The results tree gets the project's nutrient list before RecargarColumnas builds its
            // columns from it.
            this.ManArbol.Nutrientes.AddRange(Configuracion.Proyecto.Nutrientes);
            this.ManArbol.RecargarColumnas();

            EventosMacroActivos = true;

            // With the import radio disabled and "No" checked on construction, the following step
            // normally runs without import.
            rbImportarDatos.Enabled = false;
            ucImportarProyecto1.Enabled = false;
            DefaultData();

            MostrarPasoCalculoObjetivos();
        }

        /// <summary>
        /// Gives a fresh group a 20 to 25 year range when both limits read zero, so GetGg has a
        /// non-zero minimum and builds subgroups.
        /// </summary>
        void DefaultData()
        {
            if(EsGrupos == true && GrupoEtarioActual.EdadMinima.EdadAM == 0 && GrupoEtarioActual.EdadMaxima.EdadAM == 0)
            {
                GrupoEtarioActual.EdadMinima.Años = 20;
                GrupoEtarioActual.EdadMaxima.Años = 25;
            }
        }

        /// <summary>
        /// Shared defaults for every grid: explicit columns only, no adding, deleting or
        /// multi-select, read-only, and full-row selection. Callers override some of them
        /// afterwards.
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

        private void ConfigGridMicronutrientes()
        {
            var dgv = dgvMicronutrientes;
            ConfigurarGrilla(dgv);

            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Column set by mode. Group mode without import shows name, minimum and maximum.
        /// Individual mode without import shows the full reference breakdown, and with import shows
        /// intake with its limits. Group mode with import adds no columns, because that grid is
        /// hidden then.
        /// </summary>
        private void ConfigColumnsGridMicro(bool esGrupos, bool importarDatos)
        {
            var dgv = dgvMicronutrientes;
            dgv.Columns.Clear();

            if (esGrupos == true && importarDatos == false)
            {
                dgv.AddColumnGrid("Nombre", "Nombre", 150, true, true);
                dgv.AddColumnGrid("ValorMinimo", "Valor Mínimo", 80, true, true);
                dgv.AddColumnGrid("ValorMaximo", "Valor Máximo", 90, true, true);
            }
            else
            {
                if (esGrupos == false)
                {
                    if (importarDatos == false)
                    {
                        dgv.AddColumnGrid("IdNutriente", "ID Nutriente", 70, true, true);
                        dgv.AddColumnGrid("Nombre", "Nutriente", 140, true, true);
                        dgv.AddColumnGrid("GrupoEdad", "Grupo Edad", 70, true, true);
                        dgv.AddColumnGrid("ValorMinimo", "Valor Mínimo", 80, true, true);
                        dgv.AddColumnGrid("ValorReferenciaMinimo", "Valor Referencia Mínimo", 130, true, true);
                        dgv.AddColumnGrid("ValorMaximo", "Valor Máximo", 80, true, true);
                        dgv.AddColumnGrid("AMDR", "AMDR", 50, true, true);
                        dgv.AddColumnGrid("EAR", "EAR", 40, true, true);
                        dgv.AddColumnGrid("RDA", "RDA", 40, true, true);
                        dgv.AddColumnGrid("AI", "AI", 40, true, true);
                        dgv.AddColumnGrid("IngestaAceptable", "Ingesta Aceptable", 100, true, true);
                        dgv.AddColumnGrid("UL", "UL", 50, true, true);
                        dgv.AddColumnGrid("Fuente", "Fuente", 50, true, true);
                    }
                    else
                    {
                        dgv.AddColumnGrid("Nombre", "Nutriente", 140, true, true);
                        dgv.AddColumnGrid("IngestaActual", "Ingesta Actual", 110, true, true);
                        dgv.AddColumnGrid("ValorMinimo", "Valor Mínimo", 90, true, true);
                        dgv.AddColumnGrid("ValorMaximo", "Valor Máximo", 80, true, true);
                    }
                }
            }
        }

        private void ConfigGridMacro()
        {
            var dgv = dgvMacro;
            ConfigurarGrilla(dgv);
            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// The intake column is added only when importing, between AMDR and the gram limits.
        /// </summary>
        private void ConfigColumnsGridMacro(bool importarDatos)
        {
            var dgv = dgvMacro;
            dgv.Columns.Clear();
            dgv.RowHeadersVisible = false;
            dgv.AddColumnGrid("Nombre", "Nombre", 80, true, true);
            dgv.AddColumnGrid("AMDR", "AMDR", 50, true, true);

            if (importarDatos)
                dgv.AddColumnGrid("IngestaActual", "Ingesta \nActual (g)", 65, true, true);

            dgv.AddColumnGrid("ValorMinimo", "AMDR Límite \nInferior (g)", 65, true, true);
            dgv.AddColumnGrid("ValorMaximo", "AMDR Límite \nSuperior (g)", 65, true, true);
        }

        /// <summary>
        /// Defaults the target BMI to the second entry, shown as "21,0". AsignarValores overwrites
        /// it from each selected item's InfoMacro.
        /// </summary>
        private void ConfigurarIMCObjetivo()
        {
            var dsFormulas = new List<KeyValuePair<EnumIMCObjetivo, string>>();
            dsFormulas.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_18_5, "18,5"));
            dsFormulas.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_21, "21,0"));
            dsFormulas.Add(new KeyValuePair<EnumIMCObjetivo, string>(EnumIMCObjetivo.IMC_24_9, "24,9"));

            cboIMCObjetivo.ValueMember = "Key";
            cboIMCObjetivo.DisplayMember = "Value";
            cboIMCObjetivo.DataSource = dsFormulas;
            cboIMCObjetivo.SelectedIndex = 1;
        }

        #region Métodos Para los Pasos
        /// <summary>
        /// Validates the macro tree's selected or root item when it is a ValoracionAntro, and
        /// returns true for any other item. An empty message clears the error icon on the
        /// anthropometry header, and a failure message sets it.
        /// </summary>
        bool ValidarAntropometria()
        {
            var item = GetTreeSelectedItem(ucArbolGrupos1.Arbol);
            var antro = item as ValoracionAntro;
            if (antro == null) return true;
            var result = RIENUtil.ValidarIndividuo(antro);

            if (result.Key == true)
                errorProvider1.SetError(headerAntropometria, "");
            else
                errorProvider1.SetError(headerAntropometria, result.Value);

            return result.Key;
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            PasoAnterior();
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            PasoSiguiente();
        }

        /// <summary>
        /// Sets the current page and selects lstTabs[paso], which must be a valid index. The back
        /// button is hidden on every page and the forward button reads "Aceptar".
        /// </summary>
        void ActivarPaso(int paso)
        {
            _PasoActual = paso;
            switch (paso)
            {
                case 0:
                    btnAnterior.Enabled = false;
                    break;
                case 1:
                    btnAnterior.Enabled = true;
                    break;
            }

            btnAnterior.Visible = false;

            btnSiguiente.Text = "Aceptar";

            navWizard.SelectedTab = lstTabs[paso];
        }

        void CargarTabs()
        {
            lstTabs.Clear();
            lstTabs.Add(kpPaso3);

            ActivarPaso(_PasoActual);
        }

        /// <summary>
        /// Reads the import choice and, for group import, validates the import control and reports
        /// failures before anything is built. It then fills the group trees from the import and
        /// configures the calculation page. A final ActualizarNutrientes copies the initial values
        /// into DatosGrupos.
        /// </summary>
        void MostrarPasoCalculoObjetivos()
        {
            ImportarDatos = rbImportarDatos.Checked;

            if (ImportarDatos == true && EsGrupos == true)
            {
                var valid = ucImportarProyecto1.Validar();
                if (valid.Key == false)
                {
                    FormUtil.MensajeError(valid.Value, "RIEN");
                    return;
                }
            }

            if (ImportarDatos_PGCD() == false)
            {
                return;
            }

            ConfiguracionGeneralPaso3();

            ActualizarNutrientes();
        }

        /// <summary>
        /// On page 0, a failed ValidacionFinal keeps the form open. Otherwise DialogResult becomes
        /// OK before Close, so the caller sees an accepted dialog.
        /// </summary>
        void PasoSiguiente()
        {
            if (_PasoActual == 0)
            {
                if (ValidacionFinal() == false)
                    return;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            ActivarPaso(_PasoActual + 1);
        }

        void PasoAnterior()
        {
            if (_PasoActual > 0)
                ActivarPaso(_PasoActual - 1);
        }

        /// <summary>
        /// Lays out the calculation page for the current mode, fills both trees, and leaves the
        /// property grid consistent with the selection.
        /// </summary>
        private void ConfiguracionGeneralPaso3()
        {
            void SetControl(Control k, bool visible)
            {
                k.Dock = visible ? DockStyle.Fill : DockStyle.None;
                k.Visible = visible;
            }

            // Builds a global group from the current age group's limits and name. Subgroups are
            // computed only when the minimum age has a non-zero part: 0 years, 0 months and 0 days
            // skips them, 0 years and 6 months builds them. ReferenciaGrupo is recorded so the
            // first edit rebuilds only if the ages change.
            GrupoGlobal GetGg(bool _esMacro)
            {
                var gg = new IxveLin.Clases.RIEN.GrupoGlobal(_esMacro);
                gg.EdadMinima = GrupoEtarioActual.EdadMinima;
                gg.EdadMaxima = GrupoEtarioActual.EdadMaxima;
                gg.Nombre = GrupoEtarioActual.Nombre;
                if (gg.EdadMinima.Años + gg.EdadMinima.Meses + gg.EdadMinima.Dias > 0)
                    GrupoGlobalBll.GetSubgrupos(gg, true);

                ReferenciaGrupo = gg.EdadMinima.GetRefObject() + gg.EdadMaxima.GetRefObject();
                return gg;
            }

            ConfigColumnsGridMacro(ImportarDatos);
            ConfigColumnsGridMicro(EsGrupos, ImportarDatos);

            if (EsGrupos == true)
            {
                // Imported group data is shown read-only, and the trees already hold what
                // ImportarDatos_PGCD built.
                ucArbolGrupos1.ReadOnly = ImportarDatos;
                ucArbolGrupos2.ReadOnly = ImportarDatos;

                if (ImportarDatos)
                {
                    SetControl(tcGruposDatos, true);
                    SetControl(dgvMicronutrientes, false);
                }
                else
                {
                    SetControl(dgvMicronutrientes, true);
                    SetControl(tcGruposDatos, false);
                    // The macro tree gets GetGg(true) and the micro tree GetGg(false). Each is a
                    // separate group built from the same age limits.
                    ucArbolGrupos1.SetDatos(GetGg(true), false);
                    ucArbolGrupos2.SetDatos(GetGg(false), false);
                    ucArbolGrupos1.Arbol.UpdateRows(true);
                    ucArbolGrupos2.Arbol.UpdateRows(true);
                }
            }
            else
            {
                SetControl(dgvMicronutrientes, true);
                SetControl(tcGruposDatos, false);

                // Individual mode builds two unattached Antropometria2 copies of Antropometria,
                // one per tree. The micro copy also gets its nutrient list defined before binding.
                var antMac = new Antropometria2((GrupoEtario2)null, true);
                antMac.Copiar(Antropometria);
                ucArbolGrupos1.SetDatos(antMac, true, false);

                var antMic = new Antropometria2((GrupoEtario2)null, false);
                antMic.Copiar(Antropometria);
                MPBll.RIEN.RIENUtil.DefinirNutrientes(antMic.InfoMicro, false);
                ucArbolGrupos2.SetDatos(antMic, false, false);
                if (ImportarDatos == true)
                {
                    ImportarDatos_PI();
                }

                SetObjectsPGIndividuo();
                // Passing nulls runs both tree edit handlers. In individual mode they hand off to
                // the PI handlers, which ignore the event arguments and compute the initial
                // results.
                propertyGrid1_PropertyValueChanged(null, null);
            }
            navVerAntropometriaMacro_SelectedPageChanged(null, null);
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch raises it twice. Import turns on the
        /// intake labels and the import control. In individual mode it also refills the recall
        /// list.
        /// </summary>
        private void rbSinDatos_CheckedChanged(object sender, EventArgs e)
        {
            ImportarDatos = rbImportarDatos.Checked;
            lbIngestaActual.Visible =
                lbIngestaActualValor.Visible = ImportarDatos;

            ucImportarProyecto1.Enabled = ImportarDatos;

            if (ImportarDatos == true)
            {
                this.clbRecordatorios.Items.Clear();
            }
            if (ImportarDatos == true && EsGrupos == false)
            {
                CargarListBox();
                return;
            }
        }
        #endregion

        /// <summary>
        /// Wires the results tree to this form. Objectives and AMDR bounds are read from and
        /// written to DatosGrupos[IndiceGrupo], and any item update rebuilds the whole tree.
        /// </summary>
        void ConfigurarArbolConsolidadoRec()
        {
            this.ManArbol = new ManArbolRecGrupo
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

        /// <summary>
        /// The four wrappers below bind the minimum and maximum getters and setters to the current
        /// group index.
        /// </summary>
        private decimal GetRecomendacionMaxFunc(int indice)
        {
            return CantNutrienteMax(IndiceGrupo, indice);
        }

        private decimal GetRecomendacionMinFunc(int indice)
        {
            return CantNutriente(IndiceGrupo, indice);
        }

        private void SetRecomendacionMaxAction(int indice, decimal valor)
        {
            SetCantidadNutrienteMax(IndiceGrupo, indice, valor);
        }

        private void SetRecomendacionMinAction(int indice, decimal valor)
        {
            SetCantidadNutriente(IndiceGrupo, indice, valor);
        }

        Objetivo GetObjetivoFunc(int indice)
        {
            return DatosGrupos[IndiceGrupo].Objetivo(indice);
        }

        void SetObjetivoFunc(int nut, Objetivo objetivo)
        {
            DatosGrupos[IndiceGrupo].Objetivos[nut] = objetivo;
        }

        /// <summary>
        /// Reads the existing objective, changes only Minimo, and stores it back under the same
        /// key, so Maximo is left as it was.
        /// </summary>
        public void SetCantidadNutriente(int grupo, int index, decimal valor)
        {
            Objetivo item;
            DatosGrupos[grupo].Objetivos.TryGetValue(index, out item);
            item.Minimo = valor;
            DatosGrupos[grupo].Objetivos[index] = item;
        }

        public void SetCantidadNutrienteMax(int grupo, int index, decimal valor)
        {
            Objetivo item;
            DatosGrupos[grupo].Objetivos.TryGetValue(index, out item);
            item.Maximo = valor;
            DatosGrupos[grupo].Objetivos[index] = item;
        }

        /// <summary>
        /// Returns 0 when the nutrient has no objective in that group, and does not add an entry.
        /// </summary>
        public decimal CantNutriente(int grupo, int index)
        {
            Objetivo item;
            if (DatosGrupos[grupo].Objetivos.TryGetValue(index, out item))
                return item.Minimo;
            return 0M;
        }

        public decimal CantNutrienteMax(int grupo, int index)
        {
            Objetivo item;
            if (DatosGrupos[grupo].Objetivos.TryGetValue(index, out item))
                return item.Maximo;
            return 0M;
        }

        /// <summary>
        /// Any item change, whatever the property, triggers a full rebuild of the results tree.
        /// </summary>
        void OnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            this.ManArbol?.RebuildAll(true);
        }

        /// <summary>
        /// pos 0 is the lower AMDR bound and pos 1 the upper, as ActualizarNutrientes writes them.
        /// </summary>
        decimal? GetAdecuacionAmdr(int nut, int pos)
        {
            return DatosGrupos[IndiceGrupo].GetAmdr(nut, pos);
        }

        void SetAdecuacionAmdr(int nut, int pos, decimal? valor)
        {
            DatosGrupos[IndiceGrupo].SetAmdr(nut, pos, valor);
        }

        /// <summary>
        /// Macro recommendations first, then micro appended to the same list.
        /// </summary>
        public List<RecomendacionRIEN> GetRecomendaciones()
        {
            var res = ucArbolGrupos1.GetRecomendaciones();
            var micro = ucArbolGrupos2.GetRecomendaciones();
            res.AddRange(micro);
            return res;
        }

        /// <summary>
        /// Pushes the current tree values into DatosGrupos[IndiceGrupo]. Macronutrients without an
        /// AMDR text set only the minimum. Those with one also set the maximum and both AMDR
        /// fractions. Micronutrients set minimum and maximum. The results tree is rebuilt at the
        /// end.
        /// </summary>
        private void ActualizarNutrientes()
        {
            ucArbolGrupos1.GetRecomendaciones().ForEach(i =>
            {
                if (string.IsNullOrWhiteSpace(i.AMDR))
                {
                    SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                    return;
                }
                SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                SetRecomendacionMaxAction(i.IdNutriente, i.ValorMaximo);

                // AMDR text is read as "low-high" in percent. For "10-35" the bounds become 0.10
                // and 0.35. Convert.ToDecimal parses with the current culture.
                var amdr = i.AMDR.Split('-');
                SetAdecuacionAmdr(i.IdNutriente, 0, Convert.ToDecimal(amdr[0]) / 100M);
                SetAdecuacionAmdr(i.IdNutriente, 1, Convert.ToDecimal(amdr[1]) / 100M);
            });

            ucArbolGrupos2.GetRecomendaciones().ForEach(i =>
            {
                SetRecomendacionMinAction(i.IdNutriente, i.ValorObjetivo);
                SetRecomendacionMaxAction(i.IdNutriente, i.ValorMaximo);
            });

            ManArbol.RebuildAll(true);
        }

        private void navVerAntropometriaMacro_SelectedPageChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both combo changes go through ObtenerValores, which ignores them while AsignarValores is
        /// filling the combos.
        /// </summary>
        private void cboIMCObjetivo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObtenerValores();
        }

        private void cboFormulas_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObtenerValores();
        }
        /// <summary>
        /// Guard that is false while combos are set from code. It starts false, so combo events
        /// during Load are also ignored.
        /// </summary>
        bool EventosMacroActivos { get; set; }

        /// <summary>
        /// Shows the item's formula and target BMI without writing them back through
        /// ObtenerValores. The finally block re-enables the events even if setting a value throws.
        /// </summary>
        void AsignarValores(InfoMacro obj)
        {
            try
            {
                EventosMacroActivos = false;
                cboFormulas.SelectedValue = obj.Fuente;
                cboIMCObjetivo.SelectedValue = IxveLin.Clases.RIEN.GrupoUtil.GetEnumIMCObjetivo(obj.IMCObjetivo);
            }
            finally
            {
                EventosMacroActivos = true;
            }
        }

        /// <summary>
        /// Writes the combo choices into the selected macro person and recomputes it through the
        /// macro edit handler with null arguments. Target BMI is enabled only while the first
        /// formula is chosen, which overrides the age rule applied on selection.
        /// </summary>
        void ObtenerValores()
        {
            if (EventosMacroActivos == false) return;
            var arbol_1 = (Antropometria2)GetTreeSelectedItem(ucArbolGrupos1.Arbol);
            if (arbol_1 == null) return;

            arbol_1.Fuente = (IxveLin.Clases.RIEN.FuenteCalculoEnergia)cboFormulas.SelectedValue;
            arbol_1.IMCObjetivo = (IxveLin.Clases.RIEN.EnumIMCObjetivo)cboIMCObjetivo.SelectedValue;

            cboIMCObjetivo.Enabled = cboFormulas.SelectedIndex == 0;

            ucArbolGruposPGSDMacro_RegistroModificado(ucArbolGrupos1.Arbol, null);
            var item = ucArbolGrupos1.Arbol.SelectedRow ?? ucArbolGrupos1.Arbol.RootRow;
            ucArbolGrupos1.Arbol.UpdateRowData(item);
        }

        /// <summary>
        /// Property-grid edits. Individual mode recomputes both trees. In group mode a Genero
        /// change is undone by restoring the old value and reloading the grid, then the macro side
        /// is recomputed and validated.
        /// </summary>
        private void propertyGrid2_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (EsGrupos == false)
            {
                propertyGrid1_PropertyValueChanged(s, e);
                return;
            }

            if (e.ChangedItem.PropertyDescriptor.Name == "Genero")
            {
                var obj = (Antropometria2)pgGrupos.SelectedObject;
                obj.Genero = (Genero)e.OldValue;
                SetObjectPGGrupos(obj);
            }

            ucArbolGruposPGSDMacro_RegistroModificado(ucArbolGrupos1.Arbol, null);
            ucArbolGrupos1.Arbol.UpdateRowData();
            ValidarAntropometria();
        }

        void SetObjectPGGrupos(object item)
        {
            // Group mode shows only person rows in the property grid, through the trimmed group
            // template. Any other item clears it.
            pgGrupos.SelectedObject = item as Antropometria2 == null ? null : plantillaGrupos.FromComponent(item);
        }

        void SetObjectsPGIndividuo()
        {
            // Both trees' items are shown at once, so a shared property edited in the grid is set
            // on the macro and micro copies together.
            var item1 = plantillaIndividuo.FromComponent(GetTreeSelectedItem(ucArbolGrupos1.Arbol));
            var item2 = plantillaIndividuo.FromComponent(GetTreeSelectedItem(ucArbolGrupos2.Arbol));

            pgGrupos.SelectedObjects = new[] { item1, item2 };
        }

        /// <summary>
        /// Each template wraps Antropometria2 and has properties removed in the constructor to
        /// control what the grid exposes.
        /// </summary>
        DynamicTypeDescriptor plantillaGrupos = new DynamicTypeDescriptor(typeof(IxveLin.Clases.RIEN.Antropometria2));
        DynamicTypeDescriptor plantillaIndividuo = new DynamicTypeDescriptor(typeof(IxveLin.Clases.RIEN.Antropometria2));

        /// <summary>
        /// Recomputes both trees after an edit, redraws their rows and revalidates.
        /// ConfiguracionGeneralPaso3 calls it with nulls for the first calculation.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ucArbolGruposPGSDMacro_RegistroModificado(ucArbolGrupos1.Arbol, null);
            ucArbolGruposPGCDMicro_RegistroModificado(ucArbolGrupos2.Arbol, null);
            ucArbolGrupos1.Arbol.UpdateRowData();
            ucArbolGrupos2.Arbol.UpdateRowData();
            ValidarAntropometria();
        }

        /// <summary>
        /// Individual mode shows the energy box only on the macro tab. Group mode collapses the
        /// side panel on the micro tab or when no person is loaded.
        /// </summary>
        private void navMacroMicro_SelectedPageChanged(object sender, EventArgs e)
        {
            if (EsGrupos == false)
                gbEnergiaMacro.Visible = navMacroMicro.SelectedTab == kpMacro;
            else
            {
                scMacro.Panel2Collapsed = navMacroMicro.SelectedTab != kpMacro || pgGrupos.SelectedObject == null;
            }
        }

        /// <summary>
        /// Both consolidation buttons raise this. It recomputes only each subgroup's Hombre entry
        /// in both trees with the new weighting, then redraws and refreshes the objectives.
        /// </summary>
        private void krbPonderado_CheckedChanged(object sender, EventArgs e)
        {
            ucArbolGrupos1.Grupo.Subgrupos.ForEach(i =>
                {
                    MacroNutrientesBll3.GetMacroNutrientes(i.Hombre, true, true, esPonderado);
                });
            ucArbolGrupos2.Grupo.Subgrupos.ForEach(i =>
            {
                MicroNutrientesBll3.GetMicronutrientes(i.Hombre, true, true, esPonderado);
            });
            ucArbolGrupos1.Arbol.UpdateRowData();
            ucArbolGrupos2.Arbol.UpdateRowData();
            ActualizarNutrientes();
        }

        private void TabStrip1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Passes true to Ocultar when any tab other than the first ("Nutrientes") is selected.
            var esVisible = navVerAntropometriaMacro.SelectedTabIndex != 0;
            ucArbolGrupos1.Ocultar(ucArbolGrupos1.ColsAntropometria, esVisible);
        }

        /// <summary>
        /// Shared truncation for imported intakes, so every intake value shown is truncated the
        /// same way.
        /// </summary>
        internal static decimal TruncarIngesta(decimal _val)
        {
            return MathUtil.TruncarDecimal(_val);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TormeRa.Controles.RIEN.ucImportarProyecto ucImportarProyecto1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbImportarDatos;
        private System.Windows.Forms.RadioButton rbSinDatos;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbGrupo;
        private System.Windows.Forms.RadioButton rbIndividuo;
        private System.Windows.Forms.GroupBox gbMicro;
        private System.Windows.Forms.DataGridView dgvMicronutrientes;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox gbEnergiaMacro;
        private System.Windows.Forms.DataGridView dgvMacro;
        private System.Windows.Forms.Label lbCalorias;
        private System.Windows.Forms.ComboBox cboIMCObjetivo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tcGruposDatos;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvSinEAR;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.Button btnSiguiente;
        private System.Windows.Forms.BindingSource bsNEAR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox clbRecordatorios;
        private System.Windows.Forms.ComboBox cboFormulas;
        private System.Windows.Forms.Label lbIngestaActualValor;
        private System.Windows.Forms.Label lbIngestaActual;
        private TormeRa.Controles.RIEN.ucArbolGrupos ucArbolGrupos1;
        private System.Windows.Forms.SplitContainer scMicro;
        private System.Windows.Forms.SplitContainer scMacro;
        private System.Windows.Forms.GroupBox gbArbolMicro;
        private TormeRa.Controles.RIEN.ucArbolGrupos ucArbolGrupos2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.DataGridView dgvNEAR;
        private System.Windows.Forms.GroupBox gbPercentiles;
        private System.Windows.Forms.DataGridView dgvPercentiles;
        private Infralution.Controls.VirtualTree.VirtualTree arbolRecomendaciones;
        private Infralution.Controls.VirtualTree.CellEditor EditorTexto;
        private System.Windows.Forms.TextBox _textEditorControl;
        private Infralution.Controls.VirtualTree.CellEditor EditorUniversal;
        private Infralution.Controls.UniversalEditBox universalEditBox1;
        private Infralution.Controls.VirtualTree.CellEditor EditorDecimal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PropertyGrid pgGrupos;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ItemPanel kHeaderConsolidar;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem krbPonderado;
        private DevComponents.DotNetBar.ButtonItem krbMaxMin;
        internal DevComponents.DotNetBar.LabelX labelTipo;
        private DevComponents.DotNetBar.ExpandablePanel headerAntropometria;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.TabControl navWizard;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem kpPaso3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem kpPaso2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem kpPaso1;
        private DevComponents.DotNetBar.TabControl navMacroMicro;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabStrip navVerAntropometriaMacro;
        private DevComponents.DotNetBar.TabItem kpAntroyNut;
        private DevComponents.DotNetBar.TabItem kpNutrientes;
        private DevComponents.DotNetBar.TabItem kpMacro;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem kpMicronutrientes;

        /// <summary>
        /// Builds and lays out every control. It also wires both import radios to
        /// rbSinDatos_CheckedChanged, both consolidation buttons to krbPonderado_CheckedChanged,
        /// pgGrupos to propertyGrid2_PropertyValueChanged and Load to FormRIEN2_Load. The wizard's
        /// own tabs are hidden, and btnCancelar is the cancel button returning DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbGrupo = new System.Windows.Forms.RadioButton();
            this.rbIndividuo = new System.Windows.Forms.RadioButton();
            this.clbRecordatorios = new System.Windows.Forms.CheckedListBox();
            this.ucImportarProyecto1 = new TormeRa.Controles.RIEN.ucImportarProyecto();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbImportarDatos = new System.Windows.Forms.RadioButton();
            this.rbSinDatos = new System.Windows.Forms.RadioButton();
            this.scMacro = new System.Windows.Forms.SplitContainer();
            this.navMacroMicro = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.navVerAntropometriaMacro = new DevComponents.DotNetBar.TabStrip();
            this.kpNutrientes = new DevComponents.DotNetBar.TabItem(this.components);
            this.kpAntroyNut = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelTipo = new DevComponents.DotNetBar.LabelX();
            this.kpMacro = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.ucArbolGrupos1 = new TormeRa.Controles.RIEN.ucArbolGrupos();
            this.scMicro = new System.Windows.Forms.SplitContainer();
            this.gbArbolMicro = new System.Windows.Forms.GroupBox();
            this.ucArbolGrupos2 = new TormeRa.Controles.RIEN.ucArbolGrupos();
            this.gbMicro = new System.Windows.Forms.GroupBox();
            this.tcGruposDatos = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.dgvNEAR = new System.Windows.Forms.DataGridView();
            this.gbPercentiles = new System.Windows.Forms.GroupBox();
            this.dgvPercentiles = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvSinEAR = new System.Windows.Forms.DataGridView();
            this.dgvMicronutrientes = new System.Windows.Forms.DataGridView();
            this.kpMicronutrientes = new DevComponents.DotNetBar.TabItem(this.components);
            this.kHeaderConsolidar = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.krbPonderado = new DevComponents.DotNetBar.ButtonItem();
            this.krbMaxMin = new DevComponents.DotNetBar.ButtonItem();
            this.headerAntropometria = new DevComponents.DotNetBar.ExpandablePanel();
            this.gbEnergiaMacro = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dgvMacro = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboFormulas = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboIMCObjetivo = new System.Windows.Forms.ComboBox();
            this.lbIngestaActual = new System.Windows.Forms.Label();
            this.lbIngestaActualValor = new System.Windows.Forms.Label();
            this.lbCalorias = new System.Windows.Forms.Label();
            this.pgGrupos = new System.Windows.Forms.PropertyGrid();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.arbolRecomendaciones = new Infralution.Controls.VirtualTree.VirtualTree();
            this.EditorTexto = new Infralution.Controls.VirtualTree.CellEditor();
            this._textEditorControl = new System.Windows.Forms.TextBox();
            this.EditorUniversal = new Infralution.Controls.VirtualTree.CellEditor();
            this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
            this.EditorDecimal = new Infralution.Controls.VirtualTree.CellEditor();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.btnSiguiente = new System.Windows.Forms.Button();
            this.bsNEAR = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.navWizard = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.kpPaso3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.kpPaso1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.kpPaso2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMacro)).BeginInit();
            this.scMacro.Panel1.SuspendLayout();
            this.scMacro.Panel2.SuspendLayout();
            this.scMacro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navMacroMicro)).BeginInit();
            this.navMacroMicro.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMicro)).BeginInit();
            this.scMicro.Panel1.SuspendLayout();
            this.scMicro.Panel2.SuspendLayout();
            this.scMicro.SuspendLayout();
            this.gbArbolMicro.SuspendLayout();
            this.gbMicro.SuspendLayout();
            this.tcGruposDatos.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNEAR)).BeginInit();
            this.gbPercentiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercentiles)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSinEAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMicronutrientes)).BeginInit();
            this.headerAntropometria.SuspendLayout();
            this.gbEnergiaMacro.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsNEAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWizard)).BeginInit();
            this.navWizard.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbGrupo);
            this.groupBox1.Controls.Add(this.rbIndividuo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(1, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1342, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trabajo con...";
            // 
            // rbGrupo
            // 
            this.rbGrupo.AutoSize = true;
            this.rbGrupo.Location = new System.Drawing.Point(22, 64);
            this.rbGrupo.Name = "rbGrupo";
            this.rbGrupo.Size = new System.Drawing.Size(54, 17);
            this.rbGrupo.TabIndex = 1;
            this.rbGrupo.TabStop = true;
            this.rbGrupo.Text = "Grupo";
            this.rbGrupo.UseVisualStyleBackColor = true;
            // 
            // rbIndividuo
            // 
            this.rbIndividuo.AutoSize = true;
            this.rbIndividuo.Location = new System.Drawing.Point(22, 31);
            this.rbIndividuo.Name = "rbIndividuo";
            this.rbIndividuo.Size = new System.Drawing.Size(68, 17);
            this.rbIndividuo.TabIndex = 0;
            this.rbIndividuo.TabStop = true;
            this.rbIndividuo.Text = "Individuo";
            this.rbIndividuo.UseVisualStyleBackColor = true;
            // 
            // clbRecordatorios
            // 
            this.clbRecordatorios.FormattingEnabled = true;
            this.clbRecordatorios.Location = new System.Drawing.Point(0, 0);
            this.clbRecordatorios.Name = "clbRecordatorios";
            this.clbRecordatorios.Size = new System.Drawing.Size(120, 94);
            this.clbRecordatorios.TabIndex = 5;
            // 
            // ucImportarProyecto1
            // 
            this.ucImportarProyecto1.Location = new System.Drawing.Point(0, 119);
            this.ucImportarProyecto1.Name = "ucImportarProyecto1";
            this.ucImportarProyecto1.Size = new System.Drawing.Size(889, 170);
            this.ucImportarProyecto1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(1, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1342, 44);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(827, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Para importar los datos de ingesta usual se debe tener un proyecto de MenusPlus con los respectivos recordatorios por cada individuo junto con la información antropométrica";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbImportarDatos);
            this.groupBox3.Controls.Add(this.rbSinDatos);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(1, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1342, 75);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "¿Tiene datos de ingesta usual para importar?";
            // 
            // rbImportarDatos
            // 
            this.rbImportarDatos.AutoSize = true;
            this.rbImportarDatos.Location = new System.Drawing.Point(22, 27);
            this.rbImportarDatos.Name = "rbImportarDatos";
            this.rbImportarDatos.Size = new System.Drawing.Size(34, 17);
            this.rbImportarDatos.TabIndex = 2;
            this.rbImportarDatos.Text = "Si";
            this.rbImportarDatos.UseVisualStyleBackColor = true;
            this.rbImportarDatos.CheckedChanged += new System.EventHandler(this.rbSinDatos_CheckedChanged);
            // 
            // rbSinDatos
            // 
            this.rbSinDatos.AutoSize = true;
            this.rbSinDatos.Checked = true;
            this.rbSinDatos.Location = new System.Drawing.Point(22, 50);
            this.rbSinDatos.Name = "rbSinDatos";
            this.rbSinDatos.Size = new System.Drawing.Size(39, 17);
            this.rbSinDatos.TabIndex = 0;
            this.rbSinDatos.TabStop = true;
            this.rbSinDatos.Text = "No";
            this.rbSinDatos.UseVisualStyleBackColor = true;
            this.rbSinDatos.CheckedChanged += new System.EventHandler(this.rbSinDatos_CheckedChanged);
            // 
            // scMacro
            // 
            this.scMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMacro.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMacro.Location = new System.Drawing.Point(1, 1);
            this.scMacro.Name = "scMacro";
            this.scMacro.Panel1.Controls.Add(this.navMacroMicro);
            this.scMacro.Panel1.Controls.Add(this.kHeaderConsolidar);
            this.scMacro.Panel2.Controls.Add(this.headerAntropometria);
            this.scMacro.Panel2.Controls.Add(this.expandablePanel2);
            this.scMacro.Size = new System.Drawing.Size(1342, 612);
            this.scMacro.SplitterDistance = 1119;
            this.scMacro.TabIndex = 6;
            // 
            // navMacroMicro
            // 
            this.navMacroMicro.BackColor = System.Drawing.Color.White;
            this.navMacroMicro.CanReorderTabs = true;
            this.navMacroMicro.Controls.Add(this.tabControlPanel4);
            this.navMacroMicro.Controls.Add(this.tabControlPanel5);
            this.navMacroMicro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navMacroMicro.ForeColor = System.Drawing.Color.Black;
            this.navMacroMicro.Location = new System.Drawing.Point(0, 200);
            this.navMacroMicro.Name = "navMacroMicro";
            this.navMacroMicro.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navMacroMicro.SelectedTabIndex = 0;
            this.navMacroMicro.Size = new System.Drawing.Size(1119, 412);
            this.navMacroMicro.TabIndex = 11;
            this.navMacroMicro.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.navMacroMicro.Tabs.Add(this.kpMacro);
            this.navMacroMicro.Tabs.Add(this.kpMicronutrientes);
            this.navMacroMicro.Text = "tabControl1";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.navVerAntropometriaMacro);
            this.tabControlPanel4.Controls.Add(this.labelTipo);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(1119, 386);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 1;
            this.tabControlPanel4.TabItem = this.kpMacro;
            // 
            // navVerAntropometriaMacro
            // 
            this.navVerAntropometriaMacro.AutoSelectAttachedControl = true;
            this.navVerAntropometriaMacro.CanReorderTabs = true;
            this.navVerAntropometriaMacro.CloseButtonVisible = true;
            this.navVerAntropometriaMacro.Cursor = System.Windows.Forms.Cursors.Default;
            this.navVerAntropometriaMacro.Dock = System.Windows.Forms.DockStyle.Top;
            this.navVerAntropometriaMacro.ForeColor = System.Drawing.Color.Black;
            this.navVerAntropometriaMacro.Location = new System.Drawing.Point(1, 55);
            this.navVerAntropometriaMacro.Name = "navVerAntropometriaMacro";
            this.navVerAntropometriaMacro.SelectedTab = this.kpNutrientes;
            this.navVerAntropometriaMacro.Size = new System.Drawing.Size(1117, 23);
            this.navVerAntropometriaMacro.Style = DevComponents.DotNetBar.eTabStripStyle.RoundHeader;
            this.navVerAntropometriaMacro.TabIndex = 35;
            this.navVerAntropometriaMacro.Tabs.Add(this.kpNutrientes);
            this.navVerAntropometriaMacro.Tabs.Add(this.kpAntroyNut);
            this.navVerAntropometriaMacro.Text = "tabStrip1";
            this.navVerAntropometriaMacro.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.TabStrip1_SelectedTabChanged);
            // 
            // kpNutrientes
            // 
            this.kpNutrientes.Name = "kpNutrientes";
            this.kpNutrientes.Text = "Nutrientes";
            // 
            // kpAntroyNut
            // 
            this.kpAntroyNut.Name = "kpAntroyNut";
            this.kpAntroyNut.Text = "Antropometría y Nutrientes";
            // 
            // labelTipo
            // 
            this.labelTipo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelTipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTipo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTipo.ImageTextSpacing = 16;
            this.labelTipo.Location = new System.Drawing.Point(1, 1);
            this.labelTipo.Name = "labelTipo";
            this.labelTipo.Size = new System.Drawing.Size(1117, 54);
            this.labelTipo.Symbol = "\uF0C0";
            this.labelTipo.SymbolSize = 32F;
            this.labelTipo.TabIndex = 34;
            this.labelTipo.Text = "Grupos etarios RIEN";
            // 
            // kpMacro
            // 
            this.kpMacro.AttachedControl = this.tabControlPanel4;
            this.kpMacro.Name = "kpMacro";
            this.kpMacro.Text = "Energía y Macronutrientes";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.ucArbolGrupos1);
            this.tabControlPanel5.Controls.Add(this.scMicro);
            this.tabControlPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(1119, 386);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.kpMicronutrientes;
            // 
            // ucArbolGrupos1
            // 
            this.ucArbolGrupos1.ColsAntropometria = null;
            this.ucArbolGrupos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucArbolGrupos1.EsGrupos = false;
            this.ucArbolGrupos1.EsMacro = false;
            this.ucArbolGrupos1.Grupo = null;
            this.ucArbolGrupos1.Individuo = null;
            this.ucArbolGrupos1.Location = new System.Drawing.Point(1, 1);
            this.ucArbolGrupos1.Name = "ucArbolGrupos1";
            this.ucArbolGrupos1.OnRegistroModificado = null;
            this.ucArbolGrupos1.OnSelectionChanged = null;
            this.ucArbolGrupos1.ReadOnly = false;
            this.ucArbolGrupos1.Size = new System.Drawing.Size(1117, 384);
            this.ucArbolGrupos1.TabIndex = 4;
            // 
            // scMicro
            // 
            this.scMicro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMicro.Location = new System.Drawing.Point(1, 1);
            this.scMicro.Name = "scMicro";
            this.scMicro.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scMicro.Panel1.Controls.Add(this.gbArbolMicro);
            this.scMicro.Panel2.Controls.Add(this.gbMicro);
            this.scMicro.Size = new System.Drawing.Size(1117, 384);
            this.scMicro.SplitterDistance = 190;
            this.scMicro.TabIndex = 7;
            // 
            // gbArbolMicro
            // 
            this.gbArbolMicro.Controls.Add(this.ucArbolGrupos2);
            this.gbArbolMicro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArbolMicro.Location = new System.Drawing.Point(0, 0);
            this.gbArbolMicro.Name = "gbArbolMicro";
            this.gbArbolMicro.Size = new System.Drawing.Size(1117, 190);
            this.gbArbolMicro.TabIndex = 0;
            this.gbArbolMicro.TabStop = false;
            this.gbArbolMicro.Text = "Subgrupos";
            // 
            // ucArbolGrupos2
            // 
            this.ucArbolGrupos2.ColsAntropometria = null;
            this.ucArbolGrupos2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucArbolGrupos2.EsGrupos = false;
            this.ucArbolGrupos2.EsMacro = false;
            this.ucArbolGrupos2.Grupo = null;
            this.ucArbolGrupos2.Individuo = null;
            this.ucArbolGrupos2.Location = new System.Drawing.Point(3, 16);
            this.ucArbolGrupos2.Name = "ucArbolGrupos2";
            this.ucArbolGrupos2.OnRegistroModificado = null;
            this.ucArbolGrupos2.OnSelectionChanged = null;
            this.ucArbolGrupos2.ReadOnly = false;
            this.ucArbolGrupos2.Size = new System.Drawing.Size(1111, 171);
            this.ucArbolGrupos2.TabIndex = 0;
            // 
            // gbMicro
            // 
            this.gbMicro.Controls.Add(this.tcGruposDatos);
            this.gbMicro.Controls.Add(this.dgvMicronutrientes);
            this.gbMicro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMicro.Location = new System.Drawing.Point(0, 0);
            this.gbMicro.Name = "gbMicro";
            this.gbMicro.Size = new System.Drawing.Size(1117, 190);
            this.gbMicro.TabIndex = 5;
            this.gbMicro.TabStop = false;
            this.gbMicro.Text = "Micronutrientes";
            // 
            // tcGruposDatos
            // 
            this.tcGruposDatos.Controls.Add(this.tabPage1);
            this.tcGruposDatos.Controls.Add(this.tabPage2);
            this.tcGruposDatos.Location = new System.Drawing.Point(203, 19);
            this.tcGruposDatos.Name = "tcGruposDatos";
            this.tcGruposDatos.SelectedIndex = 0;
            this.tcGruposDatos.Size = new System.Drawing.Size(625, 205);
            this.tcGruposDatos.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox9);
            this.tabPage1.Controls.Add(this.gbPercentiles);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(617, 179);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Nutrientes con EAR";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.dgvNEAR);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(240, 173);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            // 
            // dgvNEAR
            // 
            this.dgvNEAR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNEAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNEAR.Location = new System.Drawing.Point(3, 16);
            this.dgvNEAR.Name = "dgvNEAR";
            this.dgvNEAR.Size = new System.Drawing.Size(234, 154);
            this.dgvNEAR.TabIndex = 0;
            this.dgvNEAR.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNEAR_CellEndEdit);
            this.dgvNEAR.SelectionChanged += new System.EventHandler(this.dgvInformacion_SelectionChanged);
            // 
            // gbPercentiles
            // 
            this.gbPercentiles.Controls.Add(this.dgvPercentiles);
            this.gbPercentiles.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbPercentiles.Location = new System.Drawing.Point(243, 3);
            this.gbPercentiles.Name = "gbPercentiles";
            this.gbPercentiles.Size = new System.Drawing.Size(371, 173);
            this.gbPercentiles.TabIndex = 2;
            this.gbPercentiles.TabStop = false;
            this.gbPercentiles.Text = "Percentiles";
            // 
            // dgvPercentiles
            // 
            this.dgvPercentiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPercentiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPercentiles.Location = new System.Drawing.Point(3, 16);
            this.dgvPercentiles.Name = "dgvPercentiles";
            this.dgvPercentiles.Size = new System.Drawing.Size(365, 154);
            this.dgvPercentiles.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvSinEAR);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(617, 179);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Nutrientes sin EAR";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvSinEAR
            // 
            this.dgvSinEAR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSinEAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSinEAR.Location = new System.Drawing.Point(3, 3);
            this.dgvSinEAR.Name = "dgvSinEAR";
            this.dgvSinEAR.Size = new System.Drawing.Size(611, 173);
            this.dgvSinEAR.TabIndex = 0;
            // 
            // dgvMicronutrientes
            // 
            this.dgvMicronutrientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMicronutrientes.Location = new System.Drawing.Point(6, 28);
            this.dgvMicronutrientes.Name = "dgvMicronutrientes";
            this.dgvMicronutrientes.Size = new System.Drawing.Size(186, 184);
            this.dgvMicronutrientes.TabIndex = 0;
            // 
            // kpMicronutrientes
            // 
            this.kpMicronutrientes.AttachedControl = this.tabControlPanel5;
            this.kpMicronutrientes.Name = "kpMicronutrientes";
            this.kpMicronutrientes.Text = "Micronutrientes";
            // 
            // kHeaderConsolidar
            // 
            this.kHeaderConsolidar.BackgroundStyle.Class = "ItemPanel";
            this.kHeaderConsolidar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.kHeaderConsolidar.ContainerControlProcessDialogKey = true;
            this.kHeaderConsolidar.Dock = System.Windows.Forms.DockStyle.Top;
            this.kHeaderConsolidar.DragDropSupport = true;
            this.kHeaderConsolidar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.kHeaderConsolidar.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.kHeaderConsolidar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.kHeaderConsolidar.Location = new System.Drawing.Point(0, 0);
            this.kHeaderConsolidar.Name = "kHeaderConsolidar";
            this.kHeaderConsolidar.ReserveLeftSpace = false;
            this.kHeaderConsolidar.Size = new System.Drawing.Size(1119, 200);
            this.kHeaderConsolidar.TabIndex = 10;
            this.kHeaderConsolidar.Text = "itemPanel1";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.krbPonderado,
            this.krbMaxMin});
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleText = "Consolidar";
            // 
            // krbPonderado
            // 
            this.krbPonderado.Checked = true;
            this.krbPonderado.Name = "krbPonderado";
            this.krbPonderado.Text = "Promedio ponderado\r\nConsolida las recomendaciones de acuerdo a la proporción de integrantes de cada subgrupo.";
            this.krbPonderado.CheckedChanged += new System.EventHandler(this.krbPonderado_CheckedChanged);
            // 
            // krbMaxMin
            // 
            this.krbMaxMin.Name = "krbMaxMin";
            this.krbMaxMin.Text = "Máximo/Mínimo\r\nPara la recomendación mínima toma el valor más alto. Para la recomendación máxima toma el valor más baj";
            this.krbMaxMin.CheckedChanged += new System.EventHandler(this.krbPonderado_CheckedChanged);
            // 
            // headerAntropometria
            // 
            this.headerAntropometria.CanvasColor = System.Drawing.SystemColors.Control;
            this.headerAntropometria.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.headerAntropometria.Controls.Add(this.gbEnergiaMacro);
            this.headerAntropometria.Controls.Add(this.pgGrupos);
            this.headerAntropometria.DisabledBackColor = System.Drawing.Color.Empty;
            this.headerAntropometria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerAntropometria.HideControlsWhenCollapsed = true;
            this.headerAntropometria.Location = new System.Drawing.Point(0, 0);
            this.headerAntropometria.Name = "headerAntropometria";
            this.headerAntropometria.Size = new System.Drawing.Size(19, 612);
            this.headerAntropometria.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.headerAntropometria.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.headerAntropometria.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.headerAntropometria.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.headerAntropometria.Style.GradientAngle = 90;
            this.headerAntropometria.TabIndex = 28;
            this.headerAntropometria.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.headerAntropometria.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.headerAntropometria.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.headerAntropometria.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.headerAntropometria.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.headerAntropometria.TitleStyle.GradientAngle = 90;
            this.headerAntropometria.TitleText = "Información Antropométrica";
            // 
            // gbEnergiaMacro
            // 
            this.gbEnergiaMacro.Controls.Add(this.groupBox6);
            this.gbEnergiaMacro.Controls.Add(this.tableLayoutPanel1);
            this.gbEnergiaMacro.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbEnergiaMacro.Location = new System.Drawing.Point(0, 324);
            this.gbEnergiaMacro.Name = "gbEnergiaMacro";
            this.gbEnergiaMacro.Size = new System.Drawing.Size(19, 288);
            this.gbEnergiaMacro.TabIndex = 3;
            this.gbEnergiaMacro.TabStop = false;
            this.gbEnergiaMacro.Text = "Energía";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dgvMacro);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 125);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(13, 160);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Macronutrientes";
            // 
            // dgvMacro
            // 
            this.dgvMacro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMacro.Location = new System.Drawing.Point(3, 16);
            this.dgvMacro.Name = "dgvMacro";
            this.dgvMacro.Size = new System.Drawing.Size(7, 141);
            this.dgvMacro.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.17544F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.82456F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboFormulas, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboIMCObjetivo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbIngestaActual, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbIngestaActualValor, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbCalorias, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(13, 109);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "Calorías: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cálculo energía";
            this.label2.Visible = false;
            // 
            // cboFormulas
            // 
            this.cboFormulas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormulas.FormattingEnabled = true;
            this.cboFormulas.Location = new System.Drawing.Point(8, 3);
            this.cboFormulas.Name = "cboFormulas";
            this.cboFormulas.Size = new System.Drawing.Size(2, 21);
            this.cboFormulas.TabIndex = 4;
            this.cboFormulas.Visible = false;
            this.cboFormulas.SelectedIndexChanged += new System.EventHandler(this.cboFormulas_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IMC Objetivo";
            // 
            // cboIMCObjetivo
            // 
            this.cboIMCObjetivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIMCObjetivo.FormattingEnabled = true;
            this.cboIMCObjetivo.Location = new System.Drawing.Point(8, 28);
            this.cboIMCObjetivo.Name = "cboIMCObjetivo";
            this.cboIMCObjetivo.Size = new System.Drawing.Size(2, 21);
            this.cboIMCObjetivo.TabIndex = 1;
            this.cboIMCObjetivo.SelectedIndexChanged += new System.EventHandler(this.cboIMCObjetivo_SelectedIndexChanged);
            // 
            // lbIngestaActual
            // 
            this.lbIngestaActual.AutoSize = true;
            this.lbIngestaActual.Location = new System.Drawing.Point(3, 75);
            this.lbIngestaActual.Name = "lbIngestaActual";
            this.lbIngestaActual.Size = new System.Drawing.Size(1, 26);
            this.lbIngestaActual.TabIndex = 5;
            this.lbIngestaActual.Text = "Ingesta actual\r\nde calorías:";
            this.lbIngestaActual.Visible = false;
            // 
            // lbIngestaActualValor
            // 
            this.lbIngestaActualValor.AutoSize = true;
            this.lbIngestaActualValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIngestaActualValor.Location = new System.Drawing.Point(8, 75);
            this.lbIngestaActualValor.Name = "lbIngestaActualValor";
            this.lbIngestaActualValor.Size = new System.Drawing.Size(2, 40);
            this.lbIngestaActualValor.TabIndex = 6;
            this.lbIngestaActualValor.Text = "--";
            this.lbIngestaActualValor.Visible = false;
            // 
            // lbCalorias
            // 
            this.lbCalorias.AutoSize = true;
            this.lbCalorias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCalorias.Location = new System.Drawing.Point(8, 50);
            this.lbCalorias.Name = "lbCalorias";
            this.lbCalorias.Size = new System.Drawing.Size(2, 25);
            this.lbCalorias.TabIndex = 2;
            this.lbCalorias.Text = "--";
            // 
            // pgGrupos
            // 
            this.pgGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgGrupos.HelpVisible = false;
            this.pgGrupos.Location = new System.Drawing.Point(0, 26);
            this.pgGrupos.Name = "pgGrupos";
            this.pgGrupos.Size = new System.Drawing.Size(19, 586);
            this.pgGrupos.TabIndex = 0;
            this.pgGrupos.ToolbarVisible = false;
            this.pgGrupos.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid2_PropertyValueChanged);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.arbolRecomendaciones);
            this.expandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandablePanel2.HideControlsWhenCollapsed = true;
            this.expandablePanel2.Location = new System.Drawing.Point(19, 0);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(200, 612);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 4;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Resultado Recomendaciones";
            // 
            // arbolRecomendaciones
            // 
            this.arbolRecomendaciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbolRecomendaciones.Editors.Add(this.EditorTexto);
            this.arbolRecomendaciones.Editors.Add(this.EditorUniversal);
            this.arbolRecomendaciones.Editors.Add(this.EditorDecimal);
            this.arbolRecomendaciones.Location = new System.Drawing.Point(0, 26);
            this.arbolRecomendaciones.Name = "arbolRecomendaciones";
            this.arbolRecomendaciones.ShowRootRow = false;
            this.arbolRecomendaciones.Size = new System.Drawing.Size(200, 586);
            this.arbolRecomendaciones.TabIndex = 11;
            // 
            // EditorTexto
            // 
            this.EditorTexto.Control = this._textEditorControl;
            // 
            // _textEditorControl
            // 
            this._textEditorControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._textEditorControl.Location = new System.Drawing.Point(0, 0);
            this._textEditorControl.Multiline = true;
            this._textEditorControl.Name = "_textEditorControl";
            this._textEditorControl.Size = new System.Drawing.Size(100, 20);
            this._textEditorControl.TabIndex = 15;
            this._textEditorControl.WordWrap = false;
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
            this.universalEditBox1.TabIndex = 16;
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
            10000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown1.TabIndex = 17;
            this.numericUpDown1.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCancelar);
            this.panel4.Controls.Add(this.btnAnterior);
            this.panel4.Controls.Add(this.btnSiguiente);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 640);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1344, 41);
            this.panel4.TabIndex = 25;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(1241, 9);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // btnAnterior
            // 
            this.btnAnterior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnterior.Location = new System.Drawing.Point(1079, 9);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(75, 23);
            this.btnAnterior.TabIndex = 1;
            this.btnAnterior.Text = "< Anterior";
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSiguiente.Location = new System.Drawing.Point(1160, 9);
            this.btnSiguiente.Name = "btnSiguiente";
            this.btnSiguiente.Size = new System.Drawing.Size(75, 23);
            this.btnSiguiente.TabIndex = 0;
            this.btnSiguiente.Text = "Siguiente >";
            this.btnSiguiente.UseVisualStyleBackColor = true;
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // navWizard
            // 
            this.navWizard.BackColor = System.Drawing.Color.White;
            this.navWizard.CanReorderTabs = true;
            this.navWizard.Controls.Add(this.tabControlPanel3);
            this.navWizard.Controls.Add(this.tabControlPanel2);
            this.navWizard.Controls.Add(this.tabControlPanel1);
            this.navWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navWizard.ForeColor = System.Drawing.Color.Black;
            this.navWizard.Location = new System.Drawing.Point(0, 0);
            this.navWizard.Name = "navWizard";
            this.navWizard.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navWizard.SelectedTabIndex = 1;
            this.navWizard.Size = new System.Drawing.Size(1344, 640);
            this.navWizard.TabIndex = 26;
            this.navWizard.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.navWizard.Tabs.Add(this.kpPaso1);
            this.navWizard.Tabs.Add(this.kpPaso2);
            this.navWizard.Tabs.Add(this.kpPaso3);
            this.navWizard.TabsVisible = false;
            this.navWizard.Text = "tabControl1";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.numericUpDown1);
            this.tabControlPanel3.Controls.Add(this.universalEditBox1);
            this.tabControlPanel3.Controls.Add(this._textEditorControl);
            this.tabControlPanel3.Controls.Add(this.scMacro);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(1344, 614);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 9;
            this.tabControlPanel3.TabItem = this.kpPaso3;
            // 
            // kpPaso3
            // 
            this.kpPaso3.AttachedControl = this.tabControlPanel3;
            this.kpPaso3.Name = "kpPaso3";
            this.kpPaso3.Text = "tabItem3";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.groupBox1);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1344, 614);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.kpPaso1;
            // 
            // kpPaso1
            // 
            this.kpPaso1.AttachedControl = this.tabControlPanel1;
            this.kpPaso1.Name = "kpPaso1";
            this.kpPaso1.Text = "kpPaso1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.clbRecordatorios);
            this.tabControlPanel2.Controls.Add(this.ucImportarProyecto1);
            this.tabControlPanel2.Controls.Add(this.groupBox2);
            this.tabControlPanel2.Controls.Add(this.groupBox3);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(1344, 614);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.kpPaso2;
            // 
            // kpPaso2
            // 
            this.kpPaso2.AttachedControl = this.tabControlPanel2;
            this.kpPaso2.Name = "kpPaso2";
            this.kpPaso2.Text = "kpPaso2";
            // 
            // FormRIEN3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(1344, 681);
            this.Controls.Add(this.navWizard);
            this.Controls.Add(this.panel4);
            this.Name = "FormRIEN3";
            this.ShowIcon = false;
            this.Text = "RIEN";
            this.Load += new System.EventHandler(this.FormRIEN2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.scMacro.Panel1.ResumeLayout(false);
            this.scMacro.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMacro)).EndInit();
            this.scMacro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navMacroMicro)).EndInit();
            this.navMacroMicro.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.scMicro.Panel1.ResumeLayout(false);
            this.scMicro.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMicro)).EndInit();
            this.scMicro.ResumeLayout(false);
            this.gbArbolMicro.ResumeLayout(false);
            this.gbMicro.ResumeLayout(false);
            this.tcGruposDatos.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNEAR)).EndInit();
            this.gbPercentiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercentiles)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSinEAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMicronutrientes)).EndInit();
            this.headerAntropometria.ResumeLayout(false);
            this.gbEnergiaMacro.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacro)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.expandablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.arbolRecomendaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsNEAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navWizard)).EndInit();
            this.navWizard.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
