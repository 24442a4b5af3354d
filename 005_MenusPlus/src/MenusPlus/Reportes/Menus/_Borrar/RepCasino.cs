/*
 * Writes a menu into a FlexCel XlsFile, with Fila serving as a row cursor that ProcesarMenu and
 * ProcesarAlimentos both read and move. The constructor builds a private CProyectoMenus with the
 * age groups from Configuracion.Proyecto, and CreateReport gives it the menus' plans and indexes
 * the menus by Herencia. ProcesarMenu writes a title row and a header row, then one row per child
 * with its preparations, and hands each preparation's foods to ProcesarAlimentos, which moves Fila
 * past them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Repositorios;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using MenusPlus.Reportes.Tipos;

namespace MenusPlus.Reportes.Menus._Borrar
{
    public class RepCasino
    {

        #region DEFINICIIONE

        private CProyectoMenus Proyecto { get; }
        public XlsFile xls = new XlsFile(true);
        public int Columna { get; set; } = 1;
        public int Fila { get; set; } = 1;
        private Dictionary<string, CIACustomMenu> Menus { get; set; }

        public RepCasino()
        {
            Proyecto = new CProyectoMenus(false);
            Proyecto.GruposEtarios.Copiar(Configuracion.Proyecto.GruposEtarios);
            Proyecto.NotificarCambioGrupos();
        }

        #endregion

        public ExcelFile CreateReport(string plantilla, CIAMenus menus, List<string> grupos, bool guardar)
        {
            Proyecto.SetPlanes(menus);
            Proyecto.NotificarCambioGrupos();
            // ToDictionary throws when two menus share the same Herencia.
            Menus = menus.Nodos.Cast<CIACustomMenu>().ToList().ToDictionary(x => x.Herencia, x => x); ;
            var sl = menus.Nodos.Cast<CIACustomMenu>().ToList();

            return null;

        }

        private void ProcesarMenu(CIACustomMenu m)
        {
            Columna = 1;
            // The pre-increment writes on the row after Fila, so with Fila starting at 1 the first
            // title lands on row 2 and the header goes on the row after it.
            SetValueCell(++Fila, EColumnas.TiempoComida, m.Nombre);
            SetValueCell(++Fila, EColumnas.TiempoComida, "Tiempo de Comida");
            SetValueCell(Fila, EColumnas.Preparacion, "Preparación");
            SetValueCell(Fila, EColumnas.Alimento, "Alimento");
            SetValueCell(Fila, EColumnas.CantidadUnidad, "Cant. Unidad");
            SetValueCell(Fila, EColumnas.CantidadTotal, "Cant. Total");
            SetValueCell(Fila, EColumnas.Unidad, "Unidad");
            SetValueCell(Fila, EColumnas.Observaciones, "Observaciones");


            m.Nodos.ForEach(i =>
            {
                // Each child name opens a new row, and its first preparation shares that row
                // because the preparation name is written at Fila without moving it; later
                // preparations start where ProcesarAlimentos left Fila.
                SetValueCell(++Fila, EColumnas.TiempoComida, i.Nombre);
                ObtenerPreparaciones(i as CIAContenedor).ForEach(p =>
                {
                    SetValueCell(Fila, EColumnas.Preparacion, p.Nombre);
                    ProcesarAlimentos(p.Nodos);
                });
            });
        }

        private List<CIAContenedor> ObtenerPreparaciones(CIAContenedor nodo)
        {
            return null;
        }

        /// <summary>
        /// The enum value is used directly as the column number.
        /// </summary>
        private void SetValueCell(int row, EColumnas col, object val) => SetValueCell(row, (int)col, val);
        private void SetValueCell(int row, int col, object val) => xls.SetCellValue(row, col, val);


        /// <summary>
        /// Writes one food per row from the current Fila, and leaves Fila on the row after the last
        /// food, or one row down when the list is empty.
        /// </summary>
        private void ProcesarAlimentos(List<CIAItemArbol> nodos)
        {
            nodos.ForEach(i =>
            {
                // IndexOf returns the first match, so for foods [a, b, a] the rows are Fila,
                // Fila+1 and Fila again, leaving Fila+2 blank once Fila moves on by three.
                int fila = Fila + nodos.IndexOf(i);
                SetValueCell(fila, EColumnas.Alimento, i.Nombre);
                SetValueCell(fila, EColumnas.CantidadUnidad, Variables.VariableAsVariant("PESO_NETO", i, false));
            });

            Fila += System.Math.Max(1, nodos.Count);
        }


    }
}
