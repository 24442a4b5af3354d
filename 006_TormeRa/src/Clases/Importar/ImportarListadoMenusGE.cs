/*
 * Imports a menu listing with per-group weights through ExtraerMenu2 and keeps the evaluation data
 * that the extractor collects. EvaluarCiclo then checks that data against a project. Food rows get
 * their source values from their resolved food, and menu recommendations get theirs from the
 * matching plan's diet. Each uses its own tolerance.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using TormeRa.Clases.Evaluacion;
using TormeRa.Dialogos;
using TormeRa.Importar.Menus;
using TormeRa.ProyectoMenus;

namespace TormeRa.Clases.Importar
{
    public class ImportarListadoMenusGE : ImportarArchivoExcel
    {
        public override ProyectoExtraido ProcesarArchivo(object _info, List<GrupoTemp> pesosGrupos, ref bool resultado, TipoPeso tipoPeso, DlgProcesandoHoja dlgProcesandoHoja)
        {
            InfoArchivoListadoMenus info = _info as InfoArchivoListadoMenus;
            ExtraerMenu2 extraerMenu = new ExtraerMenu2(dlgProcesandoHoja);
            resultado = extraerMenu.ProcesarArchivo(info, pesosGrupos);       
            _ProyectoExtraido = new ProyectoExtraido
            {
                ProyectoImp = extraerMenu.ProyectoImp,
                lstAlmNoExistentes = extraerMenu.lstAlmNoExistentes,
                AlimentosEvaluacion = extraerMenu.AlimentosEvaluacion,
                RecomendacionesEvaluacion = extraerMenu.RecomendacionesEvaluacion,
            };
            return _ProyectoExtraido;
        }

        public List<ResultadoEvaluacion> EvaluarCiclo(ProyectoExtraido proyectoTemp, CProyectoMenus proyecto, decimal deltaNutriente, decimal deltaTotal, bool validarNombre)
        {
            List<ResultadoEvaluacion> resultados = new List<ResultadoEvaluacion>(); 
            // Each entry's key supplies the imported name and code, and its value is the
            // evaluation for that row.
            var lst = proyectoTemp.AlimentosEvaluacion;
            if(lst != null)
            {
                foreach (var kv in lst.ToList())
                {
                    // This fills the source values before Evaluar runs. Evaluar depends on them.
                    kv.Value.ObtenerValorFuente(kv.Key.Nombre, kv.Key.Codigo);
                    resultados.AddRange(kv.Value.Evaluar(deltaNutriente, validarNombre));
                }
            }
            var recomendaciones = proyectoTemp.RecomendacionesEvaluacion;
            // Recommendations are skipped entirely when the project has no plans.
            if (recomendaciones != null && proyecto.Planes.Nodos.Count()> 0)
            {

                foreach(var recomendacion in recomendaciones)
                {
                    // Plans are matched by exact name, and the first match wins. A recommendation
                    // with no matching plan adds no findings.
                    var m = proyecto.Planes.Nodos.FirstOrDefault((i) => i.Nombre == recomendacion.NombreMenu) as CIAPlanAlimentacion;
                    if (m == null)
                        continue;
                    foreach (var kv in recomendacion.Nutrientes.Values.ToList())
                    {
                        // Here the diet's totals play the role that ObtenerValorFuente plays for
                        // food rows.
                        kv.ValorFuente = m.Dieta.CantNutriente((int)kv.ENutriente);
                    }
                    // Uses the total tolerance. The name check is switched off because it only
                    // applies to food nodes.
                    resultados.AddRange(recomendacion.Evaluar(deltaTotal, false));
                }
            }
            return resultados;
        }
    }
}
