/*
 * Feeds a virtual tree grid that shows, for each planning nutrient, its subgroups and their
 * analyses, with columns for average intake, reference value and percentage of inadequacy. The
 * grid pulls its data through overridden callbacks: Arbol_GetChildren and Arbol_GetParent walk the
 * node hierarchy, ProcesarCelda fills each cell by node type, and AsignarInfoDetallesV7 reads the
 * integer stored in a column's Tag to choose the value. Inadequacy cells are colored by threshold
 * and drawn by InadecuacionEditor. DataCore and NutrientesPlaneacion must be set before the grid
 * asks for cells, because the cell and lookup code reads them directly.
 */
using IxveLin;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using Infralution.Controls.VirtualTree;
using TormeRa.Controles;
using TormeRa.Controles.RIEN;
using TormeRa.ModuloMenuActual.RIEN;
using TormeRa.ModuloMenuActual.RIEN.Evaluacion;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
    public class ManArbolEvaluacionGruposMicro : ManArbolMenuActualV
    {
        #region Properties

        /// <summary>
        /// Subgroup data handed to PlaneacionGruposUtil.GetAnalisis when the inadequacy column is
        /// filled.
        /// </summary>
        public List<SubGrupoPlaneacion> DataCore { get; set; }
        /// <summary>
        /// List searched by GetNutPlaneacion; a null list makes that LINQ lookup throw instead of
        /// returning null.
        /// </summary>
        public List<NutrientePlaneacion> NutrientesPlaneacion { get; set; }
        public CellEditor EditorTexto { get; set; }
        #endregion

        #region Methods

        protected override void CrearBindings()
        {
            base.CrearBindings();
        }

        /// <summary>
        /// Puts the grid in in-grid edit mode before any column is added, then adds the 200-wide
        /// name column ahead of the three value columns.
        /// </summary>
        protected override void IniciarColumnas()
        {
            EditarEnGrilla();

            EvaluacionIndividuoUtil.NutrientesRIENProyecto();

            var idsNutRIEN = AnalisisQuimico.Configuracion.Proyecto?.Nutrientes;
            Arbol.HeaderHeight = 45;

            AgregarColumnaPrincipal("Nombre", 200);
            AgregarColumnas();
        }

        /// <summary>
        /// Each column gets the enum name as its third argument and the enum's integer value in
        /// Tag. AsignarInfoDetallesV7 converts that Tag back to the enum, so the two must stay in
        /// step.
        /// </summary>
        private void AgregarColumnas()
        {
            void AddCol(string titulo, int ancho, EnumColEvalMicro tipo)
            {
                var cc = AgregarColumna(titulo, ancho, tipo.ToString(), "", false);
                cc.Tag = (int)tipo;
            }

            AddCol("Ingesta Promedio", 100, EnumColEvalMicro.IngestaPromedio);
            AddCol("Valor Referencia", 100, EnumColEvalMicro.ValorReferencia);
            AddCol("% Inadecuacion", 80, EnumColEvalMicro.PorcentajeInadecuacion);
        }

        /// <summary>
        /// True only for ids 1, 2, 5 and 10; every other id, including 0 or a negative one, returns
        /// false.
        /// </summary>
        private bool EsMacronutriente(int idNut)
        {
            bool esMacro = idNut == 1
            || idNut == 2
            || idNut == 5
            || idNut == 10;
            return esMacro;
        }

        /// <summary>
        /// Returns the first entry with a matching IdNutriente, or null when none matches;
        /// duplicates past the first are ignored.
        /// </summary>
        private NutrientePlaneacion GetNutPlaneacion(int idNutriente)
        {
            return NutrientesPlaneacion.FirstOrDefault(i => i.IdNutriente == idNutriente);
        }

        /// <summary>
        /// Called for every visible cell. The row item is cast to each known node type, and at most
        /// one cast is expected to succeed.
        /// </summary>
        protected override void ProcesarCelda(GetCellDataEventArgs e)
        {
            var col = e.Column.DataField;

            var nodoGrupo = e.Row.Item as SubgrupoP;
            var nodoGenero = e.Row.Item as SGGenero;
            var nodoNutriente = e.Row.Item as NodoNutrientre;
            var nodoSelloNutriente = e.Row.Item as NodoDetalle;
            var nut = e.Row.Item as NutrientePlaneacion;
            var nodoSubGrupo = e.Row.Item as NodoSubgrupo;
            var nodoAnalisis = e.Row.Item as NodoAnalisis;

            // Clears any editor left on the cell data so a value cell does not keep the editor of
            // another column.
            e.CellData.Editor = null;

            if (col == "Nombre")
            {
                // Order decides the result when an item matches more than one type: the first
                // non-null cast wins, and items of no listed type leave the name cell empty.
                if (nut != null)
                    e.CellData.Value = nut.Nombre;
                else if (nodoSubGrupo != null)
                    e.CellData.Value = nodoSubGrupo.Nombre;
                else if (nodoAnalisis != null)
                    e.CellData.Value = nodoAnalisis.Nombre;
                else if (nodoGrupo != null)
                    e.CellData.Value = nodoGrupo.Nombre2;
                else if (nodoGenero != null)
                    e.CellData.Value = nodoGenero.Nombre2;
                else if (nodoNutriente != null)
                    e.CellData.Value = nodoNutriente.Nombre;
                else if (nodoSelloNutriente != null)
                    e.CellData.Value = nodoSelloNutriente.Nombre;
            }
            else
            {
                // All non-name columns go here; only subgroup and analysis nodes are passed, so
                // other node types get no value in these columns.
                AsignarInfoDetallesV7(e, nodoSubGrupo, nodoAnalisis);
            }


        }

        /// <summary>
        /// Returns early for columns without a Tag, such as the name column. Otherwise the Tag
        /// string is converted to an int and cast to EnumColEvalMicro, for example "2" becoming the
        /// value whose integer is 2.
        /// </summary>
        private void AsignarInfoDetallesV7(GetCellDataEventArgs e, NodoSubgrupo nodoNutriente, NodoAnalisis analisis)
        {
            var col = e.Column.Tag?.ToString();
            if (col == null) return;

            var tipo = (EnumColEvalMicro)Convert.ToInt32(col);
            SubGrupoPlaneacion grupo;
            RecomendacionRIEN r;
            // The pattern test is false for null, so this block runs only for a subgroup row.
            if (nodoNutriente is NodoSubgrupo)
            {
                grupo = nodoNutriente.Subgrupo;
                r = grupo.GetRecomendacionById(nodoNutriente.IdNutriente);
                var de = grupo.DEIntra.FirstOrDefault(i => i.IdNutriente == nodoNutriente.IdNutriente);
                // With no recommendation for this nutrient, the subgroup row's value cells stay
                // empty whatever the column.
                if (r == null) return;

                switch (tipo)
                {
                    case EnumColEvalMicro.IngestaPromedio:
                        e.CellData.Value = r.IngestaActual;
                        break;
                    case EnumColEvalMicro.ValorReferencia:
                        // Yields three lines in one cell: minimum, maximum, then the intra
                        // standard deviation. When no DEIntra entry matches, the third line is
                        // just "(DE)" with nothing before it.
                        e.CellData.Value = string.Format("{0} \n{1} \n{2} (DE)",
                            r.ValorMinimoText,
                            r.ValorMaximoText,
                            de?.DE);
                        break;
                    case EnumColEvalMicro.PorcentajeInadecuacion:
                        // Both results come back as out values. When the first is present its
                        // detail percentage is used; otherwise the probability-method value is
                        // used, and it is null when both are missing.
                        PlaneacionGruposUtil.GetAnalisis(DataCore, nodoNutriente.IdGrupo, nodoNutriente.IdNutriente, out var analisisCA, out var analisisProb);

                        var porcIn = analisisCA == null
                            ? (analisisProb?.InadecuacionProbabilidad)
                            : (analisisCA.DetalleAnalisis?.PorcentajeInadecuacion);
                        e.CellData.Value = porcIn;
                        // Color is applied only when there is a percentage, so rows with no
                        // analysis keep the plain cell look.
                        if (porcIn != null)
                            EstiloCelda(e, porcIn.GetValueOrDefault(), true);
                        break;
                }
            }

            if (analisis != null)
            {
                grupo = analisis.Subgrupo;
                if (grupo == null) return;

                r = grupo.GetRecomendacionById(analisis.IdNutriente);
            }
        }

        /// <summary>
        /// When obj is null only the MasSimilar and ValorReferencia columns go on. Data[0] must
        /// exist, since the age type and nutrient info are read from the first entry only.
        /// </summary>
        private void ProcesarNodoNutrientes(string ingestaActual, NutrienteEvaluacionIndividuo obj, GetCellDataEventArgs e, Controles.RIEN.EnumColEvalMacro col, NodoNutrientre nodo)
        {
            if (obj == null)
            {
                if (col != Controles.RIEN.EnumColEvalMacro.MasSimilar
                    && col != Controles.RIEN.EnumColEvalMacro.ValorReferencia)
                    return;
            }
            var tipoEdad = nodo.ContenedorGenero.Data[0].TipoEdad;
            var r = nodo.ContenedorGenero.Data[0].InfoNutriente.FirstOrDefault(i => i.Key.IdNutriente == nodo.Id);
            switch (col)
            {
                case Controles.RIEN.EnumColEvalMacro.IngestaPromedio:
                    e.CellData.Value = ingestaActual;
                    break;
                case Controles.RIEN.EnumColEvalMacro.ValorReferencia:
                    // For age type "m" the reference is the minimum text of the first
                    // InfoNutriente entry whose key matches this node's id.
                    if (tipoEdad == "m") //si es de 0 a 2 no hay ear
                    {
                        e.CellData.Value = r.Key.ValorMinimoText;
                    }
                    else if (obj != null)
                    {
                        // Otherwise the reference is the AMDR range, as in "10 - 35 (% AMDR)" for
                        // a minimum of 10 and a maximum of 35, or null when InfoMacro is missing.
                        e.CellData.Value = obj.InfoMacro == null
                        ? null
                        : string.Format("{0} - {1} (% AMDR)", obj.InfoMacro.AMDRmin, obj.InfoMacro.AMDRmax);
                    }

                    break;
                case Controles.RIEN.EnumColEvalMacro.DEIntra:
                    e.CellData.Value = obj.DEIntra;
                    break;
                // The Z score is shown only when a conclusion exists, so a score without a
                // conclusion leaves the cell empty.
                case Controles.RIEN.EnumColEvalMacro.PuntajeZ:
                    if (obj.Conclusion != null)
                        e.CellData.Value = obj.PuntajeZ;
                    break;
                case Controles.RIEN.EnumColEvalMacro.Criterio:
                    e.CellData.Value = obj.Conclusion?.Criterio;
                    break;
                case Controles.RIEN.EnumColEvalMacro.Conclusion:
                    e.CellData.Value = obj.Conclusion?.Conclusion;
                    break;
                case Controles.RIEN.EnumColEvalMacro.ProbConclusionCorrecta:
                    e.CellData.Value = obj.Conclusion?.ProbabilidadConclusionCorrecta;
                    break;
                case Controles.RIEN.EnumColEvalMacro.ProbIngestaSegura:
                    e.CellData.Value = obj.Conclusion?.ProbabilidadIngestaSegura;
                    break;


            }
        }

        /// <summary>
        /// A List&lt;object&gt; item is treated as the root and gets the grid's data source as
        /// parent. A subgroup node's parent comes from Nutrientes.Nutriente for its nutrient id,
        /// and any other item gets null.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            var nodoRaizPlaneacion = e.Item as List<object>;
            if (nodoRaizPlaneacion != null)
            {
                e.Parent = Arbol.DataSource;
            }
            else
            {
                if (e.Item is CNutriente)
                {
                    e.Parent = nodoRaizPlaneacion;
                }
                else
                {
                    var ns = e.Item as NodoSubgrupo;
                    if (ns != null)
                    {
                        var nut = Nutrientes.Nutriente(ns.IdNutriente);
                        e.Parent = nut;
                    }
                    else
                    {
                        e.Parent = null;
                    }
                }
            }

        }

        /// <summary>
        /// Each level maps to one list: the root list, a list of planning nutrients, a nutrient's
        /// SubgruposNodos, then a subgroup's Analisis. Any other item returns null children and is
        /// shown as a leaf.
        /// </summary>
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            var nodoRaizPlaneacion = e.Row.Item as List<object>;
            if (nodoRaizPlaneacion != null)
            {
                e.Children = nodoRaizPlaneacion;
            }
            else
            {
                var listaNut = e.Row.Item as List<NutrientePlaneacion>;
                if (listaNut != null)
                {
                    e.Children = listaNut;
                }
                else
                {
                    var n = e.Row.Item as NutrientePlaneacion;
                    if (n != null)
                    {
                        e.Children = n?.SubgruposNodos;
                    }
                    else
                    {
                        var nodoSubgrupo = e.Row.Item as NodoSubgrupo;
                        if (nodoSubgrupo != null)
                            e.Children = nodoSubgrupo?.Analisis;
                        else
                            e.Children = null;
                    }
                }

            }

        }

        /// <summary>
        /// Edits are accepted only for CNutriente rows; any other row returns at once.
        /// </summary>
        protected override void Arbol_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            if (!(e.Row.Item is CNutriente))
                return;
        }

        /// <summary>
        /// Thresholds: under 3 gives green, 3 up to but not including 10 gives yellow, and 10 or
        /// more gives red. For example 7.5 is yellow, and exactly 10 is red.
        /// </summary>
        private void EstiloCelda(GetCellDataEventArgs e, decimal porcInadecuacion, bool asignarEstilo)
        {
            if (!asignarEstilo)
                return;
            Brush color;
            if (porcInadecuacion < 3)
            {
                color = Brushes.Green;
            }
            else if (porcInadecuacion < 10)
                color = Brushes.Yellow;
            else
                color = Brushes.Red;
            e.CellData.ShowPreview = true;
            e.CellData.DrawPreviewBorder = true;
            e.CellData.ShowText = true;

            // A new editor is created per cell so each cell carries its own color, which
            // PaintValue uses when it draws the preview.
            e.CellData.TypeEditor = new InadecuacionEditor { BrushColor = color };
        }

        #endregion
    }

    /// <summary>
    /// Custom painter for inadequacy cells: it fills the preview area with the color chosen by
    /// EstiloCelda and draws bold text over it.
    /// </summary>
    public class InadecuacionEditor : System.Drawing.Design.UITypeEditor
    {
        public System.Drawing.Brush BrushColor { get; set; }
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        int _rango = 100;
        /// <summary>
        /// Bounds a value through IComparable. For example Clamp(150, 0, 100) gives 100, Clamp(-5,
        /// 0, 100) gives 0, and Clamp(40, 0, 100) gives 40.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max)
    where T : System.IComparable<T>
        {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }
        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            var bounds = e.Bounds;

            var cantidad = 0d;
            var txt = "";

            // The fill uses the full bounds, before the width is narrowed for the text.
            e.Graphics.FillRectangle(BrushColor, bounds);

            var sf
                = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoClip)
                {
                    LineAlignment = System.Drawing.StringAlignment.Near,
                    Alignment = cantidad > 100
                        ? System.Drawing.StringAlignment.Near
                        : System.Drawing.StringAlignment.Far
                };
            // Text is laid out in a box 6 pixels narrower than the cell, so far-aligned text keeps
            // a small gap from the right edge.
            bounds.Width = e.Bounds.Width - 6;//Width para el grafico
            e.Graphics.DrawString(txt, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.Black), bounds, sf);
        }

        /// <summary>
        /// A null factor counts as in range. Otherwise the range is 100 minus to 100 plus the
        /// factor, ends included, so with a factor of 15 the range is 85 to 115: 85 passes and 120
        /// fails.
        /// </summary>
        private bool EstaEnRango(decimal cantidad, decimal? factorCalidad)
        {
            if (factorCalidad == null) return true;

            var fe = factorCalidad.Value;
            var amin = 100 - fe;
            var amax = 100 + fe;
            if (cantidad < amin || cantidad > amax)
                return false;
            return true;
        }
    }
}
