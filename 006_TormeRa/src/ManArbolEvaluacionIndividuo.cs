/*
 * Drives a tree grid of one person's nutrient intake evaluation in two modes, chosen by
 * EsCuantitativo. The quantitative mode shows reference values, standard deviations, Z scores and
 * probabilities; the other mode shows a shorter qualitative layout. IniciarColumnas builds the
 * columns for the mode and creates one top-level node per project nutrient that has an evaluation
 * entry. The tree then calls ProcesarCelda for each cell, Arbol_GetChildren and Arbol_GetParent
 * for the hierarchy, and Arbol_SetCellValue for edits. The NutEvaluacion and
 * NutrientesCualitativos setters rebuild dictionaries keyed by IdNutriente, and the lookups read
 * these dictionaries, so the lists must be set before the columns are built.
 */
using EvleLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using FlexCel.Pdf;
using FlexCel.Render;
using IxveLin;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;

namespace TormeRa
{
    public class ManArbolEvaluacionIndividuo : ManArbolMenuActualV
    {

        /// <summary>
        /// Source and sink of per-nutrient interpretation text: GetInterpretacion fills
        /// Interpretacion cells, and SetInterpretacion receives edits to them.
        /// </summary>
        public EvaluacionIngesta EvaluacionIngesta { get; set; }
        /// <summary>
        /// When true, nutrient Interpretacion cells get no editor, in addition to the
        /// application-wide SoloLectura flag.
        /// </summary>
        public Boolean ReadOnly { get; set; } = false;
        /// <summary>
        /// The column set is fixed by this value when IniciarColumnas runs, but the cell, parent
        /// and children handlers read it on every call; if it changes later, data fields such as
        /// "IngestaActual" no longer meet a matching case in the cell switch.
        /// </summary>
        public bool EsCuantitativo { get; set; } = true;

        public List<NutrienteCualitativo> _NutrientesCualitativos { get; set; }
        /// <summary>
        /// Each assignment rebuilds NutrientesCualitativos2. A null list leaves the dictionary
        /// null, and a duplicate IdNutriente makes ToDictionary throw ArgumentException.
        /// </summary>
        public List<NutrienteCualitativo> NutrientesCualitativos
        {
            get { return _NutrientesCualitativos; }
            set
            {
                _NutrientesCualitativos = value;
                NutrientesCualitativos2 = _NutrientesCualitativos?.ToDictionary(x => x.IdNutriente, x => x);
            }
        }
        /// <summary>
        /// Read by GetNutrienteCualitativo. It is null until NutrientesCualitativos is given a
        /// non-null list, and then the lookup throws on access.
        /// </summary>
        public Dictionary<int, NutrienteCualitativo> NutrientesCualitativos2 { get; set; }

        public List<NutrienteEvaluacionPadre> _NutEvaluacion { get; set; }
        /// <summary>
        /// Each assignment rebuilds NutEvaluacion2 under the same rules: null gives null, and
        /// duplicate ids throw.
        /// </summary>
        public List<NutrienteEvaluacionPadre> NutEvaluacion
        {
            get { return _NutEvaluacion; }
            set
            {
                _NutEvaluacion = value;
                NutEvaluacion2 = _NutEvaluacion?.ToDictionary(x => x.IdNutriente, x => x);
            }
        }
        public Dictionary<int, NutrienteEvaluacionPadre> NutEvaluacion2 { get; set; }

        protected override void CrearBindings()
        {
            base.CrearBindings();
        }
        /// <summary>
        /// Returns null for an id that has no evaluation entry, instead of letting the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        NutrienteEvaluacionPadre GetNutriente(int idNutriente)
        {
            if (!NutEvaluacion2.Keys.Contains(idNutriente))
                return null;
            return NutEvaluacion2[idNutriente];
        }
        /// <summary>
        /// Returns null for an id with no qualitative entry; NutrientesCualitativos2 must already
        /// be built.
        /// </summary>
        NutrienteCualitativo GetNutrienteCualitativo(int idNutriente)
        {
            if (!NutrientesCualitativos2.Keys.Contains(idNutriente))
                return null;
            return NutrientesCualitativos2[idNutriente];
        }

