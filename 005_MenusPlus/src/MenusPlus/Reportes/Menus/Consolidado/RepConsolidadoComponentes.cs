/*
 * Fills the nutrient columns of an Excel template's "F-GN-02" sheet, one data row at a time. For
 * each row whose column 10 names a known menu, the code copies that menu into a scratch project
 * and sets cooked weights for four groups from the row's averaged weights. It then recalculates
 * five nutrients per group and writes their amounts and adequacy back into the same row. The local
 * functions in RealizarOperacion share the open workbook, the current row `fila` and the copied
 * menu `menuNuevo`, so they only work once those are set. The result is saved as a new timestamped
 * file beside the template.
 */
using System;
using System.IO;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using IxveLin;
using MenusPlus.Domain;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Extensiones;
using MenusPlus.Reportes.Tipos;
using static MenusPlus.Reportes.Tipos.ColumnExcel;
using static IxveLin.LNutrientes;
using static EvleLia.FormUtil;
using Syncfusion.DocIO.DLS;
using MenusPlus.Reportes.Base;
using MenusPlus.Domain.Activacion;
using System.Windows.Forms;
using Syncfusion.DocIO;
using VelvaTix;

namespace MenusPlus.Reportes.Menus.Consolidado
{
    /// <summary>
    /// Holds the column layout for four groups, A to D; array index 0 to 3 is the group number used
    /// when setting weights and switching the project's current group.
    /// </summary>
    public class RepConsolidadoComponentes : ReportePlantillaBase
    {
        private IValidar _validar;

        public ColGramajesTipo[] ColTipos { get; set; }
        public ColRequerimientosTipo[] ColRequerimientos { get; set; }

        private ColumnExcel ColMenu = J;


        /// <summary>
        /// Each component spans five consecutive columns. PromedioPesos reads PesoCrudo1 and the
        /// two columns after it by offset, so PesoCrudo2 and PesoCrudo3 must stay adjacent to
        /// PesoCrudo1.
        /// </summary>
        private ColGramajesTipo ColTipoA = new ColGramajesTipo
        {
            Fruta = { PesoCrudo1 = K, PesoCrudo2 = L, PesoCrudo3 = M, Esperado = N, Cumple = O },
            Bebida = { PesoCrudo1 = P, PesoCrudo2 = Q, PesoCrudo3 = R, Esperado = S, Cumple = T },
            Proteico = { PesoCrudo1 = U, PesoCrudo2 = V, PesoCrudo3 = W, Esperado = X, Cumple = Y },
            Cereal = { PesoCrudo1 = Z, PesoCrudo2 = AA, PesoCrudo3 = AB, Esperado = AC, Cumple = AD }
        };

        private ColGramajesTipo ColTipoB = new ColGramajesTipo
        {
            Fruta = { PesoCrudo1 = AJ, PesoCrudo2 = AK, PesoCrudo3 = AL, Esperado = AM, Cumple = AN },
            Bebida = { PesoCrudo1 = AO, PesoCrudo2 = AP, PesoCrudo3 = AQ, Esperado = AR, Cumple = AS },
            Proteico = { PesoCrudo1 = AT, PesoCrudo2 = AU, PesoCrudo3 = AV, Esperado = AW, Cumple = AX },
            Cereal = { PesoCrudo1 = AY, PesoCrudo2 = AZ, PesoCrudo3 = BA, Esperado = BB, Cumple = BC }
        };

        private ColGramajesTipo ColTipoC = new ColGramajesTipo
        {
            Fruta = { PesoCrudo1 = BI, PesoCrudo2 = BJ, PesoCrudo3 = BK, Esperado = BL, Cumple = BM },
            Bebida = { PesoCrudo1 = BN, PesoCrudo2 = BO, PesoCrudo3 = BP, Esperado = BQ, Cumple = BR },
            Proteico = { PesoCrudo1 = BS, PesoCrudo2 = BT, PesoCrudo3 = BU, Esperado = BV, Cumple = BW },
            Cereal = { PesoCrudo1 = BX, PesoCrudo2 = BY, PesoCrudo3 = BZ, Esperado = CA, Cumple = CB }
        };

