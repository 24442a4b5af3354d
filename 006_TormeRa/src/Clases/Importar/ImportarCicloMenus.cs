using System.Collections.Generic;
using TormeRa.Dialogos;
using TormeRa.ProyectoMenus;

namespace TormeRa.Clases.Importar
{
    /// <summary>
    /// Importa un ciclo de menús (semanas, tiempos de comida y menús reconocidos por sus textos),
    /// con o sin componentes. Las preparaciones se toman de las preparaciones personalizadas por su
    /// nombre, así que no deja alimentos sin resolver.
    /// </summary>
    public class ImportarCicloMenus : ImportarArchivoExcel
    {
        private readonly List<string> _semanas;
        private readonly List<string> _menus;
        private readonly List<string> _tiemposComida;
        private readonly bool _conComponentes;

        public ImportarCicloMenus(List<string> semanas, List<string> menus, List<string> tiemposComida, bool conComponentes)
        {
            _semanas = semanas;
            _menus = menus;
            _tiemposComida = tiemposComida;
            _conComponentes = conComponentes;
        }

        /// <summary>
        /// info es un InfoArchivoListadoMenus del que se usan la ruta y la hoja.
        /// </summary>
        public override ProyectoExtraido ProcesarArchivo(object _info, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja)
        {
            var info = (InfoArchivoListadoMenus)_info;
            ImportarCicloBase importar = _conComponentes
                ? (ImportarCicloBase)new ImportarCicloComponentes(_semanas, _menus, _tiemposComida)
                : new ImportarCiclo(_semanas, _menus, _tiemposComida);
            resultado = importar.ProcesarArchivo(info.RutaArchivo, info.Hoja) != null;
            _ProyectoExtraido = new ProyectoExtraido
            {
                ProyectoImp = importar.ProyectoImp,
                lstAlmNoExistentes = new List<NewAlmEstandar>()
            };
            return _ProyectoExtraido;
        }
    }
}
