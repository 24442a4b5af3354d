/*
 * ImportarFCDGeneral plugs ImportarFCGeneral into the ImportarArchivoExcel flow. ProcesarArchivo
 * casts its argument to ConfigImportarFCGeneral, imports the file at its path, and reports success
 * through resultado. It keeps the extracted project and not-found foods in the inherited
 * _ProyectoExtraido for ResolverConflictos. ProyectoExtraido is the container passed between these
 * steps.
 */
namespace TormeRa.ProyectoMenus {
    using Clases.Importar;
    using VelvaTix;
    using IxveLin.AnalisisQuimico;
    using IxveLin.ItemArbol;
    using FlexCel.Core;
    using FlexCel.XlsAdapter;
    using TormeRa.Clases.Conflictos;
    using TormeRa.Clases.Evaluacion;
    using TormeRa.Dialogos;
    using TormeRa.Properties;
    using EvleLia;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public class ImportarFCDGeneral : ImportarArchivoExcel
    {
        public ImportarFCDGeneral()
        {
        }

        public override ProyectoExtraido ProcesarArchivo(object _info, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja)
        {
            // Any other argument type throws InvalidCastException.
            ConfigImportarFCGeneral info = (ConfigImportarFCGeneral)_info;
            string rutaArchivo = info.RutaArchivo;
            ImportarFCGeneral importar = new ImportarFCGeneral(info, dlgProcesandoHoja);
            resultado = importar.ProcesarArchivo(rutaArchivo);
            // Stored even when resultado is false. Both values come straight from the importer.
            _ProyectoExtraido = new ProyectoExtraido
            {
                ProyectoImp = importar.ProyectoImp,
                lstAlmNoExistentes = importar.lstAlmNoExistentes
            };
            return _ProyectoExtraido;
        }

        /// <summary>
        /// Accepts any file name.
        /// </summary>
        public override bool ValidarArchivo(string nombreArchivoExcel)
        {
            return true;
        }
    }

    public class ProyectoExtraido {
        public CProyectoMenus ProyectoImp { get; set; }

        public List<NewAlmEstandar> lstAlmNoExistentes { get; set; }

        public Dictionary<AlimentoEM, AlimentoEvaluacion> AlimentosEvaluacion { get; set; }

        public List<AlimentoEvaluacion> RecomendacionesEvaluacion { get; set; }
    }
}
