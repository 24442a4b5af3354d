using System.Windows.Forms;

namespace TormeRa
{
    /// <summary>
    /// Columnas de texto para las grillas de planeación y evaluación.
    /// </summary>
    public static class GridUtil
    {
        /// <summary>
        /// Agrega una columna de texto enlazada al miembro <paramref name="name"/> y la devuelve.
        /// </summary>
        public static DataGridViewColumn AddColumnGrid(this DataGridView dgv, string name, string headerText, int width, bool visible = true, bool readOnly = true)
        {
            var col = new DataGridViewColumn
            {
                Name = name,
                DataPropertyName = name,
                HeaderText = headerText,
                Width = width,
                Visible = visible,
                ReadOnly = readOnly,
                CellTemplate = new DataGridViewTextBoxCell()
            };
            dgv.Columns.Add(col);
            return col;
        }
    }
}
