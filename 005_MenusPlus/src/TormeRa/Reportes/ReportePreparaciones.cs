/*
 * Builds an Excel sheet listing each diet container found among the favourite client nodes, each
 * followed by one row per child ingredient. CreateReport gathers the containers and creates a
 * one-sheet workbook, and Procesar writes a bold bordered header row and then the data rows. A
 * single row counter is shared by the local writers and the lambdas, and each data row is bordered
 * and number-formatted by AgregarFormatoFila. Column positions come from the numeric values of
 * ColsRP, and every style starts from the format of cell A1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using IxveLin.Repositorios;
using IxveLin.ItemArbol;

namespace TormeRa.Reportes
{
    public class ReportePreparaciones : ReporteIndividualBase
    {
        public ReportePreparaciones(MenusPlus.Domain.Configuracion.IOpcionesProyecto opciones) : base(opciones) { }

        public XlsFile CreateReport()
        {
            // Only nodes of type CIAContenedorDieta are kept; other node types in the favourites
            // are skipped.
            var plats = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos.OfType<CIAContenedorDieta>().ToList();
               
            var xls = new XlsFile(1, true);
            Procesar(xls, plats);
            return xls;
        }
        void Procesar(XlsFile xls, List<CIAContenedorDieta> preparaciones)
        {
            var Fila = 1;
            var formatTitle = GetStyleTitle(xls);

            // A positive width is in characters and is turned into 1/256 units with 0.75 of
            // padding, e.g. 20 becomes (20 + 0.75) * 256 = 5312; zero or less leaves the width
            // unchanged.
            void EscribirTitulo(int row, ColsRP col, object val, double _width)
            {
                var _col = GetCol(col);
                if (_width > 0d)
                {
                    var _wid = Convert.ToInt32((_width + 0.75) * 256);
                    xls.SetColWidth(_col, _col, _wid);
                }
                xls.SetCellFormat(row, _col, formatTitle);
                xls.SetCellValue(row, _col, val);
            }
            void EscribirValor(int row, ColsRP col, object val)
            {
                var _col = GetCol(col);
                xls.SetCellValue(row, _col, val);
            }
            // A child node that is not a CIACustomCliente gets only its name, because the cast
            // yields null and nothing else is written.
            void EscribirAlimento(CIACustomCliente _alm, int _fila)
            {
                if (_alm == null) return;
                // The edible-part column shows the FACTOR_CONVERSION variable, which its
                // percentage style renders, e.g. 0.85 as 85%.
                EscribirValor(_fila, ColsRP.ParteComestible, Variables.VariableAsVariant("FACTOR_CONVERSION", _alm));
                EscribirValor(_fila, ColsRP.PesoBruto, _alm.PesoBruto);
                EscribirValor(_fila, ColsRP.PesoNeto, _alm.PesoNeto);
                EscribirValor(_fila, ColsRP.UnidadMedidaCompra, Variables.VariableAsVariant("UC_PESO_NETO", _alm));
                EscribirValor(_fila, ColsRP.CostoUnidadMedidaCompra, Variables.VariableAsVariant("UC_PRECIO", _alm));
                EscribirValor(_fila, ColsRP.CostoPorcion, _alm.Costo);
                EscribirValor(_fila, ColsRP.Descripcion, _alm.Descripcion);
            }

            // Rows 1 and 2 stay empty, so the header lands on row 3 and data starts on row 4.
            Fila += 2;

            EscribirTitulo(Fila, ColsRP.Preparacion, "Preparación", 20d);
            EscribirTitulo(Fila, ColsRP.Ingrediente, "Ingrediente", 20d);
            EscribirTitulo(Fila, ColsRP.ParteComestible, "Parte Comestible", 20d);
            EscribirTitulo(Fila, ColsRP.PesoBruto, "Peso Bruto (gr o cc)", 10d);
            EscribirTitulo(Fila, ColsRP.PesoNeto, "Peso Neto (gr o cc)", 10d);
            EscribirTitulo(Fila, ColsRP.UnidadMedidaCompra, "Unidad Medida Compra (gr o cc)", 10d);
            EscribirTitulo(Fila, ColsRP.CostoUnidadMedidaCompra, "Costo Unidad Medida", 13d);
            EscribirTitulo(Fila, ColsRP.CostoPorcion, "Costo Porción", 10d);
            EscribirTitulo(Fila, ColsRP.Descripcion, "Descripción", 30d);

            Fila++;

            // Each preparation row is written and formatted before the counter advances, then its
            // ingredients follow on consecutive rows, giving a flat parent-then-children list.
            preparaciones.ForEach(i =>
            {
                EscribirValor(Fila, ColsRP.Preparacion, i.Nombre);
                EscribirValor(Fila, ColsRP.PesoBruto, i.PesoBruto);
                EscribirValor(Fila, ColsRP.PesoNeto, i.PesoNeto);
                EscribirValor(Fila, ColsRP.CostoPorcion, i.Costo);
                EscribirValor(Fila, ColsRP.Descripcion, i.Descripcion);
                AgregarFormatoFila(xls, Fila);
                Fila++;
                i.Nodos.ForEach(a =>
                {
                    EscribirValor(Fila, ColsRP.Ingrediente, a.Nombre);
                    EscribirAlimento(a as CIACustomCliente, Fila);
                    AgregarFormatoFila(xls, Fila);
                    Fila++;
                });
            });            
        }
        /// <summary>
        /// The enum value is used directly as the sheet column, which FlexCel counts from 1, so
        /// renumbering ColsRP moves data in the output.
        /// </summary>
        int GetCol(ColsRP col)
        {
            return (Int32)col;
        }
        /// <summary>
        /// Formats columns 1 through the number of ColsRP names in one row: wrap text for the name
        /// and description columns, a percentage for the edible part and a two-decimal number for
        /// the rest.
        /// </summary>
        void AgregarFormatoFila(XlsFile xls, int fila)
        {
            var format = 0;
            var ind = 1;
            var cant = Enum.GetNames(typeof(ColsRP)).Length;
            var formatWrapText = GetStyleWrapText(xls);
            var formatStyle = GetStyleNumber(xls);
            // Casting ind relies on ColsRP values running contiguously from 1; a gap would leave a
            // declared column unformatted and send that index to the default case.
            for (; ind <= cant; ind++)
            {
                var col = (ColsRP)ind;
                switch (col)
                {
                    case ColsRP.Preparacion:
                    case ColsRP.Ingrediente:
                    case ColsRP.Descripcion:
                        format = formatWrapText;
                        break;
                    case ColsRP.ParteComestible:
                        format = GetStylePC(xls);
                        break;
                    case ColsRP.PesoBruto:
                    case ColsRP.PesoNeto:
                    case ColsRP.UnidadMedidaCompra:
                    case ColsRP.CostoUnidadMedidaCompra:
                    case ColsRP.CostoPorcion:
                        format = formatStyle;
                        break;
                    default:
                        format = formatStyle;
                        break;

                }
                xls.SetCellFormat(fila, ind, format);
            }
        }
        /// <summary>
        /// Header style: the A1 default plus bold, medium borders on all sides, centred both ways
        /// and wrapped so long titles fit the set widths.
        /// </summary>
        Int32 GetStyleTitle(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Font.Style = TFlxFontStyles.Bold;
            fmt.Borders.Left.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Medium;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.HAlignment = THFlxAlignment.center;
            fmt.VAlignment = TVFlxAlignment.center;
            fmt.WrapText = true;
            return xls.AddFormat(fmt);
        }
        Int32 GetStyle(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            return xls.AddFormat(fmt);
        }
        /// <summary>
        /// Thin borders with wrapping, used for the text columns.
        /// </summary>
        Int32 GetStyleWrapText(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.WrapText = true;
            return xls.AddFormat(fmt);
        }
        /// <summary>
        /// Thin borders with a thousands separator and two decimals, e.g. 1234.5 shows as 1,234.50.
        /// </summary>
        Int32 GetStyleNumber(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.Format = "#,##0.00";
            return xls.AddFormat(fmt);
        }
        /// <summary>
        /// Thin borders with a whole-percent format, so a factor of 0.85 is shown as 85%.
        /// </summary>
        Int32 GetStylePC(XlsFile xls)
        {
            TFlxFormat fmt = xls.GetCellVisibleFormatDef(1, 1);
            fmt.Borders.Left.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Left.Color = TExcelColor.Automatic;
            fmt.Borders.Right.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Right.Color = TExcelColor.Automatic;
            fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Top.Color = TExcelColor.Automatic;
            fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
            fmt.Borders.Bottom.Color = TExcelColor.Automatic;
            fmt.Format = "0%";
            return xls.AddFormat(fmt);
        }
    }
}
