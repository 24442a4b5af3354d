using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using Infralution.Controls.VirtualTree;
using IxveLin.ItemArbol;
using EvleLia;

namespace TormeRa
{
    /// <summary>
    /// Busca por nombre en el árbol MArbol, desde la fila seleccionada hacia abajo, y pide a la
    /// página (SelectItem) que seleccione la fila encontrada por su índice.
    /// </summary>
    public class DlgBuscar : MetroForm
    {
        private readonly TextBox textBuscar;

        public VirtualTree MArbol { get; set; }

        public OpSeleccionar SelectItem { get; set; }

        public DlgBuscar()
        {
            Text = "Buscar";
            var label = new Label { Text = "Buscar:", Location = new Point(12, 15), AutoSize = true };
            textBuscar = new TextBox { Location = new Point(70, 12), Size = new Size(298, 23) };
            this.ComoDialogo(380, 46, "Siguiente", (s, e) => BuscarSiguiente(), "Cerrar",
                label, textBuscar);
        }

        /// <summary>
        /// Selecciona la siguiente fila cuyo nombre contiene el texto buscado; devuelve false si no
        /// hay más coincidencias.
        /// </summary>
        public bool BuscarSiguiente()
        {
            var texto = textBuscar.Text.Trim();
            if (MArbol?.RootRow == null || texto.Length == 0) return false;

            var filas = new List<Row>();
            Recorrer(MArbol.RootRow, filas);

            var inicio = filas.IndexOf(MArbol.SelectedRow) + 1;
            for (var i = inicio; i < filas.Count; i++)
            {
                var item = filas[i].Item;
                var nombre = (item as EnlaceNodoGUI)?.Nombre ?? item?.ToString();
                if (nombre == null || nombre.IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) < 0) continue;

                for (var p = filas[i].ParentRow; p != null; p = p.ParentRow) p.Expand();
                if (SelectItem != null)
                    SelectItem(filas[i].RowIndex, nombre);
                else
                    MArbol.SelectedItem = item;
                return true;
            }

            FormUtil.MensajeAlerta("No se encontraron más coincidencias de \"" + texto + "\".", "Buscar");
            return false;
        }

        private static void Recorrer(Row fila, List<Row> filas)
        {
            foreach (var hija in fila.ChildRows)
            {
                filas.Add(hija);
                Recorrer(hija, filas);
            }
        }
    }
}