        private ColGramajesTipo ColTipoD = new ColGramajesTipo
        {
            Fruta = { PesoCrudo1 = CH, PesoCrudo2 = CI, PesoCrudo3 = CJ, Esperado = CK, Cumple = CL },
            Bebida = { PesoCrudo1 = CM, PesoCrudo2 = CN, PesoCrudo3 = CO, Esperado = CP, Cumple = CQ },
            Proteico = { PesoCrudo1 = CR, PesoCrudo2 = CS, PesoCrudo3 = CT, Esperado = CU, Cumple = CV },
            Cereal = { PesoCrudo1 = CW, PesoCrudo2 = CX, PesoCrudo3 = CY, Esperado = CZ, Cumple = DA }
        };

        /// <summary>
        /// Only Calorias has a POR column, and CopiarResultados writes POR only when called with
        /// esCalorias true.
        /// </summary>
        private ColRequerimientosTipo ColReqTipoA = new ColRequerimientosTipo
        {
            Calorias = { Valor = DG, POR = DH, ADE = DI, DESV = DJ },
            Proteinas = { Valor = DK, ADE = DL, DESV = DM },
            ProteinasAVB = { Valor = DN, ADE = DO, DESV = DP },
            Grasa = { Valor = DQ, ADE = DR, DESV = DS },
            CHO = { Valor = DT, ADE = DU, DESV = DV },
            Cumplimiento = DW
        };
        private ColRequerimientosTipo ColReqTipoB = new ColRequerimientosTipo
        {
            Calorias = { Valor = DX, POR = DY, ADE = DZ, DESV = EA },
            Proteinas = { Valor = EB, ADE = EC, DESV = ED },
            ProteinasAVB = { Valor = EE, ADE = EF, DESV = EG },
            Grasa = { Valor = EH, ADE = EI, DESV = EJ },
            CHO = { Valor = EK, ADE = EL, DESV = EM },
            Cumplimiento = EN
        };
        /// <summary>
        /// Groups C and D are built from a starting column. EO follows B's last column EN, and FF
        /// is 17 columns after EO, the same width as B's block DX through EN.
        /// </summary>
        private ColRequerimientosTipo ColReqTipoC = new ColRequerimientosTipo(EO);
        private ColRequerimientosTipo ColReqTipoD = new ColRequerimientosTipo(FF);

        /// <summary>
        /// The array order fixes the mapping group 0 = A through group 3 = D.
        /// </summary>
        public RepConsolidadoComponentes(IValidar validar)
        {
            _validar = validar;
            ColTipos = new[] { ColTipoA, ColTipoB, ColTipoC, ColTipoD };
            ColRequerimientos = new[] { ColReqTipoA, ColReqTipoB, ColReqTipoC, ColReqTipoD };
        }

