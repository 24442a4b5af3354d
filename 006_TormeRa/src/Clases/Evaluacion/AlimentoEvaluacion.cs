/*
 * Compares one imported row (a food, or a menu-level node) with the values from its source,
 * nutrient by nutrient, and turns each mismatch into a ResultadoEvaluacion. ObtenerValorFuente has
 * to run before Evaluar. It picks the source food, taking Alimento first and otherwise resolving
 * AlimentoCambio, and copies that food's nutrient amounts into each NutrienteEvaluacion. Evaluar
 * then reports a missing food, an optional name mismatch, and every nutrient whose difference
 * exceeds the given delta. Columna and Fila give the spreadsheet cell quoted in the results.
 */
using System.Collections.Generic;
using System.Linq;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Clases.Importar;

namespace TormeRa.Clases.Evaluacion
{
    public class AlimentoEvaluacion
    {
        /// <summary>
        /// Defaults to true, so only rows explicitly marked false produce a NoExiste finding.
        /// </summary>
        public bool ExisteAlimento { get; set; } = true;
        public AlimentoEM AlimentoLectura { get; set; }
        public CIACustomCliente Alimento { get; set; }
        public AlimentoCambio AlimentoCambio { get; set; }
        public CIACustomCliente AlimentoProcesado { get; set; }

        public string CodigoAlm { get; set; }
        public string NombreImportado { get; set; }
        public string Fuente { get; set; }
        /// <summary>
        /// Each value carries the file value and, after ObtenerValorFuente, the source value for
        /// one nutrient.
        /// </summary>
        public Dictionary<Nutriente, NutrienteEvaluacion> Nutrientes { get; set; } = new Dictionary<Nutriente, NutrienteEvaluacion>();

        public ENodoEvaluacion TipoNodoEvaluacion { get; set; }
        public string NombreMenu { get; set; }
        /// <summary>
        /// For food nodes this reads the path of the resolved food, so it needs AlimentoProcesado
        /// set. Other node types show the enum member's name.
        /// </summary>
        public string NombreElemento => TipoNodoEvaluacion == ENodoEvaluacion.Alimento ? AlimentoProcesado.Ruta() : TipoNodoEvaluacion.ToString();

        public int Columna { get; set; }
        public int Fila { get; set; }

        /// <summary>
        /// Example: Columna 3 and Fila 12 give "C12". A column outside 1..52 has no letters, so the
        /// result is only the row, such as "5".
        /// </summary>
        public string Ubicacion => $"{GetColumna()}{Fila}";

        /// <summary>
        /// When neither Alimento nor AlimentoCambio is set, AlimentoProcesado and Fuente keep their
        /// previous values. The nutrient copy below then uses whatever food is already there.
        /// </summary>
        public void ObtenerValorFuente(string nombreImportado, string codigo)
        {
            NombreImportado = nombreImportado;
            CodigoAlm = codigo;
            if (Alimento != null)
            {
                AlimentoProcesado = Alimento;
                Fuente = Alimento.NombreFuente;
            }
            else if (AlimentoCambio != null)
            {
                AlimentoProcesado = AlimentoCambio.ResolverConflicto();
                // ResolverConflicto returns null for an ignored change or an unmatched name, so
                // Fuente may end up null.
                Fuente = AlimentoProcesado?.NombreFuente;
            }
            if (AlimentoProcesado == null)
            {
                return;
            }
            // Overwrites ValorFuente for every nutrient, using the enum's integer value as the
            // nutrient id passed to CantNutriente.
            Nutrientes.Values.ToList().ForEach(i => i.ValorFuente = AlimentoProcesado.CantNutriente((int)i.ENutriente));
        }

