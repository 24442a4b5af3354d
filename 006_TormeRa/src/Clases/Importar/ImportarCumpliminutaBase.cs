/*
 * Reads a workbook with DESAYUNO and ALMUERZO sheets and builds one menu per age group on each
 * sheet. ProcesarArchivo opens the file and runs ProcesarArchivoTC on both sheets. That method
 * finds the group columns through ObtenerGruposEtarios, opens a new menu for each group and passes
 * the rows to ProcesarArchivoGE, which feeds each food row to the inherited AgregarGeneral and
 * NuevoAlimento. Failures per group are collected into one message shown at the end.
 */
using IxveLin.AnalisisQuimico;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using IxveLin.ItemArbol;
using TormeRa.Dialogos;

namespace TormeRa.Clases.Importar
{
    public class ImportarCumpliminutaBase : ExtraerMenu
    {
        string[] HojaS = { "DESAYUNO", "ALMUERZO" };


        /// <summary>
        /// Fixed columns shared by every group: preparation in column 1, food in column 2 and code
        /// in column 3. The weight column is added per group.
        /// </summary>
        Dictionary<string, int> Columnas = new Dictionary<string, int>();

        public ImportarCumpliminutaBase(DlgProcesandoHoja dlgProcesandoHoja) : base(dlgProcesandoHoja)
        {

            Columnas.Add("Preparacion", 1);
            Columnas.Add("Alimento", 2);
            Columnas.Add("Codigo", 3);

        }



        /// <summary>
        /// This override of the base signature always returns false; the workbook is read through
        /// the two-argument ProcesarArchivo instead.
        /// </summary>
        public override bool ProcesarArchivo(string nombreArchivoExcel, string nombreHoja, List<KeyValuePair<string, int>> lstColumnas, int columContratista, int cantidad, int _codigo, TipoPeso tipoPeso, int _fuente = 0, string tablaPorDefecto = "2015", bool usarPersonalizados = true)
        {

            return false;
        }

