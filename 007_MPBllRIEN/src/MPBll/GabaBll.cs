/*
 * Forwards food, group and subgroup queries to GabaDalc, creating a new GabaDalc for every call
 * and returning its lists directly. Groups and subgroups come back as integer-string pairs, and
 * subgroups, like foods, can be filtered by a parent id.
 */
using System.Collections.Generic;
using IxveLin.BD;
using MPDalc;

namespace MPBll
{
    public static class GabaBll
    {
        public static List<GabaDTO> Consultar()
        {
            return new GabaDalc().ConsultarAlimentos();
        }

        public static List<GabaDTO> ConsultarPorGrupo(int idGrupo)
        {
            return new GabaDalc().ConsultarAlimentosPorGrupo(idGrupo);
        }

        public static List<GabaDTO> ConsultarPorSubGrupo(int idSubGrupo)
        {
            return new GabaDalc().ConsultarAlimentosPorSubgrupo(idSubGrupo);
        }

        public static List<KeyValuePair<int, string>> ObtenerGrupos()
        {
            return new GabaDalc().ObtenerGrupos();
        }

        public static List<KeyValuePair<int, string>> ObtenerSubGrupos(int idGrupo)
        {
            return new GabaDalc().ObtenerSubGrupos(idGrupo);
        }
    }
}