        /// <summary>
        /// delta is the largest allowed absolute difference per nutrient. validarNombre adds a name
        /// check, and only for food nodes that exist.
        /// </summary>
        public List<ResultadoEvaluacion> Evaluar(decimal delta, bool validarNombre)
        {
            List<ResultadoEvaluacion> resultados = new List<ResultadoEvaluacion>();
            if (TipoNodoEvaluacion == ENodoEvaluacion.Alimento)
            {
                if (!ExisteAlimento)
                {
                    // When no food was resolved, the menu name stands in as the path.
                    resultados.Add(new ResultadoEvaluacion(AlimentoProcesado?.Ruta() ?? NombreMenu, null, ETipoError.NoExiste, CodigoAlm, NombreImportado, Fuente, Ubicacion));
                }
                else if (validarNombre)
                {
                    // An unresolved food is compared as an empty name, so a mismatch is reported
                    // whenever StrUtil.Comparar returns false for that pair.
                    if (!StrUtil.Comparar(AlimentoProcesado?.Nombre ?? "", NombreImportado))
                    {
                        resultados.Add(new ResultadoEvaluacion(AlimentoProcesado?.Ruta() ?? NombreMenu, null, ETipoError.Nombre, CodigoAlm, NombreImportado, Fuente, Ubicacion));
                    }
                }
            }
            foreach (NutrienteEvaluacion nutriente in Nutrientes.Values.ToList())
            {
                if (nutriente.Comparar(delta))
                {
                    if (TipoNodoEvaluacion == ENodoEvaluacion.Alimento)
                    {
                        // Nutrient differences on a food node with no resolved food are not
                        // reported, although the NoExiste or name finding above may still be.
                        if (AlimentoProcesado != null)
                        {
                            resultados.Add(new ResultadoEvaluacion(AlimentoProcesado.Ruta(), nutriente, ETipoError.ValorNutriente, CodigoAlm, NombreImportado, Fuente));
                        }
                    }
                    else
                    {
                        // The menu name and node type are joined with ">" so ResultadoEvaluacion
                        // splits them into RUTA and ALIMENTO_FUENTE. No cell is passed, so the
                        // cell comes from the nutrient's own Ubicacion.
                        resultados.Add(new ResultadoEvaluacion(NombreMenu + ">" + TipoNodoEvaluacion.ToString(), nutriente, ETipoError.ValorNutriente));
                    }
                }
            }
            return resultados;
        }

        /// <summary>
        /// Maps column numbers 1..52 to the letters A..AZ. Any other number matches no pair, so the
        /// default pair's null Value is returned.
        /// </summary>
        private string GetColumna()
        {
            return new List<KeyValuePair<int, string>> {
                new KeyValuePair<int, string> (1, "A"),
                new KeyValuePair<int, string> (2, "B"),
                new KeyValuePair<int, string> (3, "C"),
                new KeyValuePair<int, string> (4, "D"),
                new KeyValuePair<int, string> (5, "E"),
                new KeyValuePair<int, string> (6, "F"),
                new KeyValuePair<int, string> (7, "G"),
                new KeyValuePair<int, string> (8, "H"),
                new KeyValuePair<int, string> (9, "I"),
                new KeyValuePair<int, string> (10, "J"),
                new KeyValuePair<int, string> (11, "K"),
                new KeyValuePair<int, string> (12, "L"),
                new KeyValuePair<int, string> (13, "M"),
                new KeyValuePair<int, string> (14, "N"),
                new KeyValuePair<int, string> (15, "O"),
                new KeyValuePair<int, string> (16, "P"),
                new KeyValuePair<int, string> (17, "Q"),
                new KeyValuePair<int, string> (18, "R"),
                new KeyValuePair<int, string> (19, "S"),
                new KeyValuePair<int, string> (20, "T"),
                new KeyValuePair<int, string> (21, "U"),
                new KeyValuePair<int, string> (22, "V"),
                new KeyValuePair<int, string> (23, "W"),
                new KeyValuePair<int, string> (24, "X"),
                new KeyValuePair<int, string> (25, "Y"),
                new KeyValuePair<int, string> (26, "Z"),
                new KeyValuePair<int, string> (27, "AA"),
                new KeyValuePair<int, string> (28, "AB"),
                new KeyValuePair<int, string> (29, "AC"),
                new KeyValuePair<int, string> (30, "AD"),
                new KeyValuePair<int, string> (31, "AE"),
                new KeyValuePair<int, string> (32, "AF"),
                new KeyValuePair<int, string> (33, "AG"),
                new KeyValuePair<int, string> (34, "AH"),
                new KeyValuePair<int, string> (35, "AI"),
                new KeyValuePair<int, string> (36, "AJ"),
                new KeyValuePair<int, string> (37, "AK"),
                new KeyValuePair<int, string> (38, "AL"),
                new KeyValuePair<int, string> (39, "AM"),
                new KeyValuePair<int, string> (40, "AN"),
                new KeyValuePair<int, string> (41, "AO"),
                new KeyValuePair<int, string> (42, "AP"),
                new KeyValuePair<int, string> (43, "AQ"),
                new KeyValuePair<int, string> (44, "AR"),
                new KeyValuePair<int, string> (45, "AS"),
                new KeyValuePair<int, string> (46, "AT"),
                new KeyValuePair<int, string> (47, "AU"),
                new KeyValuePair<int, string> (48, "AV"),
                new KeyValuePair<int, string> (49, "AW"),
                new KeyValuePair<int, string> (50, "AX"),
                new KeyValuePair<int, string> (51, "AY"),
                new KeyValuePair<int, string> (52, "AZ"),
            }.FirstOrDefault(i => i.Key == Columna).Value;
        }
    }
}