        public bool ProcesarArchivo(string nombreArchivoExcel, TipoPeso tipoPeso)
        {

            try
            {
                string msgError = "";

                XlsFile xlsFile = new XlsFile();
                xlsFile.Open(nombreArchivoExcel);

                ProcesarArchivoTC(xlsFile, HojaS[0], ref msgError, tipoPeso);
                ProcesarArchivoTC(xlsFile, HojaS[1], ref msgError, tipoPeso);

                // Returns false and shows an alert when any group failed. An exception while
                // opening or reading also returns false, without an alert.
                if (msgError.Length > 0)
                {
                    EvleLia.FormUtil.MensajeAlerta("Erorr al procesar el achivo Excel. " + msgError, "Importar Cumpliminuta");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the sheet index cannot be found. Group failures are appended to
        /// msgError instead, so the caller learns of them through the message.
        /// </summary>
        public bool ProcesarArchivoTC(FlexCel.XlsAdapter.XlsFile libro, string hoja, ref string msgError, TipoPeso tipoPeso)
        {

            int nroHoja = 0;          

            StringBuilder sb = new StringBuilder();

            try
            {
                nroHoja = libro.GetSheetIndex(hoja);
            }
            catch
            {
                return false;
            }

            var gruposEtarios = this.ObtenerGruposEtarios(libro, nroHoja);
            foreach (var grupo in gruposEtarios)
            {
                // Each group gets its own menu named after the sheet and the group; for example,
                // group "4" on ALMUERZO becomes "ALMUERZO_4".
                this.NuevoMenu(hoja + "_" + grupo.Key);
                this.PlanAlimentacion.Tipo = hoja;
                this.PlanAlimentacion.Descripcion = grupo.Key;


                // A copy is made per group because PesoNeto differs per group, and Dictionary.Add
                // would throw on the second group if the shared Columnas were used.
                var columnasPorGrupo = new Dictionary<string, int>(this.Columnas);
                columnasPorGrupo.Add("PesoNeto", grupo.Value);

                if (!this.ProcesarArchivoGE(libro, nroHoja, columnasPorGrupo, tipoPeso))
                {
                    sb.AppendLine(string.Format("Error al procesar el grupo etario {0}, hoja {1}", grupo.Key, hoja));
                }
            }

            msgError = msgError + sb.ToString();


         
            return true;

        }

        /// <summary>
        /// Scans row 2, columns 10 to 65, for cells containing "CANTIDAD REAL ". Each match yields
        /// a group whose weights are in the next column; for example, a header in column 12 gives a
        /// group read from column 13.
        /// </summary>
        private List<KeyValuePair<string, int>> ObtenerGruposEtarios(FlexCel.XlsAdapter.XlsFile libro, int indexHoja)
        {
            List<KeyValuePair<string, int>> gruposEtarios = new List<KeyValuePair<string, int>>();


            string grupoEtario = "";
            int rowGridEtario = 2;
            int desde = 10;
            int hasta = 65;

            string buscado1 = "CANTIDAD REAL ";
            object o = null;
            Int32 error = 0;

            for (int c = desde; c <= hasta; c++)
            {
                o = libro.GetCellValue(indexHoja, rowGridEtario, c, ref error);
                if (o != null && o.ToString().Contains(buscado1))
                {
                    // Keeps characters 14 and 15, which are the two that follow the 14-character
                    // search text when the cell starts with it. It then cuts at '(', so a
                    // one-character label followed by '(' keeps just that character.
                    grupoEtario = o.ToString().Substring(14, 2);
                    grupoEtario = grupoEtario.Split('(')[0];

                    gruposEtarios.Add(new KeyValuePair<string, int>(grupoEtario, c + 1));
                }
            }


            return gruposEtarios;

        }

            /// <summary>
            /// Reads rows from 1 up to the sheet's row count. A row whose weight cell is empty or
            /// not a decimal is skipped and counted, and the count resets on the next numeric
            /// weight. Because the check comes before the increment, the 19th such row in
            /// succession ends the scan.
            /// </summary>
            private bool ProcesarArchivoGE(FlexCel.XlsAdapter.XlsFile libro, int hoja, Dictionary<string, int> columnas, TipoPeso tipoPeso)
        {
            try
            {

                int filaIniDatos = 1;
                int cFilas = libro.GetRowCount(hoja);
                int vacio = 0;
                int maxVacios = 17;
                object valor = null;
                Int32 error = 0;
                string Alimento = "";
                Decimal PesoNeto = -1;

                string codigo = "";

                for (int r = filaIniDatos; r <= cFilas; r++)
                {
                    valor = libro.GetCellValue(hoja, r, columnas["PesoNeto"], ref error);
                    if (valor == null)
                    {
                        if (vacio > maxVacios) break;
                        vacio++;
                        continue;
                    }
                    else if (!Decimal.TryParse(valor.ToString(), out PesoNeto))
                    {
                        if (vacio > maxVacios) break;
                        vacio++;
                        continue;
                    }
                    else { vacio = 0; }


                    valor = libro.GetCellValue(hoja, r, columnas["Alimento"], ref error);
                    // A row with a weight but no food name is skipped, and the blank count stays
                    // reset.
                    if (valor == null) { continue; }

                    Alimento = System.Convert.ToString(valor);
                    
                    // The preparation column is passed to the inherited AgregarGeneral before each
                    // food is added.
                    AgregarGeneral(-1, -1, columnas["Preparacion"], libro, hoja, r);


                    string des = "";

                    // The code cell's text goes to NuevoAlimento as its second argument;
                    // contratista and codigo stay empty.
                    if (columnas["Codigo"] != 0)
                    {
                        valor = libro.GetCellValue(hoja, r, columnas["Codigo"], ref error);
                        if (valor != null) { des = valor.ToString(); }
                    }


                    string contratista = "";
                    NuevoAlimento(Alimento, des, PesoNeto, contratista, tipoPeso, null, true, codigo);

                }
            }
            catch
            {
                // Any exception ends this group, and ProcesarArchivoTC reports the group as
                // failed.
                return false;
            }

            return true;
        }
    }
}
