using TormeRa.Dialogos;
using TormeRa.ProyectoMenus;

namespace TormeRa.Clases.Importar
{
    /// <summary>
    /// Importa un libro de Cumpliminuta (hojas DESAYUNO y ALMUERZO, un menú por grupo etario).
    /// </summary>
    public class ImportarCumpliminuta : ImportarArchivoExcel
    {
        /// <summary>
        /// info es un InfoArchivoListadoMenus del que se usan la ruta y el texto que se agrega al
        /// nombre de los alimentos.
        /// </summary>
        public override ProyectoExtraido ProcesarArchivo(object _info, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja)
        {
            var info = (InfoArchivoListadoMenus)_info;
            var importar = new ImportarCumpliminutaBase(dlgProcesandoHoja) { Posfijo = info.Posfijo ?? "" };
            resultado = importar.ProcesarArchivo(info.RutaArchivo, tipoPeso);
            _ProyectoExtraido = new ProyectoExtraido
            {
                ProyectoImp = importar.ProyectoImp,
                lstAlmNoExistentes = importar.lstAlmNoExistentes
            };
            return _ProyectoExtraido;
        }
    }
}
