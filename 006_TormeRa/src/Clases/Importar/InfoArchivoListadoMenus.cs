using IxveLin.Basicas;
using System.Collections.Generic;

namespace TormeRa.Clases.Importar
{
    /// <summary>
    /// Holds the spreadsheet settings for an import: the sheet, column positions, nutrient columns,
    /// sheets to skip and weight type.
    /// </summary>
    public class InfoArchivoListadoMenus
    {
        /// <summary>
        /// Path of the spreadsheet file to read.
        /// </summary>
        public string RutaArchivo { get; set; }
        public string Posfijo { get; set; }
        /// <summary>
        /// Sheet to read the data from; column numbers below refer to this sheet.
        /// </summary>
        public string Hoja { get; set; }

        /// <summary>
        /// key: Nombre de columna, Value: Numero de columna
        /// </summary>
        public List<KeyValuePair<string, int>> Columnas { get; set; }

        /// <summary>
        /// Tiene que ser mayor o igual a 0
        /// </summary>
        public int ColumnaTiempoComida { get; set; }

        /// <summary>
        /// Tiene que ser mayor o igual a 0
        /// </summary>
        public int ColumnaCodigo { get; set; }

        /// <summary>
        /// Tiene que ser mayor o igual a 0
        /// </summary>
        public int ColumnaPesoNeto { get; set; }

        /// <summary>
        /// numero de columna, si es menor a 0 no se tomo el dato
        /// </summary>
        public int ColumnaContratista { get; set; }

        /// <summary>
        /// numero de columna, si es menor a 0 no se tomo el dato
        /// </summary>
        public int ColumnaFuente { get; set; }

        /// <summary>
        /// Key: tipoNutriente, Value: Numero de columna
        /// </summary>
        public List<KeyValuePair<Nutriente, int>> ColsNutrientes { get; set; }

        /// <summary>
        /// Tiene que ser mayor o igual a 0
        /// </summary>
        public int ColumnaDescripcion { get; set; }

        /// <summary>
        /// Hay que evaluar los tiempos de comida
        /// </summary>
        public bool EvaluarCiclo { get; set; }

        /// <summary>
        /// Texto de la columna de tiempo de comida que aparece identificando el total
        /// </summary>
        public string TextoTotal { get; set; }

        /// <summary>
        /// Definido por el nombre de la hoja
        /// </summary>
        public bool ImportarDatosHojas { get; set; }

        /// <summary>
        /// Llenar Tabla de Alimentos Personalizados
        /// </summary>
        public bool UsarPersonalizados { get; set; }

        /// <summary>
        /// Nombre de la Tabla por defecto
        /// </summary>
        public string TablaPorDefecto { get; set; }

        /// <summary>
        /// Contiene Nombres de Hojas a Omitir en Delimitados por '|'.
        /// </summary>
        public string OmitirHojas { get; set; }

        /// <summary>
        /// Weight type applied to the imported quantities, the same kind of value the conflict
        /// resolver receives.
        /// </summary>
        public TipoPeso TipoPeso { get; set; }

        public InfoArchivoListadoMenus()
        {
            // Only Columnas gets an instance here; ColsNutrientes stays null until a caller
            // assigns it.
            Columnas = new List<KeyValuePair<string, int>>();
        }
    }
}
