/*
 * Imports a menu listing by configuring ExtraerMenu with the column layout held in an
 * InfoArchivoListadoMenus and wrapping the extracted project and missing foods.
 */
namespace TormeRa.Clases.Importar
{
    using TormeRa.Dialogos;
    using TormeRa.ProyectoMenus;

    public class ImportarListadoMenus : ImportarArchivoExcel
    {
        public override ProyectoExtraido ProcesarArchivo(object _info, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja)
        {
            // The as cast gives null for any other type, and the following member reads would then
            // throw, so callers must pass an InfoArchivoListadoMenus.
            InfoArchivoListadoMenus info = _info as InfoArchivoListadoMenus;
            ExtraerMenu extraerMenu = new ExtraerMenu(dlgProcesandoHoja)
            {
                TiempoComida = info.ColumnaTiempoComida,
                Posfijo = info.Posfijo
            };
            // Every column setting, the default table and the custom-values flag come from info.
            resultado = extraerMenu.ProcesarArchivo(info.RutaArchivo, info.Hoja, info.Columnas, info.ColumnaContratista, info.ColumnaPesoNeto, info.ColumnaCodigo, info.TipoPeso, info.ColumnaFuente, info.TablaPorDefecto, info.UsarPersonalizados);
            this._ProyectoExtraido = new ProyectoExtraido
            {
                ProyectoImp = extraerMenu.ProyectoImp,
                lstAlmNoExistentes = extraerMenu.lstAlmNoExistentes
            };
            return this._ProyectoExtraido;
        }
    }
}
