using System.Collections;
using System.Drawing;
using Infralution.Controls.VirtualTree;

namespace EvleLia {
    /// <summary>
    /// <b>VirtualTreePrintDocumentEx</b> amplía la clase <b>VirtualTreePrintDocument</b> de las librerias.
    /// </summary>
    public class VirtualTreePrintDocumentEx : VirtualTreePrintDocument
    {
        /// <summary>
        ///  Habilidad para la impresión que amplía la funcionalidad de la clase base.<br></br>
        ///  Esta clase es necesaria para poder manipular la impresión.
        /// </summary>
        public VirtualTreePrintDocumentEx(VirtualTree virtualTree) : base(virtualTree) {}

        // Propiedades generales de la clase
        private Font m_originalFont;
        /// <summary>
        /// Keyed by column. It holds each column's width from before printing so that OnEndPrint
        /// can put it back.
        /// </summary>
        private Hashtable m_htColumnWidths = new Hashtable();

        /// <summary>
        /// Guarda el ancho de las columnas y la fuente de letra y amplía las columnas antes de imprimir.
        /// </summary>
        /// <param name="e">Argumentos del evento de impresión</param>
        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e) {
            /* ANCHO PAGINA */
            float _tableWidth = 0;
            foreach(Column column in base.Columns) {
                _tableWidth += column.Width;
            }
            int pageWidth = base.DefaultPageSettings.Bounds.Width;
            int leftMargin = base.DefaultPageSettings.Margins.Left;
            int rightMargin = base.DefaultPageSettings.Margins.Right;
            float cellWidth = (float)(pageWidth - leftMargin - rightMargin) / _tableWidth;
            float cellWidth_Detailed = 2f;

            /* ANCHO COLUMNAS */
            foreach(Column column in base.Columns) {
                // Columns tagged with an int keep their width. Every other column is doubled, so
                // 120 becomes 240. Both kinds are recorded so the restore loop finds an entry for
                // every column.
                if (column.Tag is int) {
                    // No se cambia el ancho de la columna
                    this.m_htColumnWidths[column] = column.Width;
                } else {
                    // Actualizar el ancho de la columna
                    this.m_htColumnWidths[column] = column.Width;
                    column.Width = (int)(column.Width * cellWidth_Detailed);
                }
            }

            // Guardar la fuente de letra original
            this.m_originalFont = Tree.Font;

            // Widths are changed before the base begin-print runs, so the base call already sees
            // the widened columns.
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Restaura el ancho de las columnas y la fuente de letra al terminar la impresión.
        /// </summary>
        /// <param name="e">Argumentos del evento de impresión</param>
        protected override void OnEndPrint(System.Drawing.Printing.PrintEventArgs e) {
            // Rehabilitar el ancho original de la columna
            foreach (Column column in Columns) {
                // The unboxing cast needs an entry for every column. A column added between begin
                // and end of printing has none, and the cast throws.
                column.Width = (int)m_htColumnWidths[column];
            }

            // Restore the original font
            Tree.Font = m_originalFont;

            base.OnEndPrint(e);
        }

    } // clase
} // namespace
