/*
 * Base for importers that read a spreadsheet into a ProyectoExtraido and then merge it into an
 * existing menu project. A subclass's ProcesarArchivo override stores the extracted project and
 * its list of foods not found in _ProyectoExtraido. ResolverConflictos reads that state, passes
 * the foods not marked Ignorar to ResolverConflictosMenu, and builds a Spanish summary from the
 * numeric result. It then calls Dispose, which drops the state, so ProcesarArchivo must run before
 * each ResolverConflictos call.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using TormeRa.Clases.Conflictos;
using TormeRa.Clases.Evaluacion;
using TormeRa.Dialogos;
using TormeRa.ProyectoMenus;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TormeRa.Clases.Importar {
    public class ImportarArchivoExcel {
        protected ProyectoExtraido _ProyectoExtraido { get; set; }

        /// <summary>
        /// The base versions return null; only overrides perform an extraction.
        /// </summary>
        public virtual ProyectoExtraido ProcesarArchivo(object info, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja) { return null; }

        public virtual ProyectoExtraido ProcesarArchivo(object info, List<TormeRa.Importar.Menus.GrupoTemp> pesosGrupos, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja) { return null; }

        /// <summary>
        /// almEstInicial is the food node count taken before the import. The added count is the
        /// current count minus it, so 120 before and 127 after reports 7.
        /// </summary>
        public virtual string ResolverConflictos(CProyectoMenus proyecto, bool crearAlimentos, int almEstInicial, TipoPeso tipoPeso) {
            StringBuilder cadnResultado = new StringBuilder();
            int cant;
            ResolverConflictosMenu conf = new ResolverConflictosMenu(tipoPeso) {
                Proyecto = proyecto,
                ProyectoImp = _ProyectoExtraido.ProyectoImp,
                lstAlmNoExistentes = _ProyectoExtraido.lstAlmNoExistentes.Where(i => i.Accion != enumAccionAlimentoNE.Ignorar).ToList()
            };
            // Result 0 gives a failure line. Results 1 to 3 give the added count plus a cycle load
            // error line. Result 4 gives the added count and the number of imported menus.
            int resultado = conf.ImportarCiclo(crearAlimentos);
            switch (resultado) {
            case 0:
                cadnResultado.AppendLine("No se puedo realizar la importación.");
                break;
            case 1:
            case 2:
            case 3:
                cant = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count - almEstInicial;
                cadnResultado.AppendLine("Se agregó un total de " + cant.ToString() + " alimentos personalizados.");
                cadnResultado.AppendLine("Error al cargar el ciclo de menús");
                break;
            case 4:
                cant = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count - almEstInicial;
                cadnResultado.AppendLine("Se agregó un total de " + cant.ToString() + " alimentos personalizados.");
                cadnResultado.AppendLine("Se importaron " + _ProyectoExtraido.ProyectoImp.Planes.Nodos.Count.ToString() + " menús.");
                break;
            }
            // Runs for every result; a value outside 0 to 4 appends nothing and returns an empty
            // string.
            Dispose();
            return cadnResultado.ToString();
        }

        public virtual bool ValidarArchivo(string nombreArchivoExcel) { return true; }

        public void Dispose() {
            // Calls Nuevo2(false) on the imported project, empties the not-found list and drops
            // the reference. Any later use needs a new ProcesarArchivo call.
            _ProyectoExtraido.ProyectoImp.Nuevo2(false);
            _ProyectoExtraido.lstAlmNoExistentes.Clear();
            _ProyectoExtraido = null;
        }
    }
}
