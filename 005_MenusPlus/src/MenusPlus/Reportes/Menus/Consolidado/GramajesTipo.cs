/*
 * Data shapes for a consolidated menu report. GramajesTipo carries three raw weights, an expected
 * value and a compliance text, and ColComponente names a spreadsheet column for each of those five
 * values. ColGramajesTipo holds one column set for each of Fruta, Bebida, Proteico and Cereal, and
 * ColRequerimientosTipo lays out nutrient requirement columns one after another from a starting
 * column.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Repositorios;
using FlexCel.Core;
using MenusPlus.Reportes.Tipos;
using FlexCel.XlsAdapter;

namespace MenusPlus.Reportes.Menus.Consolidado
{
    public class GramajesTipo
    {
        public decimal PesoCrudo1 { get; set; }
        public decimal PesoCrudo2 { get; set; }
        public decimal PesoCrudo3 { get; set; }
        public decimal Esperado { get; set; }
        public string Cumple { get; set; }
    }

    public class ColComponente
    {
        public ColumnExcel PesoCrudo1 { get; set; }
        public ColumnExcel PesoCrudo2 { get; set; }
        public ColumnExcel PesoCrudo3 { get; set; }
        public ColumnExcel Esperado { get; set; }
        public ColumnExcel Cumple { get; set; }
    }

    public class ColGramajesTipo
    {
        /// <summary>
        /// Each component starts with its own empty ColComponente, so its columns can be set
        /// without a null check.
        /// </summary>
        public ColComponente Fruta { get; set; } = new ColComponente();
        public ColComponente Bebida { get; set; } = new ColComponente();
        public ColComponente Proteico { get; set; } = new ColComponente();
        public ColComponente Cereal { get; set; } = new ColComponente();
    }

    public class ColRequerimientoNutriente
    {
        public ColumnExcel Valor { get; set; }
        public ColumnExcel POR { get; set; }
        public ColumnExcel ADE { get; set; }
        public ColumnExcel DESV { get; set; }
    }

    public class ColRequerimientosTipo
    {
        public ColRequerimientosTipo() { }

        public ColRequerimientosTipo(ColumnExcel columna)
        {
            // Each columna++ hands out the current column and then moves columna on through
            // ColumnExcel's ++ operator; if that moves one column, starting at A gives Calorias A
            // to D, the next four nutrients three columns each, and Cumplimiento the 17th column,
            // Q.
            Calorias = new ColRequerimientoNutriente { Valor = columna++, POR = columna++, ADE = columna++, DESV = columna++ };
            // Only Calorias gets a POR column; the other nutrients leave POR unassigned.
            Proteinas = new ColRequerimientoNutriente { Valor = columna++, ADE = columna++, DESV = columna++ };
            ProteinasAVB = new ColRequerimientoNutriente { Valor = columna++, ADE = columna++, DESV = columna++ };
            Grasa = new ColRequerimientoNutriente { Valor = columna++, ADE = columna++, DESV = columna++ };
            CHO = new ColRequerimientoNutriente { Valor = columna++, ADE = columna++, DESV = columna++ };
            Cumplimiento = columna++;
        }

        /// <summary>
        /// These initializers run before either constructor body, so the parameterless form keeps
        /// empty nutrient column sets while the ColumnExcel form replaces them.
        /// </summary>
        public ColRequerimientoNutriente Calorias = new ColRequerimientoNutriente();
        public ColRequerimientoNutriente Proteinas = new ColRequerimientoNutriente();
        public ColRequerimientoNutriente ProteinasAVB = new ColRequerimientoNutriente();
        public ColRequerimientoNutriente Grasa = new ColRequerimientoNutriente();
        public ColRequerimientoNutriente CHO = new ColRequerimientoNutriente();
        public ColumnExcel Cumplimiento { get; set; }
    }
}
