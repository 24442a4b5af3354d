/*
 * Builds a one-sheet FlexCel workbook listing the project's custom foods and saves it where the
 * user chooses. CreateReport writes a bold, centered header row and sets the column widths, then
 * writes one row for each CIAAlimento found among the food source nodes. GenerarReporte asks for
 * the file first and only then builds and saves the workbook.
 */
using System.Linq;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;

namespace TormeRa.Reportes
{
    /// <summary>
    /// Lists the custom foods, one row under a header row: code, name, edible part and description;
    /// with EsPrecios the purchase unit, price and price date follow.
    /// </summary>
    public class ReporteAlimentosPersonalizados : ReporteIndividualBase
    {
        public ReporteAlimentosPersonalizados(MenusPlus.Domain.Configuracion.IOpcionesProyecto opciones) : base(opciones) { }

        public bool EsPrecios { get; set; }

        public XlsFile CreateReport()
        {
            var xls = new XlsFile(1, true);
            var titulos = EsPrecios
                ? new[] { "Código", "Alimento", "Parte Comestible", "Descripción", "Unidad Compra (gr o cc)", "Precio", "Fecha Precio" }
                : new[] { "Código", "Alimento", "Parte Comestible", "Descripción" };
            // Both formats start from the default format of cell A1 and are registered with
            // AddFormat, which returns the format index that SetCellValue takes.
            var fmtTitulo = xls.GetCellVisibleFormatDef(1, 1);
            fmtTitulo.Font.Style = TFlxFontStyles.Bold;
            fmtTitulo.HAlignment = THFlxAlignment.center;
            var formatTitle = xls.AddFormat(fmtTitulo);
            var fmtFecha = xls.GetCellVisibleFormatDef(1, 1);
            fmtFecha.Format = "dd/mm/yyyy";
            var formatFecha = xls.AddFormat(fmtFecha);
            for (int c = 0; c < titulos.Length; c++)
            {
                xls.SetCellValue(1, c + 1, titulos[c], formatTitle);
                // Widths are in 1/256 of a character, so Alimento and Descripción get 30
                // characters and the other columns get 14.
                xls.SetColWidth(c + 1, c + 1, (c == 1 || c == 3 ? 30 : 14) * 256);
            }

            var fila = 2;
            // OfType keeps only CIAAlimento nodes, so other kinds of node get no row; data starts
            // at row 2, under the header.
            foreach (var alimento in Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>())
            {
                xls.SetCellValue(fila, 1, alimento.CodigoContratista);
                xls.SetCellValue(fila, 2, alimento.Nombre);
                xls.SetCellValue(fila, 3, alimento.PC);
                xls.SetCellValue(fila, 4, alimento.Descripcion);
                if (EsPrecios)
                {
                    xls.SetCellValue(fila, 5, alimento.CantUnidad);
                    xls.SetCellValue(fila, 6, alimento.Precio);
                    // Only this column gets the date format, which shows the price date as
                    // day/month/year.
                    xls.SetCellValue(fila, 7, alimento.FechaPrecio, formatFecha);
                }
                fila++;
            }
            return xls;
        }

        /// <summary>
        /// Asks where to save and writes the list there; returns the file, or "" when the user
        /// cancels.
        /// </summary>
        public string GenerarReporte()
        {
            var archivo = GuardarReporte(EsPrecios ? "Lista de precios" : "Alimentos personalizados");
            if (archivo == "") return "";
            GuardarArchivo(CreateReport(), archivo);
            return archivo;
        }
    }
}
