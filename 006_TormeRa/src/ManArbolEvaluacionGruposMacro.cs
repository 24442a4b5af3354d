/*
 * Builds and fills a virtual tree grid that shows macronutrient evaluation results for each
 * subgroup, gender and nutrient. IniciarColumnas creates the columns, and each evaluation column
 * stores an EnumColEvalMacro value in its Tag. Arbol_GetChildren builds the hierarchy SubgrupoP →
 * SGGenero → NodoNutrientre → AMDR limit rows. ProcesarCelda fills each cell from the evaluation
 * data in the first SubGrupoPlaneacion (Data[0]) of the row's gender node. Z-score cells are
 * coloured by EstiloCelda.
 */
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using VelvaTix;
using TormeRa.ModuloMenuActual.RIEN.Evaluacion;
using TormeRa.Controles.RIEN;
using IxveLin.Clases;
using IxveLin;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
    public class ManArbolEvaluacionGruposMacro : ManArbolMenuActualV
    {
        public List<SubGrupoPlaneacion> DataCore { get; set; }
        /// <summary>
        /// Searched by nutrient id in GetNutPlaneacion.
        /// </summary>
        public List<NutrientePlaneacion> NutrientesPlaneacion { get; set; }
        public CellEditor EditorTexto { get; set; }

        protected override void CrearBindings()
        {
            base.CrearBindings();
        }

        /// <summary>
        /// Turns on in-grid editing and refreshes the project's RIEN nutrient list before building
        /// columns. The name column comes first, followed by the fixed set of evaluation columns.
        /// </summary>
        protected override void IniciarColumnas()
        {
            EditarEnGrilla();
            EvaluacionIndividuoUtil.NutrientesRIENProyecto();
            LNutrientes _nut = AnalisisQuimico.Configuracion.Proyecto?.Nutrientes;

            // 45 pixels leaves room for the titles split by "\n", which run to three lines, as in
            // the probability columns.
            Arbol.HeaderHeight = 45;
            AgregarColumnaPrincipal("Nombre", 200);
            AgregarColumnasV6();
        }

        private void AgregarColumnasV6()
        {
            // The enum's integer value goes into Tag and its name into the data field.
            // AsignarInfoDetallesV6 converts Tag back to the enum, so a column added without a tag
            // is never filled.
            void AddCol(string titulo, int ancho, TormeRa.Controles.RIEN.EnumColEvalMacro tipo)
            {
                AgregarColumna(titulo, ancho, tipo.ToString(), "", false).Tag = (int)tipo;
            }

            // Call order fixes the left-to-right column order. The enum value, not the position,
            // decides what each column shows.
            AddCol("Ingesta \nPromedio", 80, TormeRa.Controles.RIEN.EnumColEvalMacro.IngestaPromedio);
            AddCol("Valor Referencia", 100, TormeRa.Controles.RIEN.EnumColEvalMacro.ValorReferencia);
            AddCol("DE Intra", 60, TormeRa.Controles.RIEN.EnumColEvalMacro.DEIntra);
            AddCol("Puntaje Z", 80, TormeRa.Controles.RIEN.EnumColEvalMacro.PuntajeZ);
            AddCol("Criterio", 100, TormeRa.Controles.RIEN.EnumColEvalMacro.Criterio);
            AddCol("Conclusión Ingesta Usual", 200, TormeRa.Controles.RIEN.EnumColEvalMacro.Conclusion);
            AddCol("Probabilidad \nConclusión \nCorrecta", 80, TormeRa.Controles.RIEN.EnumColEvalMacro.ProbConclusionCorrecta);
            AddCol("Probabilidad \nIngesta \nSegura", 80, TormeRa.Controles.RIEN.EnumColEvalMacro.ProbIngestaSegura);
        }

        /// <summary>
        /// Adds a Calorias column, then one column per id in nutrientesRIEN that exists in _nut and
        /// passes EsMacronutriente, in nutrientesRIEN order. For example, ids [2, 7, 5] with all
        /// three present give columns for 2 and 5 only. Each nutrient column holds its CNutriente
        /// in Tag, which AsignarInfoDetallesV3 matches on.
        /// </summary>
        private void AgregarColumnasMacro(List<int> nutrientesRIEN, LNutrientes _nut)
        {
            AgregarColumna("Calorías", 200, "Calorias", "", false);

            LNutrientes nutrientes = new LNutrientes();
            nutrientesRIEN.ForEach(i =>
            {
                // Ids not found in _nut are dropped without a column.
                CNutriente n = _nut.FirstOrDefault(j => (j.Id == i));
                if (n != null)
                    nutrientes.Add(n);
            });

            nutrientes.ForEach(i =>
            {
                if (EsMacronutriente(i.Id))
                    AgregarColumna(i.Nombre, 200, i.Nombre.ToString(), "", false).Tag = i;
            });
        }

        /// <summary>
        /// Fixed id set. Any other id gets no column in AgregarColumnasMacro.
        /// </summary>
        private bool EsMacronutriente(int idNut)
        {
            return idNut == 1 || idNut == 2 || idNut == 5 || idNut == 10;
        }

        /// <summary>
        /// Returns the first entry with a matching IdNutriente, or null when there is none.
        /// </summary>
        private NutrientePlaneacion GetNutPlaneacion(int idNutriente)
        {
            return NutrientesPlaneacion.FirstOrDefault(i => (i.IdNutriente == idNutriente));
        }

        /// <summary>
        /// The row item is cast with "as" to each node type the tree can hold. The name column is
        /// filled here. Every other column is passed to AsignarInfoDetallesV6 with only the
        /// nutrient and detail nodes, so subgroup and gender rows stay blank outside the name
        /// column.
        /// </summary>
        protected override void ProcesarCelda(GetCellDataEventArgs e)
        {
            string columna = e.Column.DataField;
            TormeRa.Controles.RIEN.SubgrupoP sp = e.Row.Item as TormeRa.Controles.RIEN.SubgrupoP;
            TormeRa.Controles.RIEN.SGGenero genero = e.Row.Item as TormeRa.Controles.RIEN.SGGenero;
            TormeRa.Controles.RIEN.NodoNutrientre nodoNutriente = e.Row.Item as TormeRa.Controles.RIEN.NodoNutrientre;
            TormeRa.Controles.RIEN.NodoDetalle analisis = e.Row.Item as TormeRa.Controles.RIEN.NodoDetalle;

            // Each cell starts with no editor, so this method hands no cell an in-place editor.
            e.CellData.Editor = null;
            // Identifies the name column by the data field "Nombre". Subgroup and gender rows show
            // Nombre2; nutrient and detail rows show Nombre.
            if (columna == "Nombre")
            {
                if (sp != null)
                    e.CellData.Value = sp.Nombre2;
                else if (genero != null)
                    e.CellData.Value = genero.Nombre2;
                else if (nodoNutriente != null)
                    e.CellData.Value = nodoNutriente.Nombre;
                else if(analisis != null)
                    e.CellData.Value = analisis.Nombre;
                return;
            }

            AsignarInfoDetallesV6(e, nodoNutriente, analisis);
        }

        /// <summary>
        /// Parent nutrient rows show the combined evaluation, and child rows show the min or max
        /// limit evaluation. Both are read from EvalAMDR of the first SubGrupoPlaneacion in the
        /// gender node, matched by nutrient id.
        /// </summary>
        private void AsignarInfoDetallesV6(GetCellDataEventArgs e, TormeRa.Controles.RIEN.NodoNutrientre nodoNutriente, TormeRa.Controles.RIEN.NodoDetalle analisis)
        {
            // The name column and any column without a tag have a null Tag and are left untouched.
            string idt = e.Column.Tag?.ToString();
            if (idt == null)
                return;

            // Tags set by AddCol are ints, so the string converts straight back. For example, Tag
            // 3 becomes "3", which becomes enum value 3.
            TormeRa.Controles.RIEN.EnumColEvalMacro tipoCol = (TormeRa.Controles.RIEN.EnumColEvalMacro)Convert.ToInt32(idt);

            // Procesar nodo de Nutriente ( FILAS PADRE - CALCULAN RESUMEN)
            if (nodoNutriente != null)
            {
                // Caso especial CALORIAS
                if (StrUtil.Comparar(nodoNutriente.Nombre, "calorias", true))
                {
                    ProcesarNodoCalorias(nodoNutriente.ContenedorGenero, e, tipoCol);
                    return;
                }

                // Caso general NUTRIENTES
                NutrienteEvaluacionPadre objEvaluado = nodoNutriente.ContenedorGenero.Data[0].EvalAMDR.FirstOrDefault(i => i.IdNutriente == nodoNutriente.Id);
                // The parent row's values come from GetInfoMacro, while the average intake text
                // comes from the parent's own InfoMacro.
                NutrienteEvaluacionIndividuo padre = objEvaluado.GetInfoMacro();

                ProcesarNodoNutrientes(objEvaluado.InfoMacro.IngestaActualText, padre, e, tipoCol, nodoNutriente);
                return;
            }

            // Procesar detalle de Min/Max ( FILAS HIJO)
            if (analisis != null)
            {
                //obtenemos el nodo superior
                SGGenero genero = analisis.Contenedor2.ContenedorGenero;
                // The detail row's Contenedor2 is its nutrient node, so this Id is the nutrient id
                // used for the lookup.
                int idNutriente = analisis.Contenedor2.Id;

                //obtenemos la evaluacion del nutriente
                NutrienteEvaluacionPadre infoEvalGen = genero.Data[0].EvalAMDR.FirstOrDefault(i => i.IdNutriente == idNutriente);
                // With no evaluation for this nutrient, every column of the detail row stays
                // blank.
                if (infoEvalGen == null)
                    return;

                // Only AMDRmin maps to MacroMin. Every other detail type is treated as the max
                // limit.
                TipoNutEvaluacion tipo = analisis.Tipo == EnumTipoDato.AMDRmin
                            ? TipoNutEvaluacion.MacroMin
                            : TipoNutEvaluacion.MacroMax;

                // Info de hijos
                NutrienteEvaluacionIndividuo infoEval = infoEvalGen.Hijos.FirstOrDefault(i => i.Tipo == tipo);

                // IngestaPromedio has no case, so limit rows leave it blank. DEIntra is blank on
                // purpose.
                switch (tipoCol)
                {
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.ValorReferencia:
                        // An empty AMDR or "ND" means there is no reference range, and the cell
                        // stays blank. For example, a MacroMin row with AMDRmin 45 shows "45 %".
                        if (infoEval.InfoMacro.AMDR != "" && infoEval.InfoMacro.AMDR != "ND")
                        {
                            decimal refValor = (infoEval.Tipo == TipoNutEvaluacion.MacroMin)
                                ? infoEval.InfoMacro.AMDRmin
                                : infoEval.InfoMacro.AMDRmax;
                            e.CellData.Value = $"{refValor} %";
                        }
                        break;
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.DEIntra:
                        break;
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.PuntajeZ:
                        // The Z score and its colour appear only once a conclusion exists.
                        // MacroMin rows are judged against the lower limit.
                        if (infoEval.Conclusion != null)
                        {
                            e.CellData.Value = infoEval.PuntajeZ;
                            EstiloCelda(e, infoEval.PuntajeZ, infoEval.Tipo == TipoNutEvaluacion.MacroMin);
                        }
                        break;
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.Criterio:
                        e.CellData.Value = infoEval.Conclusion?.Criterio;
                        break;
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.Conclusion:
                        e.CellData.Value = infoEval.Conclusion?.Conclusion;
                        break;
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.ProbConclusionCorrecta:
                        e.CellData.Value = infoEval.Conclusion?.ProbabilidadConclusionCorrecta;
                        break;
                    case TormeRa.Controles.RIEN.EnumColEvalMacro.ProbIngestaSegura:
                        e.CellData.Value = infoEval.Conclusion?.ProbabilidadIngestaSegura;
                        break;
                }
            }
        }

        /// <summary>
        /// Only the average intake and reference columns are filled for the calories row, both from
        /// Data[0]. Every other column stays blank.
        /// </summary>
        private void ProcesarNodoCalorias(SGGenero dataGenero, GetCellDataEventArgs e, TormeRa.Controles.RIEN.EnumColEvalMacro col)
        {
            SubGrupoPlaneacion data = dataGenero.Data[0];

            switch (col)
            {
                case TormeRa.Controles.RIEN.EnumColEvalMacro.IngestaPromedio:
                    e.CellData.Value = data.IngestaEnergia;
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.ValorReferencia:
                    // debería ser el Requerimiento Energético
                    e.CellData.Value = data.ReqEnergia;
                    break;
            }
        }

        /// <summary>
        /// Fills a parent nutrient row. The caller supplies the intake text, and obj is the
        /// nutrient's evaluation.
        /// </summary>
        private void ProcesarNodoNutrientes(string ingestaActual, NutrienteEvaluacionIndividuo obj, GetCellDataEventArgs e, TormeRa.Controles.RIEN.EnumColEvalMacro col, TormeRa.Controles.RIEN.NodoNutrientre nodo)
        {
            // A missing evaluation still lets the intake and reference columns fill, because
            // neither needs obj. The reference column checks obj itself. Every later case reads
            // obj directly, so those columns are excluded here.
            if (obj == null
                && col != TormeRa.Controles.RIEN.EnumColEvalMacro.IngestaPromedio
                && col != TormeRa.Controles.RIEN.EnumColEvalMacro.ValorReferencia)
                return;

            string tipoEdad = nodo.ContenedorGenero.Data[0].TipoEdad;

            // Finds the RIEN recommendation whose key has this nutrient id, for the "m" branch
            // below.
            KeyValuePair<RecomendacionRIEN, List<decimal>> dataN = nodo.ContenedorGenero.Data[0].InfoNutriente.FirstOrDefault(i => (i.Key.IdNutriente == nodo.Id));
            switch (col)
            {
                case TormeRa.Controles.RIEN.EnumColEvalMacro.IngestaPromedio:
                    e.CellData.Value = ingestaActual;
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.ValorReferencia:
                    // With TipoEdad "m" the reference is the recommendation's ValorMinimoText.
                    // Otherwise it is the AMDR range; for example, AMDRmin 10 and AMDRmax 35 give
                    // "10 - 35 (% AMDR)".
                    if (tipoEdad == "m")
                    {
                        // es requerimiento total
                        e.CellData.Value = dataN.Key.ValorMinimoText;
                    }
                    else if (obj != null)
                    {
                        e.CellData.Value = (obj.InfoMacro == null) ? null : $"{obj.InfoMacro.AMDRmin} - {obj.InfoMacro.AMDRmax} (% AMDR)";
                    }
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.DEIntra:
                    e.CellData.Value = obj.DEIntra;
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.PuntajeZ:
                    // Same rule as the limit rows: no Z score or colour until a conclusion exists.
                    // The lower-limit flag follows obj.Tipo.
                    if (obj.Conclusion != null)
                    {
                        e.CellData.Value = obj.PuntajeZ;
                        EstiloCelda(e, obj.PuntajeZ, (obj.Tipo == TipoNutEvaluacion.MacroMin));
                    }
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.Criterio:
                    e.CellData.Value = obj.Conclusion?.Criterio;
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.Conclusion:
                    e.CellData.Value = obj.Conclusion?.Conclusion;
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.ProbConclusionCorrecta:
                    e.CellData.Value = obj.Conclusion?.ProbabilidadConclusionCorrecta;
                    break;

                case TormeRa.Controles.RIEN.EnumColEvalMacro.ProbIngestaSegura:
                    e.CellData.Value = obj.Conclusion?.ProbabilidadIngestaSegura;
                    break;
            }
        }

        /// <summary>
        /// Reads the gender node's NodosInfo by nutrient id, and does nothing when the id is
        /// missing or the column has no tag. The detail row's Tipo, not the column, picks the
        /// value, so every tagged column of one row shows the same value.
        /// </summary>
        private void AsignarInfoDetallesV5(GetCellDataEventArgs e, TormeRa.Controles.RIEN.NodoDetalle analisis)
        {
            if (analisis != null)
            {
                if (e.Column.Tag?.ToString() == null)
                    return;

                TormeRa.Controles.RIEN.SGGenero genero = analisis.Contenedor2.ContenedorGenero;
                int idNutriente = analisis.Contenedor2.Id;
                Dictionary<int, TormeRa.Controles.RIEN.NodoInformacion> ni = genero.NodosInfo;
                if (!ni.ContainsKey(idNutriente))
                    return;

                TormeRa.Controles.RIEN.NodoInformacion info = ni[idNutriente];
                switch (analisis.Tipo)
                {
                    case TormeRa.Controles.RIEN.EnumTipoDato.Ingesta:
                        e.CellData.Value = info.Ingesta;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.AMDR:
                        e.CellData.Value = (info.AMDR + " - " + info.AMDR);
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.PuntajeZ:
                        e.CellData.Value = $"{info.PuntajeZ} - {info.PuntajeZ}";
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.Conclusion:
                        e.CellData.Value = (info.Conclusion + "\n" + info.Conclusion);
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.Energia:
                        e.CellData.Value = info.Energia;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.EnergiaReq:
                        e.CellData.Value = info.EnergiaReq;
                        break;
                }
            }
        }

        /// <summary>
        /// The column tag holds a gender name. The string of Genero.Hombre selects Hombre, and any
        /// other tag selects Mujer. That gender's NodosInfo inside the subgroup is then read by
        /// nutrient id, and the row's Tipo picks the field.
        /// </summary>
        private void AsignarInfoDetallesV4(GetCellDataEventArgs e, TormeRa.Controles.RIEN.NodoDetalle analisis)
        {
            if (analisis != null)
            {
                string genero = e.Column.Tag?.ToString();
                if (genero == null)
                    return;

                TormeRa.Controles.RIEN.SubgrupoP subgrupoP = analisis.Contenedor2.Contenedor;
                int idNutriente = analisis.Contenedor2.Id;
                Genero g = (genero == Genero.Hombre.ToString()) ? Genero.Hombre : Genero.Mujer;

                Dictionary<int, TormeRa.Controles.RIEN.NodoInformacion> ni = subgrupoP.Generos.FirstOrDefault(i => (i.Genero == g)).NodosInfo;
                if (!ni.ContainsKey(idNutriente))
                    return;

                TormeRa.Controles.RIEN.NodoInformacion info = ni[idNutriente];
                switch (analisis.Tipo)
                {
                    case TormeRa.Controles.RIEN.EnumTipoDato.Ingesta:
                        e.CellData.Value = info.Ingesta;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.AMDR:
                        e.CellData.Value = info.AMDR;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.PuntajeZ:
                        e.CellData.Value = info.PuntajeZ;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.Conclusion:
                        e.CellData.Value = info.Conclusion;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.Energia:
                        e.CellData.Value = info.Energia;
                        break;
                    case TormeRa.Controles.RIEN.EnumTipoDato.EnergiaReq:
                        e.CellData.Value = info.EnergiaReq;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the container's NodosInfo. The Calorías column takes the entry under key 2 and
        /// fills only Ingesta rows, with Energia. Any other column needs a CNutriente tag, as set
        /// by AgregarColumnasMacro, and an entry for that nutrient's id.
        /// </summary>
        private void AsignarInfoDetallesV3(GetCellDataEventArgs e, TormeRa.Controles.RIEN.NodoDetalle analisis)
        {
            if (analisis != null)
            {
                Dictionary<int, TormeRa.Controles.RIEN.NodoInformacion> ni = analisis.Contenedor.NodosInfo;
                if (e.Column.Name == "Calorías")
                {
                    TormeRa.Controles.RIEN.NodoInformacion info3 = ni[2];
                    switch (analisis.Tipo)
                    {
                        case TormeRa.Controles.RIEN.EnumTipoDato.Ingesta:
                            e.CellData.Value = info3.Energia;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (!(e.Column.Tag is CNutriente nutriente))
                        return;

                    if (!ni.ContainsKey(nutriente.Id))
                        return;

                    TormeRa.Controles.RIEN.NodoInformacion info = ni[nutriente.Id];
                    switch (analisis.Tipo)
                    {
                        case TormeRa.Controles.RIEN.EnumTipoDato.Ingesta:
                            e.CellData.Value = info.Ingesta;
                            break;
                        case TormeRa.Controles.RIEN.EnumTipoDato.AMDR:
                            e.CellData.Value = info.AMDR + " - " + info.AMDR;
                            break;
                        case TormeRa.Controles.RIEN.EnumTipoDato.PuntajeZ:
                            e.CellData.Value = $"{info.PuntajeZ} - {info.PuntajeZ}";
                            break;
                        case TormeRa.Controles.RIEN.EnumTipoDato.Conclusion:
                            e.CellData.Value = info.Conclusion + "\n" + info.Conclusion;
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// The root list's parent is the grid's data source. CNutriente items are top level. A
        /// NodoSubgrupo is placed under the nutrient with its IdNutriente. Any other item gets no
        /// parent.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            if (e.Item is List<object>)
            {
                e.Parent = Arbol.DataSource;
            }
            else if (e.Item is CNutriente)
            {
                e.Parent = null;
            }
            else if (e.Item is NodoSubgrupo nodoSubgrupo)
            {
                e.Parent = this.Nutrientes.Nutriente(nodoSubgrupo.IdNutriente);
            }
            else
            {
                e.Parent = null;
            }
        }

        /// <summary>
        /// Children come from the item's type: root lists give their elements, subgroups give
        /// genders, genders give nutrients, and nutrients give AMDR limit rows.
        /// </summary>
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            object data = e.Row.Item;
            if (data is List<object> lo)
            {
                e.Children = lo;
                return;
            }

            if (data is List<TormeRa.Controles.RIEN.SubgrupoP> lg)
            {
                e.Children = lg;
                return;
            }

            if (data is TormeRa.Controles.RIEN.SubgrupoP sg)
            {
                e.Children = sg.Generos;
                return;
            }

            if (data is TormeRa.Controles.RIEN.SGGenero generos)
            {
                e.Children = generos.Nutrientes;
                return;
            }

            if (data is TormeRa.Controles.RIEN.NodoNutrientre nn)
            {
                // Uses the same RIEN recommendation lookup as ProcesarNodoNutrientes.
                KeyValuePair<RecomendacionRIEN, List<decimal>> dataN = nn.ContenedorGenero.Data[0].InfoNutriente.FirstOrDefault(i => (i.Key.IdNutriente == nn.Id));
                // With no AMDR, or "ND", the method returns without setting Children, so the
                // nutrient row gets no min/max rows. This matches the blank reference check on
                // limit rows.
                if (dataN.Key.AMDR == "" || dataN.Key.AMDR == "ND")
                    return;

                e.Children = nn.LimitesAMDR;
                return;
            }

            // Any other item, including detail rows, is a leaf.
            e.Children = null;
        }

        /// <summary>
        /// Values edited in the grid are not written back anywhere by this override.
        /// </summary>
        protected override void Arbol_SetCellValue(object sender, SetCellValueEventArgs e)
        {
        }

        /// <summary>
        /// Red marks a Z score beyond 0.5 in the limit's direction; anything else is green. For a
        /// lower limit, -0.7 is red, while -0.3 and exactly -0.5 are green. For an upper limit, 0.6
        /// is red. The preview flags plus an InadecuacionEditor carrying the brush colour the cell.
        /// </summary>
        private void EstiloCelda(GetCellDataEventArgs e, double puntajeZ, bool esLimiteInferior = true)
        {
            Brush brushColor;
            if (esLimiteInferior)
            {
                brushColor = puntajeZ < -0.5 ? Brushes.Red : Brushes.Green;
            }
            else
            {
                brushColor = puntajeZ > 0.5 ? Brushes.Red : Brushes.Green;
            }
            e.CellData.ShowPreview = true;
            e.CellData.DrawPreviewBorder = true;
            e.CellData.ShowText = true;
            
            e.CellData.TypeEditor = new InadecuacionEditor { BrushColor = brushColor };
        }
    }
}
