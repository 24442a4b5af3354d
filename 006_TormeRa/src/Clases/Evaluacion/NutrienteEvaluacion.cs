/*
 * Holds one nutrient's value as read from the imported file next to the value taken from the
 * source data, together with the cell it came from. Comparar decides whether the two differ by
 * more than a tolerance and treats a missing value as zero. Ubicacion turns the numeric column and
 * row into a spreadsheet reference such as "D7".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.Basicas;
using IxveLin.Extensiones;

namespace TormeRa.Clases.Evaluacion
{
    public class NutrienteEvaluacion
    {
        /// <summary>
        /// Callers cast this enum to int and use it as the nutrient id when asking a food or diet
        /// for its amount.
        /// </summary>
        public Nutriente ENutriente { get; set; }
        public string NombreNutriente { get; set; }
        /// <summary>
        /// One-based column index, turned into letters by GetColumna. Only 1..52 produce letters.
        /// </summary>
        public int Columna { get; set; }
        public int Fila { get; set; }

        /// <summary>
        /// Example: Columna 28 and Fila 4 give "AB4".
        /// </summary>
        public string Ubicacion => $"{GetColumna()}{Fila}";
        /// <summary>
        /// Null when the file cell held no value. Comparar then counts it as 0.
        /// </summary>
        public decimal? ValorArchivo { get; set; }
        /// <summary>
        /// Filled by the evaluation code from the resolved food or diet. It stays null until then.
        /// </summary>
        public decimal? ValorFuente { get; set; }

        /// <summary>
        /// The test is strict. With ValorFuente 10.5 and ValorArchivo 10.2, the difference 0.3 is
        /// flagged at delta 0.2 but not at delta 0.3. When both values are null the difference is
        /// 0, so nothing is flagged for a non-negative delta.
        /// </summary>
        public bool Comparar(decimal delta)
        {
            return Math.Abs((ValorFuente ?? 0) - (ValorArchivo ?? 0)) > delta;
        }

        /// <summary>
        /// Values of 0, negative numbers or anything above 52 match no pair and yield null, which
        /// string interpolation prints as nothing.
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
