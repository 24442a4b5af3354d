using System.Windows.Forms;
using BrightIdeasSoftware;

namespace IxveLin.Extensiones
{
    public static class OLVUtil
    {
        /// <summary>
        /// Agrega al final de la lista una columna visible con el título, ancho, alineación y
        /// ayuda dados, y la devuelve para asignarle su AspectGetter.
        /// </summary>
        public static OLVColumn AgregarColumna(this ObjectListView arbol, string titulo, int ancho,
            HorizontalAlignment alineacion = HorizontalAlignment.Left, string ayuda = null)
        {
            var columna = new OLVColumn
            {
                Text = titulo,
                Width = ancho,
                TextAlign = alineacion,
                ToolTipText = ayuda
            };
            arbol.AllColumns.Add(columna);
            arbol.RebuildColumns();
            return columna;
        }
    }
}
