/*
 * Shared plumbing for spreadsheet reports built with FlexCel. ReporteIndividualBase keeps the
 * project options so a report can ask the user for a save path and write a workbook to disk,
 * storing the chosen folder back into the options. ReporteUtil classifies a template by the marker
 * sheets it contains, copies workbooks through a memory stream, and reads variables from tree
 * items. GetTipoPlantilla hands back the opened workbook through its out parameter, so callers can
 * reuse it instead of opening the template again.
 */
using System;
using System.Collections.Generic;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using IxveLin.Repositorios;
using MenusPlus.Domain.Configuracion;
using IxveLin.ItemArbol;
using System.IO;
using System.Windows.Forms;


namespace TormeRa.Reportes
{
    public class ReporteException : Exception
    {
        public ReporteException() : base() { }
    }    
    public class ReporteIndividualBase
    {
        protected IOpcionesProyecto _opciones;
        public ReporteIndividualBase(IOpcionesProyecto opciones)
        {
            _opciones = opciones;
        }

        /// <summary>
        /// Serializes the whole workbook into memory first and then writes the bytes in one call,
        /// replacing any existing file at path.
        /// </summary>
        public void GuardarArchivo(XlsFile xls, string path)
        {
            using (var prevS = new System.IO.MemoryStream())
            {
                xls.Save(prevS);
                prevS.Position = 0;
                System.IO.File.WriteAllBytes(path, prevS.ToArray());
            }
        }        
        /// <summary>
        /// Returns the chosen full path, or an empty string when the dialog is closed without OK;
        /// fileName only pre-fills the dialog.
        /// </summary>
        public string GuardarReporte(string fileName="")
        {
            // A stored route equal to the root of C: is replaced by the user's personal documents
            // folder before the dialog opens.
            if (_opciones.RutaGuardadoReporte.Equals("C:\\"))
                _opciones.RutaGuardadoReporte = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            var opciones = new SaveFileDialog()
            {
                Filter = "Archivos xlsx (*.xlsx)|*.xlsx",
                InitialDirectory = _opciones.RutaGuardadoReporte,
                FileName=fileName
            };
            if (opciones.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return "";
            // Only a confirmed choice updates and persists the remembered folder, so the next
            // dialog opens where this one saved.
            _opciones.RutaGuardadoReporte = Path.GetDirectoryName(opciones.FileName);
            _opciones.Guardar();
            return opciones.FileName;
        }
    }
    public static class ReporteUtil
    {
        /// <summary>
        /// Sheets are checked in a fixed order and the first marker found decides the result. Only
        /// a cycle-menu template can carry a second type, when it also has the consolidated sheet,
        /// and a template with none of the markers yields Otro.
        /// </summary>
        public static HashSet<TipoPlantilla> GetTipoPlantilla(string plantilla, out XlsFile xls)
        {
            xls = new XlsFile(true);
            xls.Open(plantilla);

            var index = xls.GetSheetIndex("MPHideData", throwException: false);
            if (index != -1)
                return new HashSet<TipoPlantilla>() { TipoPlantilla.ListaMercado };
            index = xls.GetSheetIndex("MPRepCicloMinuta", throwException: false);
            if (index != -1)
            {
                var ret = new HashSet<TipoPlantilla>() { TipoPlantilla.CicloMinuta };
                var index2 = xls.GetSheetIndex("MPCicloMinutaConsolidado", throwException: false);
                if (index2 != -1) ret.Add(TipoPlantilla.CicloMinutaConsolidado);
                return ret;
            }
            index = xls.GetSheetIndex("MPRepConsecutivo", throwException: false);
            if (index != -1)
                return new HashSet<TipoPlantilla>() { TipoPlantilla.Consecutivo };
            index = xls.GetSheetIndex("PlantillaExportarAlimentos", throwException: false);
            if (index != -1)
                return new HashSet<TipoPlantilla>() { TipoPlantilla.AlimentosUtilizados };
            index = xls.GetSheetIndex("MPConsolidado", throwException: false);
            if (index != -1)
                return new HashSet<TipoPlantilla>() { TipoPlantilla.Consolidado };
            index = xls.GetSheetIndex("MPConsolidadoMenu", throwException: false);
            if (index != -1)
                return new HashSet<TipoPlantilla>() { TipoPlantilla.ConsolidadoMenu };
            return new HashSet<TipoPlantilla>() { TipoPlantilla.Otro };
        }
        /// <summary>
        /// Copies by saving origen into memory, rewinding and opening that stream in destino, so
        /// destino's previous content is replaced.
        /// </summary>
        public static XlsFile Duplicar(XlsFile origen, XlsFile destino)
        {
            using (var prevS = new System.IO.MemoryStream())
            {
                prevS.Position = 0;
                origen.Save(prevS);
                prevS.Position = 0;
                destino.Open(prevS);
                return destino;
            }
        }
        //This copies all the data from xls into a new file.
        public static XlsFile Duplicar(this XlsFile origen)
        {
            var xlsNew = new XlsFile(true);
            return Duplicar(origen, xlsNew);
        }
        public static XlsFile DuplicarHoja(XlsFile origen)
        {
            var xlsNew = new XlsFile(true);
            xlsNew.NewFile(1);
            // The copy of the source's first sheet goes in at position 1, pushing the blank sheet
            // made by NewFile to position 2, which is then deleted.
            xlsNew.InsertAndCopySheets(1, 1, 1, origen);
            xlsNew.DeleteSheet(2, 1);
            return xlsNew;
        }
        public static string GetCoordenada(int row, int col)
        {
            // The text is the ColumnExcel member name for col followed by the row; a col with no
            // named member would print as a number.
            var columnExcel = (MenusPlus.Reportes.Tipos.ColumnExcel)col;
            return columnExcel.ToString() + row;
        }
        public static string NombreCol(this MenusPlus.Reportes.Tablas.NodoVirtualDataSource table, int columnIndex)
        {
            return table.Tabla.Columns[columnIndex].ColumnName;
        }
        public static string FuenteAsVariant(this string campo, IxveLin.ItemArbol.CIAItemArbol ia)
        {
            // Any item that is not a CIACustomCliente, including null, yields an empty string.
            if(ia is CIACustomCliente data)
                return IxveLin.Repositorios.Variables.VariableAsVariant(campo, data.FuenteCQ).ToString();
            return "";
        }
        public static string ServidorAsVariant(this string aCampo, IxveLin.ItemArbol.CIAItemArbol ia)
        {
            if (ia is null) return "";
            if (ia is CIACustomCliente data)
            {
                var servidor = data.Servidor;
                return IxveLin.Repositorios.Variables.VariableAsVariant(aCampo, servidor).ToString();
            }            
            return "";
        }
    }
}
