/*
 * Helpers for choosing Excel columns and files. They build a numbered list of column letters for
 * selection controls, provide the index-to-letters conversion behind that list, and show an
 * open-file dialog limited to .xls and .xlsx.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace IxveLin.Extensiones
{
    public static class ExcelUtil
    {
        /// <summary>
        /// Listado de columnas de Excel para seleccionar
        /// </summary>
        public static List<KeyValuePair<int, string>> ListadoColumnas(bool opcNoAplica = false)
        {
            // Entry 0 is a placeholder label; entries 1 to 149 follow, e.g. 1 is A, 27 is AA and
            // 149 is ES.
            var columnas = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, opcNoAplica ? "-NO APLICA-" : "-SELECCIONE-")
            };

            for (int i = 1; i < 150; i++)
            {
                columnas.Add(new KeyValuePair<int, string>(i, ColumnIndexToColumnLetter(i)));
            }

            return columnas;
        }

        public static string ColumnIndexToColumnLetter(int colIndex)
        {
            int dividendo = colIndex;
            string letras = string.Empty;
            int modulo = 0;

            while (dividendo > 0)
            {
                // Works as bijective base 26: subtracting 1 before the modulo maps 1..26 to A..Z
                // with no zero digit. For example, 28 gives modulo 1, 'B', then (28-1)/26 = 1
                // gives 'A', so the result is 'AB'. Zero or negative input returns an empty
                // string.
                modulo = (dividendo - 1) % 26;
                letras = ((char)(65 + modulo)).ToString() + letras;
                dividendo = (dividendo - modulo) / 26;
            }

            return letras;
        }

        public static string AbrirArchivo(string path)
        {
            OpenFileDialog dialogo = new OpenFileDialog
            {
                Title = "Abrir archivo Excel",
                Filter = "Archivo Excel|*.xls;*.xlsx"
            };

            if (!string.IsNullOrWhiteSpace(path))
            {
                dialogo.InitialDirectory = Path.GetDirectoryName(path);
            }

            if (dialogo.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return dialogo.FileName;
        }
    }
}
