/*
 * Imports preparations from an extracted project into the target project and returns a summary
 * text. A ResolverConflictosPreparaciones is given the target project, the imported project and
 * the missing foods that are not ignored, then runs ImportarCiclo. Its numeric result is turned
 * into messages, and Dispose is called before the text is returned.
 */
using System.Linq;
using System.Text;
using IxveLin.AnalisisQuimico;
using TormeRa.ProyectoMenus;
using TormeRa.Properties;
using IxveLin.ItemArbol;
using IxveLin.Basicas;
using TormeRa.Clases.Conflictos;

namespace TormeRa.Clases.Importar
{
    public class ImportarPreparaciones : ImportarListadoMenus
    {
        public ImportarPreparaciones() { }

        public override string ResolverConflictos(CProyectoMenus proyecto, bool crearAlimentos, int almEstInicial, TipoPeso tipoPeso)
        {
            StringBuilder resultado = new StringBuilder();
            int res = 0;
            int ac;

            #region Lectura Desde Archivo

            ResolverConflictosPreparaciones resolver = new ResolverConflictosPreparaciones(tipoPeso);
            resolver.Proyecto = proyecto;
            resolver.ProyectoImp = _ProyectoExtraido.ProyectoImp;
            // Missing foods marked Ignorar are dropped, so only the other ones reach the resolver.
            resolver.lstAlmNoExistentes = _ProyectoExtraido.lstAlmNoExistentes.Where(i => i.Accion != enumAccionAlimentoNE.Ignorar).ToList();
            int importarPreparaciones = resolver.ImportarCiclo(crearAlimentos);
            // 0 means nothing was imported, 1 to 3 report added foods plus a load error, and 4 is
            // success; any other value returns an empty text.
            switch (importarPreparaciones)
            {
                case 0:
                    resultado.AppendLine("No se puedo realizar la importación");
                    break;

                case 1:
                case 2:
                case 3:
                    // Added foods are the current node count minus almEstInicial, so 120 now
                    // against 115 at the start reports 5.
                    res = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count - almEstInicial;
                    resultado.AppendLine("Se agregó un total de " + res.ToString() + " alimentos personalizados.");
                    resultado.AppendLine("Error al cargar las preparaciones");
                    break;

                case 4:
                    res = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count - almEstInicial;
                    resultado.AppendLine("Se agregó un total de " + res.ToString() + " alimentos personalizados.");
                    // Preparations are counted as the diet nodes of the first CIAPlanAlimentacion
                    // plan, or 0 when there is no such plan or diet.
                    ac = _ProyectoExtraido.ProyectoImp.Planes.Nodos.OfType<CIAPlanAlimentacion>().FirstOrDefault()?.Dieta?.Nodos.Count ?? 0;
                    resultado.AppendLine("Se importaron " + ac.ToString() + " preparaciones.");
                    break;
            }

            #endregion Lectura Desde Archivo
            
            Dispose();
            return resultado.ToString();
        }
    }
}