        /// <summary>
        /// Editor handed to Interpretacion cells of nutrient rows when editing is allowed. If it is
        /// null, those cells stay plain.
        /// </summary>
        public CellEditor EditorTexto { get; set; }

        protected override void IniciarColumnas()
        {
            this.EditarEnGrilla();

            // If the project or its nutrient list is null, _nut stays empty and CrearNodos gets no
            // nutrients.
            LNutrientes _nutrientesProyecto = IxveLin.AnalisisQuimico.Configuracion.Proyecto?.Nutrientes;
            LNutrientes _nut = new LNutrientes();

            if(EsCuantitativo)
            {
                // The taller header fits the three-line captions separated by "\n" below.
                this.Arbol.HeaderHeight = 45;
                this.AgregarColumnaPrincipal("Nombres", 160);
                this.AgregarColumna("Ingesta\nPromedio", 100, "IngestaPromedio", "", false);
                this.AgregarColumna("Valor\nReferencia", 100, "ValorReferencia", "Valor Referencia (EAR, AI, UL)", false);
                this.AgregarColumna("DE\nIntra", 50, "DEIntra", "DE Intraindividual", false);
                this.AgregarColumna("DE\nReq", 50, "DERequerimiento", "DE Requerimiento", false);
                this.AgregarColumna("Puntaje Z", 60, "PuntajeZ", "", false);
                this.AgregarColumna("Criterio", 100, "Criterio", "", false);
                this.AgregarColumna("Conclusión\nIngesta\nUsual", 200, "Conclusion", "", false);
                this.AgregarColumna("Prob.\nConclusión\nCorrecta", 60, "ProbabilidadConclusionCorrecta", "Probabilidad de conclusión correcta", false);
                this.AgregarColumna("Prob.\nIngesta\nSegura", 60, "ProbabilidadIngestaSegura", "Probabilidad de ingesta usual segura", false);
                this.AgregarColumna("Interpretación", 120, "Interpretacion", "Comentario u Observación", false);
                // Filters the project list while keeping its order. For example, project nutrients
                // [A, B, C] with evaluation entries for C and A give nodes A, C. This also
                // guarantees every nutrient row has an entry for the lookups in ProcesarCelda.
                _nutrientesProyecto?.ForEach(i =>
                {
                    if (NutEvaluacion?.FirstOrDefault(j => j.IdNutriente == i.Id) != null)
                    {
                        _nut.Add(i);
                    }
                });
            }
            else
            {
                this.AgregarColumnaPrincipal("Nombres", 160);
                this.AgregarColumna("Ingesta\nPromedio", 60, "IngestaActual", "", false);
                this.AgregarColumna("Valor\nReferencia", 60,  "ValorReferencia", "", false);
                this.AgregarColumna("Conclusión", 150, "Conclusion", "", false);
                this.AgregarColumna("Interpretación", 150, "Interpretacion", "", false);

                _nutrientesProyecto?.ForEach(i =>
                {
                    if (NutrientesCualitativos?.FirstOrDefault(j => j.IdNutriente == i.Id) != null)
                    {
                        _nut.Add(i);
                    }
                });
            }

            // Only nutrients that passed the mode's filter become top-level rows; their children
            // come later from Arbol_GetChildren.
            this.CrearNodos(_nut);
        }
        protected override void ProcesarCelda(GetCellDataEventArgs e)
        {
            // A row item is either a CNutriente (a top-level row) or a child evaluation record;
            // the casts below leave whichever does not apply null.
            if (EsCuantitativo)
            {
                string columna = e.Column.DataField;
                CNutriente nutriente = e.Row.Item as CNutriente;
                NutrienteEvaluacionIndividuo nutIndividuo = e.Row.Item as NutrienteEvaluacionIndividuo;
                ConclusionIngestaUsual conclusion = nutIndividuo?.Conclusion;
                NutrienteEvaluacionPadre nutEvaluacion = null;
                NutrienteEvaluacionIndividuo nutIndividuoMacro = null;
                NutrienteEvaluacionIndividuo nutIndividuoMicro = null;

                if (nutriente != null)
                {
                    // The lookup always succeeds here, because IniciarColumnas only created nodes
                    // for nutrients present in NutEvaluacion.
                    nutEvaluacion = GetNutriente(nutriente.Id);
                    // Ids 2, 5 and 10 take the macro path through GetInfoMacro; every other id
                    // takes GetInfoMicro. The chosen record supplies the row's conclusion.
                    if (nutEvaluacion.IdNutriente == 2 || nutEvaluacion.IdNutriente == 5 || nutEvaluacion.IdNutriente == 10)
                    {
                        nutIndividuoMacro = nutEvaluacion.GetInfoMacro();
                        conclusion = nutIndividuoMacro?.Conclusion;
                    }
                    else
                    {
                        nutIndividuoMicro = nutEvaluacion.GetInfoMicro();
                        conclusion = nutIndividuoMicro.Conclusion;
                    }
                }
                else if (nutIndividuo != null)
                {
                    // A child row keeps its own conclusion from above. MacroMin and MacroMax
                    // children feed the macro columns, and any other type feeds the micro columns.
                    if (nutIndividuo.Tipo == TipoNutEvaluacion.MacroMin || nutIndividuo.Tipo == TipoNutEvaluacion.MacroMax)
                    {
                        nutIndividuoMacro = nutIndividuo;
                    }
                    else
                    {
                        nutIndividuoMicro = nutIndividuo;
                    }
                }

                // Reset on every call, so only a nutrient row's Interpretacion cell, assigned
                // below, can carry an editor.
                e.CellData.Editor = null;
                switch (columna)
                {
                    case "Nombres":
                        if (nutIndividuo != null)
                            e.CellData.Value = nutIndividuo?.GetNombre();
                        if (nutriente != null)
                            e.CellData.Value = nutriente?.Nombre;
                        break;
                    case "IngestaPromedio":
                        // A macro nutrient row shows IngestaActualText, and a macro child returns
                        // leaving the cell empty. Otherwise IngestaPromedio is shown, which is
                        // blank for micro children because nutEvaluacion is only set for nutrient
                        // rows.
                        if (nutriente != null && nutIndividuoMacro != null)
                            e.CellData.Value = nutIndividuoMacro.InfoMacro.IngestaActualText;
                        else if (nutIndividuoMacro != null)
                            return;
                        else
                            e.CellData.Value = nutEvaluacion?.IngestaPromedio;
                        break;
                    case "ValorReferencia":
                        // A macro nutrient row shows the range, e.g. AMDRmin 45 and AMDRmax 65
                        // give "45 - 65 (% AMDR)". A MacroMax child shows only "65 %". A micro
                        // nutrient row adds its type in parentheses, and a micro child shows the
                        // bare value.
                        if (nutriente != null && nutIndividuoMacro != null)
                            e.CellData.Value = $"{nutIndividuoMacro?.InfoMacro.AMDRmin} - {nutIndividuoMacro?.InfoMacro.AMDRmax} (% AMDR)";
                        else if (nutIndividuoMacro != null)
                        {
                            decimal amdrValor = nutIndividuoMacro.Tipo == TipoNutEvaluacion.MacroMin ? nutIndividuoMacro.InfoMacro.AMDRmin : nutIndividuoMacro.InfoMacro.AMDRmax;
                            e.CellData.Value = $"{amdrValor} %";
                        }
                        else
                        {
                            string valorNutriente = nutIndividuoMicro != null && nutriente != null ? $"{nutIndividuoMicro.ValorReferencia} ({nutIndividuoMicro.Tipo})" : nutIndividuoMicro == null ? null : $"{nutIndividuoMicro.ValorReferencia}";

                            e.CellData.Value = valorNutriente;
                        }
                        break;
                    case "DEIntra":
                        // Only nutrient rows have nutEvaluacion, so child rows show nothing here.
                        e.CellData.Value = nutEvaluacion?.DEIntra;
                        break;
                    case "DERequerimiento":
                        // Only EAR-type child rows show a requirement standard deviation.
                        if (nutIndividuo != null && nutIndividuo?.Tipo == TipoNutEvaluacion.EAR)
                            e.CellData.Value = nutIndividuo?.DERequerimiento;
                        break;
                    case "PuntajeZ":
                        // A macro Z score is shown only when the macro record has a conclusion;
                        // the micro score is shown as is.
                        if (nutIndividuoMacro != null)
                        {
                            if (nutIndividuoMacro?.Conclusion != null)
                                e.CellData.Value = nutIndividuoMacro?.PuntajeZ;
                        }
                        else
                            e.CellData.Value = nutIndividuoMicro?.PuntajeZ;
                        break;
                    case "Criterio":
                        if (conclusion != null)
                            e.CellData.Value = conclusion?.Criterio;
                        break;
                    case "Conclusion":
                        // Removes the phrase wherever it occurs, so "Ingesta usual adecuada"
                        // becomes " adecuada" with its leading space kept.
                        if (conclusion != null)
                            e.CellData.Value = conclusion?.Conclusion?.Replace("Ingesta usual", "");
                        break;
                    case "ProbabilidadConclusionCorrecta":
                        // The "P" format multiplies by 100 and uses the current culture, so 0.95
                        // shows as 95.00 with the culture's percent symbol.
                        if (conclusion != null)
                            e.CellData.Value = conclusion?.ProbabilidadConclusionCorrecta.ToString("P");
                        break;
                    case "ProbabilidadIngestaSegura":
                        // This probability is nullable, and a null value leaves the cell blank.
                        e.CellData.Value = conclusion?.ProbabilidadIngestaSegura?.ToString("P");
                        break;
                    case "Interpretacion":
                        // Child rows show their own interpretation read-only. Nutrient rows read
                        // the text from EvaluacionIngesta and are the only rows given an editor.
                        if (nutIndividuo != null)
                            e.CellData.Value = nutIndividuo?.Interpretacion;
                        if (nutriente != null)
                        {
                            e.CellData.Editor = FormMenusPlus.Principal.SoloLectura || ReadOnly ? null : EditorTexto;
                            e.CellData.Value = EvaluacionIngesta?.GetInterpretacion(nutriente.Id);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                string columna = e.Column.DataField;
                CNutriente nutriente = e.Row.Item as CNutriente;
                NutrienteCualitativo nutEvaluacion2 = e.Row.Item as NutrienteCualitativo;

                NutrienteCualitativo nutIndividuoMicro = null;
                // Nodes exist only for ids in NutrientesCualitativos, so the lookup finds an entry
                // before GetInfoEvaluacion is called on it.
                if (nutriente != null)
                {
                    nutIndividuoMicro = GetNutrienteCualitativo(nutriente.Id).GetInfoEvaluacion();
                }

                e.CellData.Editor = null;
                switch (columna)
                {
                    case "Nombres":
                        if (nutriente != null)
                        e.CellData.Value = nutriente?.Nombre;
                        if (nutEvaluacion2 != null)
                        e.CellData.Value = nutEvaluacion2?.Nombre;
                        break;
                    case "IngestaActual":
                        if (nutriente != null)
                            e.CellData.Value = $"{GetNutrienteCualitativo(nutriente.Id)?.IngestaActualText ?? $"{GetNutrienteCualitativo(nutriente.Id)?.IngestaActual}"}";
                        break;
                    case "ValorReferencia":
                        if (nutriente != null)
                            e.CellData.Value = $"{nutIndividuoMicro?.GetValor()} ({nutIndividuoMicro?.Tipo})";
                        if (nutEvaluacion2 != null)
                            e.CellData.Value = nutEvaluacion2.GetValor();
                        break;
                    case "Conclusion":
                        if (nutriente != null)
                            e.CellData.Value = nutIndividuoMicro?.GetConclusion();
                        if (nutEvaluacion2 != null)
                            e.CellData.Value = nutEvaluacion2.GetConclusion();
                        break;
                    case "Interpretacion":
                        if (nutriente != null)
                        {
                            // Qualitative mode checks both the app-wide read-only flag and
                            // ReadOnly.
                            e.CellData.Editor = FormMenusPlus.Principal.SoloLectura || ReadOnly ? null : EditorTexto;
                            e.CellData.Value = EvaluacionIngesta?.GetInterpretacion(nutriente.Id);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            // A List<Object> item hangs from the tree's DataSource. In the CNutriente branch lista
            // is null, so nutrient rows report no parent and sit at the root.
            List<Object> lista = e.Item as List<Object>;
            if (lista != null)
                e.Parent = this.Arbol.DataSource;
            else if (e.Item is CNutriente)
                e.Parent = lista;
            else
            {
                if (EsCuantitativo)
                {
                    NutrienteEvaluacionIndividuo nutIndividuo = e.Item as NutrienteEvaluacionIndividuo;
                    // A quantitative child is attached to the nutrient with its IdNutriente.
                    // Qualitative children report no parent.
                    if (nutIndividuo != null)
                        e.Parent = this.Nutrientes.Nutriente(nutIndividuo.IdNutriente);
                    else
                        e.Parent = null;
                }
                else
                    e.Parent = null;
            }
        }

        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            // A List<Object> row expands to its own elements.
            if (e.Row.Item is List<Object> lista2)
                e.Children = lista2;
            else
            {
                CNutriente nutriente = e.Row.Item as CNutriente;
                if (EsCuantitativo)
                {
                    if (nutriente != null)
                    {
                        NutrienteEvaluacionPadre evalNutriente = NutEvaluacion.FirstOrDefault(i => i.IdNutriente == nutriente.Id);
                        // A nutrient with fewer than two children stays a leaf and shows the
                        // combined data directly. If Hijos is null, the comparison is false and
                        // Children is set to that null, so the row is still a leaf.
                        if (evalNutriente == null|| evalNutriente?.Hijos?.Count() < 2)
                            e.Children = null;
                        else
                            e.Children = evalNutriente.Hijos;
                    }
                    else
                        e.Children = null;
                }
                else
                {
                    if (nutriente != null)
                    {
                        NutrienteCualitativo evalNutriente = NutrientesCualitativos.FirstOrDefault(i => i.IdNutriente == nutriente.Id);
                        // Null children are dropped first, and the row expands only if more than
                        // one child remains; otherwise e.Children is not assigned here.
                        List <NutrienteCualitativo> evalHijos = evalNutriente?.Hijos?.Where(i => i != null).ToList();
                        if (evalHijos?.Count() > 1)
                            e.Children = evalHijos;
                    }
                    else
                        e.Children = null;
                }
            }
        }

        /// <summary>
        /// Only edits to the Interpretacion column of nutrient rows are stored; edits on child rows
        /// or other columns are ignored.
        /// </summary>
        protected override void Arbol_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            CNutriente nutriente = e.Row.Item as CNutriente;
            if (nutriente == null)
                return;

            if (e.Column.DataField.Equals("Interpretacion"))
            {
                var message = "";
                // A null NewValue is passed on as null text.
                message = e.NewValue?.ToString();
                EvaluacionIngesta?.SetInterpretacion(nutriente.Id, message);
                // The project is flagged as modified on every commit to this column, whether or
                // not the text changed.
                IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
            }
        }
    }
}
