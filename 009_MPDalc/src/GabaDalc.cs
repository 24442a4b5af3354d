/*
 * Reads the exchange-food catalogue of groups, subgroups and foods with portion weight and
 * household measure. The three food queries share one select and join, differing only in their
 * where clause (none, subgroup id, group id), and ObtenerDatos maps each row into a GabaDTO.
 * ObtenerGrupos and ObtenerSubGrupos return id and name pairs through their own row readers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace MPDalc
{
    public class GabaDalc : DBManager
    {
        /// <summary>
        /// The inner joins drop groups without subgroups and subgroups without foods, so the result
        /// only lists groups that have foods.
        /// </summary>
        public List<IxveLin.BD.GabaDTO> ConsultarAlimentos()
        {
            string sql= @"
                select 
                    g.Id as IdGrupo,
                    g.nombre as Grupo,    
                    gs.Id as IdSubGrupo,
                    gs.nombre as SubGrupo,
                    ai.id as IdAlimento,
                    ai.Alimento,
                    ai.PesoPorcion,
                    ai.MedidaCasera
                from G_Grupo g       
                    inner join g_subgrupo gs on g.ID = gs.IdG_Grupo 
                    inner join G_ALIMENTOINTERCAMBIO ai on gs.Id = ai.IdG_SubGrupo
            ";

            return EjecutarConsulta<IxveLin.BD.GabaDTO>(ObtenerDatos, sql);
        }

        /// <summary>
        /// The integer id is interpolated directly into the where clause; an unknown id yields an
        /// empty list.
        /// </summary>
        public List<IxveLin.BD.GabaDTO> ConsultarAlimentosPorSubgrupo(int idSubgrupo)
        {
            string sql = $@"
                select 
                    g.Id as IdGrupo,
                    g.nombre as Grupo,    
                    gs.Id as IdSubGrupo,
                    gs.nombre as SubGrupo,
                    ai.id as IdAlimento,
                    ai.Alimento,
                    ai.PesoPorcion,
                    ai.MedidaCasera
                from G_Grupo g       
                    inner join g_subgrupo gs on g.ID = gs.IdG_Grupo 
                    inner join G_ALIMENTOINTERCAMBIO ai on gs.Id = ai.IdG_SubGrupo
                    where gs.Id = {idSubgrupo} ";

            return EjecutarConsulta<IxveLin.BD.GabaDTO>(ObtenerDatos, sql);
        }

        /// <summary>
        /// Filters on the group id instead, so all foods of every subgroup under that group are
        /// returned together.
        /// </summary>
        public List<IxveLin.BD.GabaDTO> ConsultarAlimentosPorGrupo(int idGrupo)
        {
            string sql = $@"
                select 
                    g.Id as IdGrupo,
                    g.nombre as Grupo,    
                    gs.Id as IdSubGrupo,
                    gs.nombre as SubGrupo,
                    ai.id as IdAlimento,
                    ai.Alimento,
                    ai.PesoPorcion,
                    ai.MedidaCasera
                from G_Grupo g       
                    inner join g_subgrupo gs on g.ID = gs.IdG_Grupo 
                    inner join G_ALIMENTOINTERCAMBIO ai on gs.Id = ai.IdG_SubGrupo
                    where g.Id = {idGrupo} ";

            return EjecutarConsulta<IxveLin.BD.GabaDTO>(ObtenerDatos, sql);
        }

        /// <summary>
        /// No join here, so groups with no subgroups or foods still appear.
        /// </summary>
        public List<KeyValuePair<int, string>> ObtenerGrupos()
        {
            string sql = @"
                select 
                    g.Id as IdGrupo,
                    g.nombre as Grupo
                from G_Grupo g";

            return EjecutarConsulta(GetGrupo, sql);
        }

        private KeyValuePair<int, string> GetGrupo(IDataReader reader)
        {
            return new KeyValuePair<int, string>(Convert.ToInt32(reader["IdGrupo"]), reader["Grupo"].ToString());
        }

        /// <summary>
        /// The join to G_Grupo only serves the group filter; a group with no subgroups returns an
        /// empty list.
        /// </summary>
        public List<KeyValuePair<int, string>> ObtenerSubGrupos(int idGrupo)
        {
            string sql = $@"
                select     
                    gs.Id as IdSubGrupo,
                    gs.nombre as SubGrupo
                from G_Grupo g       
                    inner join g_subgrupo gs on g.ID = gs.IdG_Grupo
                    where g.Id = {idGrupo} ";
            return EjecutarConsulta(GetSubGrupo, sql);
        }

        private KeyValuePair<int, string> GetSubGrupo(IDataReader reader)
        {
            return new KeyValuePair<int, string>(Convert.ToInt32(reader["IdSubGrupo"]), reader["SubGrupo"].ToString());
        }

        /// <summary>
        /// Numeric columns go through Convert, so a null IdGrupo, IdSubGrupo, IdAlimento or
        /// PesoPorcion throws instead of becoming 0; null text columns become empty strings through
        /// DBNull.ToString.
        /// </summary>
        private IxveLin.BD.GabaDTO ObtenerDatos(IDataReader reader)
        {
            var alimento = new IxveLin.BD.GabaDTO()
            {
                IdGrupo = Convert.ToInt32(reader["IdGrupo"]),                
                IdSubGrupo = Convert.ToInt32(reader["IdSubGrupo"]),
                IdAlimento = Convert.ToInt32(reader["IdAlimento"]),
                Grupo = reader["Grupo"].ToString(),
                SubGrupo = reader["SubGrupo"].ToString(),
                Alimento = reader["Alimento"].ToString(),
                MedidaCasera = reader["MedidaCasera"].ToString(),
                PesoPorcion = Convert.ToDecimal(reader["PesoPorcion"])
            };
            return alimento;
        }
    }

}