        /// <summary>
        /// plantilla is the template path. If the expected sheet is missing, an error is shown and
        /// nothing is saved.
        /// </summary>
        public void RealizarOperacion(string plantilla)
        {
            // Menus are looked up by name in ProyectoInterno, while copies go into the separate
            // `proyecto`. The copy, not the found menu, is the one whose weights get changed.
            ProyectoInterno = MPUtil.CrearProyectoInterno(true);
            var proyecto = MPUtil.CrearProyectoInterno(false);

            var menus = proyecto.Planes;

            // Current worksheet row, shared by PromedioPesos and CopiarResultados and advanced by
            // the main loop.
            int fila;
            // Captured by getNutrienteAmdr, which is only called after the null check on this
            // variable.
            CIAPlanAlimentacion menuNuevo = null;

            var xls = new XlsFile(true);

            // Returns null when the recommendation is zero, which avoids dividing by zero and
            // makes CopiarResultados skip that nutrient. Adequacy is a percentage: calculated 450
            // against recommended 600 gives 0.75, stored as 75.
            EvleLia.ValorNutrienteAmdr getNutrienteAmdr(int nutIndex)
            {
                decimal nutrienteRecomendado = menuNuevo.Recomendaciones.CantNutriente(nutIndex);
                if (nutrienteRecomendado == 0)
                {
                    return null;
                }
                var nutriente = Configuracion.ConexionAQ.Nutrientes[nutIndex];
                decimal nutrienteCalculado = MathUtil.RedondearDecimal(menuNuevo.CantNutriente(nutIndex));
                decimal adecuacion = nutrienteCalculado / nutrienteRecomendado;

                var maximo = menuNuevo.Recomendaciones.CantNutrienteMax(nutIndex);

                return new EvleLia.ValorNutrienteAmdr(menuNuevo)
                {
                    Cantidad = nutrienteCalculado,
                    Adecuacion = adecuacion * 100,
                    Maximo = maximo,
                    Recomendado = nutrienteRecomendado,
                    Nutriente = nutriente
                };
            }



            // The false argument makes a missing sheet name return -1 instead of throwing.
            // Activating the sheet makes every later read and write target it.
            bool BuscarHoja(string hoja)
            {
                if (xls.GetSheetIndex(hoja, false) == -1)
                {
                    return false;
                }
                xls.ActiveSheetByName = hoja;
                return true;
            }
            // Averages only the non-zero cells among the three adjacent ones; empty or non-numeric
            // cells count as zero. For example 100, 0, 120 gives 220 / 2 = 110, and three zeros
            // return 0.
            decimal PromedioPesos(ColumnExcel columna)
            {
                decimal pesoCrudo1 = xls.GetCellValue(fila, (int)columna).ToDecimalDefault(decimal.Zero);
                decimal pesoCrudo2 = xls.GetCellValue(fila, (int)columna + 1).ToDecimalDefault(decimal.Zero);
                decimal pesoCrudo3 = xls.GetCellValue(fila, (int)columna + 2).ToDecimalDefault(decimal.Zero);
                int divisor = 0;

                if (pesoCrudo1 != decimal.Zero)
                {
                    divisor++;
                }
                if (pesoCrudo2 != decimal.Zero)
                {
                    divisor++;
                }
                if (pesoCrudo3 != decimal.Zero)
                {
                    divisor++;
                }
                if (divisor == 0)
                {
                    return decimal.Zero;
                }
                return (pesoCrudo1 + pesoCrudo2 + pesoCrudo3) / divisor;
            }

            // The averaged weight is stored as the desired cooked weight of the component's first
            // preparation for the given group. When no preparation is found, the null-conditional
            // call sets nothing.
            void AjustarPreparacion(ColComponente colComponente, CIAContenedorDieta componente, int grupo)
            {

                var pesoCrudo = PromedioPesos(colComponente.PesoCrudo1);
                MPUtil.BuscarPrimeraPreparacion(componente)?.SetPesoCocidoDeseado(grupo, pesoCrudo);
            }

            // Writes the value, adequacy and deviation returned by CalcularAdecuacion into the
            // group's columns. A null nutrient leaves the cells as they were.
            void CopiarResultados(EvleLia.ValorNutrienteAmdr nutriente, ColRequerimientoNutriente columnas, bool esCalorias)
            {
                if (nutriente == null)
                {
                    return;
                }
                var (cantidad, por, ade, desv) = nutriente.CalcularAdecuacion();
                xls.SetCellValue(fila, (int)columnas.Valor, cantidad);
                if (esCalorias)
                {
                    xls.SetCellValue(fila, (int)columnas.POR, por);
                }
                xls.SetCellValue(fila, (int)columnas.ADE, ade);
                xls.SetCellValue(fila, (int)columnas.DESV, desv);
            }

            // The template must be opened before BuscarHoja can check its sheet names.
            xls.Open(plantilla);
            if (!BuscarHoja("F-GN-02"))
            {
                MensajeError("El archivo excel no tiene la hoja esperada", "Error");
                return;
            }

            int NumFilas = xls.RowCount;
            // Rows above 5 are never read. Rows with an empty name, or a name not found as a
            // CIAPlanAlimentacion, are left untouched.
            int PrimeraFila = 5;

            for (fila = PrimeraFila; fila <= NumFilas; fila++)
            {
                string nomDieta = xls.GetCellValue(fila, 10)?.ToString();

                if (!string.IsNullOrEmpty(nomDieta))
                {
                    if (ProyectoInterno.Planes.BuscarPorNombre(nomDieta, true, false) is CIAPlanAlimentacion menuEncontrado)
                    {
                        try
                        {
                            // The flag stays set while the copy is made and is cleared in finally
                            // even when an exception is rethrown.
                            Configuracion.EstaCargando = true;
                            // Emptying the scratch plans first means the last node after
                            // CopiarPegar is the fresh copy of this row's menu.
                            proyecto.Planes.BorrarTodos();

                            MPUtil.CopiarPegar(menuEncontrado, menus);

                            if (menus.Nodos.Count > 0)
                            {
                                menuNuevo = (CIAPlanAlimentacion)menus.Nodos[menus.Nodos.Count - 1];
                                // Carries the found menu's Tag over to the copy.
                                menuNuevo.Tag = menuEncontrado.Tag;
                            }
                            else
                            {
                                menuNuevo = null;
                            }
                        }
                        catch (Exception)
                        {
                            Console.WriteLine();
                            throw;
                        }
                        finally
                        {
                            Configuracion.EstaCargando = false;
                        }
                        proyecto.NotificarCambioGrupos();

                        if (menuNuevo != null)
                        {
                            menuNuevo.BuscarContenedorPreparacion();

                            var fruta = MPUtil.BuscarComponente(menuNuevo, "FRUTA", "");
                            var bebida = MPUtil.BuscarComponente(menuNuevo, "BEBIDA", "");
                            var proteico = MPUtil.BuscarComponente(menuNuevo, "PROTEICO", "");
                            var cereal = MPUtil.BuscarComponente(menuNuevo, "CEREAL", "");

                            // The group index read from IndiceGrupo is written back to
                            // IndiceGrupoActual in the finally block, even if a calculation
                            // throws.
                            int grupoOriginal = Configuracion.Proyecto.IndiceGrupo;
                            try
                            {
                                // For each group, weights are set using that group's number. The
                                // project is then switched to the group and notified, so the
                                // nutrient reads below use it.
                                for (int grupo = 0; grupo < 4; grupo++)
                                {

                                    var colGramaje = ColTipos[grupo];

                                    AjustarPreparacion(colGramaje.Fruta, fruta, grupo);
                                    AjustarPreparacion(colGramaje.Bebida, bebida, grupo);
                                    AjustarPreparacion(colGramaje.Proteico, proteico, grupo);
                                    AjustarPreparacion(colGramaje.Cereal, cereal, grupo);

                                    var colReq = ColRequerimientos[grupo];


                                    Configuracion.Proyecto.IndiceGrupoActual = grupo;
                                    proyecto.NotificarCambioGrupos();

                                    // These results are discarded; the values written to the sheet
                                    // come from getNutrienteAmdr, which reads
                                    // menuNuevo.CantNutriente.
                                    menuNuevo.Dieta.CantNutriente(nut_calorias);
                                    menuNuevo.Dieta.CantNutriente(nut_proteinas);
                                    menuNuevo.Dieta.CantNutriente(nut_p_avg);
                                    menuNuevo.Dieta.CantNutriente(nut_grasas);
                                    menuNuevo.Dieta.CantNutriente(nut_cho);

                                    var calorias = getNutrienteAmdr(nut_calorias);
                                    var proteinas = getNutrienteAmdr(nut_proteinas);
                                    var proteinasAVB = getNutrienteAmdr(nut_p_avg);
                                    var grasa = getNutrienteAmdr(nut_grasas);
                                    var cho = getNutrienteAmdr(nut_cho);

                                    CopiarResultados(calorias, colReq.Calorias, true);
                                    CopiarResultados(proteinas, colReq.Proteinas, false);
                                    CopiarResultados(proteinasAVB, colReq.ProteinasAVB, false);
                                    CopiarResultados(grasa, colReq.Grasa, false);
                                    CopiarResultados(cho, colReq.CHO, false);

                                }
                            }
                            finally
                            {
                                Configuracion.Proyecto.IndiceGrupoActual = grupoOriginal;
                            }

                        }

                    }
                }
            }

            // The output keeps the template's directory and extension and appends a timestamp, so
            // "rep.xlsx" becomes "rep_yyMMdd_hhmmss.xlsx" and the template file itself is not
            // overwritten.
            string rutaSinExt = Path.GetFileNameWithoutExtension(plantilla);
            string dir = Path.GetDirectoryName(plantilla);
            string ext = Path.GetExtension(plantilla);
            string rutaTemplate = Path.Combine(dir, $"{rutaSinExt}_{FechaArchivo()}{ext}");

            xls.Save(rutaTemplate);
        }
        /// <summary>
        /// The hh specifier gives a 12-hour clock hour with no AM/PM part, formatted with the
        /// current culture.
        /// </summary>
        public string FechaArchivo()
        {
            return DateTime.Now.ToString("yyMMdd_hhmmss", System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Mirrors the four values CopiarResultados writes per nutrient: amount, POR, adequacy and
    /// deviation.
    /// </summary>
    class RequerimientoNutriente
    {
        public decimal Valor { get; set; }
        public decimal POR { get; set; }
        public decimal ADE { get; set; }
        public decimal DESV { get; set; }
    }

}
