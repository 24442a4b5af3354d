/*
 * Imports a file in the FFQ format by handing the file path to ImportarFormatoFFQBase and wrapping
 * its extracted project and list of missing foods.
 */
using TormeRa.Dialogos;
using TormeRa.ProyectoMenus;

namespace TormeRa.Clases.Importar
{
    public class ImportarFormatoFFQ : ImportarArchivoExcel

    {
        public ImportarFormatoFFQ()
        {
        }

        public override ProyectoExtraido ProcesarArchivo(object _info, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja)
        {
            // The info object is used through its string form, the file name.
            string info = _info.ToString();
            ImportarFormatoFFQBase importar = new ImportarFormatoFFQBase(dlgProcesandoHoja);

            resultado = importar.ProcesarArchivo(info);
            
            // The wrapper is built and kept in the inherited field even when processing reports
            // failure through resultado.
            _ProyectoExtraido = new ProyectoExtraido
            {
                ProyectoImp = importar.ProyectoImp,
                lstAlmNoExistentes = importar.lstAlmNoExistentes,
            };
            return _ProyectoExtraido;
       
        }
        

        public override bool ValidarArchivo(string nombreArchivoExcel)
        {
            return ImportarFormatoFFQBase.ValidarArchivo(nombreArchivoExcel);
        }
    }
}
