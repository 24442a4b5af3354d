// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FlexCel.Core;
using FlexCel.XlsAdapter;

namespace FlexCelDesigner
{
    /// <summary>
    /// The template designer's main window: AbrirArchivo opens a template and shows one tab per sheet
    /// with its cells (tags and formulas as written).
    /// </summary>
    public class MainForm : Form
    {
        protected readonly TabControl Hojas = new TabControl { Dock = DockStyle.Fill };

        public MainForm()
        {
            Text = "Diseñador de plantillas";
            Size = new Size(900, 600);
            Controls.Add(Hojas);
        }

        /// <summary>The open template, or null before AbrirArchivo.</summary>
        public XlsFile Plantilla { get; private set; }

        public void AbrirArchivo(string archivo)
        {
            var xls = new XlsFile(true);
            xls.Open(archivo);
            Plantilla = xls;
            Text = "Diseñador de plantillas - " + Path.GetFileName(archivo);
            Hojas.TabPages.Clear();
            for (int h = 1; h <= xls.SheetCount; h++)
            {
                xls.ActiveSheet = h;
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                    ColumnCount = Math.Max(1, xls.ColCount), RowCount = Math.Max(1, xls.RowCount)
                };
                for (int c = 1; c <= grid.ColumnCount; c++)
                    grid.Columns[c - 1].HeaderText = NombreColumna(c);
                for (int r = 1; r <= xls.RowCount; r++)
                {
                    grid.Rows[r - 1].HeaderCell.Value = r.ToString();
                    for (int c = 1; c <= xls.ColCount; c++)
                        grid[c - 1, r - 1].Value = xls.GetCellValue(r, c)?.ToString();
                }
                var pagina = new TabPage(xls.SheetName);
                pagina.Controls.Add(grid);
                Hojas.TabPages.Add(pagina);
            }
            xls.ActiveSheet = 1;
        }

        private static string NombreColumna(int col)
        {
            var s = "";
            for (; col > 0; col = (col - 1) / 26)
                s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }
    }
}
