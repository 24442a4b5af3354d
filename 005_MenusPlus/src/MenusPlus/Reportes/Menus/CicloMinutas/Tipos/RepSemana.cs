/*
 * Nested report rows: a week holds ResumenRMS summaries, each holding NutrienteRM values, and
 * ResumenRM gives menus the same shape. Every list starts empty when an instance is created.
 */
using System.Collections.Generic;

namespace MenusPlus.Reportes.Menus.CicloMinutas.Tipos
{
    public class RepSemana
    {
        public int SemanaID { get; set; }
        public string GrupoID { get; set; }
        public string Nombre { get; set; }
        public List<ResumenRMS> ResumenS { get; set; } = new List<ResumenRMS>();
    }


    //------------------------------------------
    public class ResumenRMS
    {
        public string Nombre { get; set; }
        public List<NutrienteRM> NutrientesS { get; set; } = new List<NutrienteRM>();
    }

    //------------------------------------------
    public class ResumenRM
    {
        public string Nombre { get; set; }
        public List<NutrienteRM> NutrientesM { get; set; } = new List<NutrienteRM>();

    }

    public class NutrienteRM
    {
        /// <summary>
        /// Typed as object, so a number or text can be stored, with value types boxed.
        /// </summary>
        public object Valor { get; set; }
    }
}
