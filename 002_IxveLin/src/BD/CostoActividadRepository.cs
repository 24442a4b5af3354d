/*
 * Reads activity cost data from SQLite through the base class's query helpers and maps each result
 * row into plain objects. ObtenerCategorias lists the categories as id/name pairs.
 * ObtenerCostoActividades takes one of those ids, or 0, together with a gender code, and returns
 * the matching activities with their average PAR.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace IxveLin.BD
{
  public class CostoActividadRepository : SQLiteDataSet
  {
    /// <summary>
    /// Returns every category row as an Id/Nombre pair; a NULL Id becomes 0 and a NULL Nombre
    /// becomes an empty string, so callers never see nulls.
    /// </summary>
    public List<KeyValuePair<long, string>> ObtenerCategorias()
    {
      string query = "select * from categoria_costoactividad";

      return Select(query).AsEnumerable().Select(row =>
            {
              return new KeyValuePair<long, string>(
                                        (row.IsNull("Id") ? 0 : row.Field<long>("Id")),
                                        (row.IsNull("Nombre") ? "" : row.Field<string>("Nombre"))); ;
            }).ToList();
    }

    /// <summary>
    /// An idCategoria of 0 disables the category filter and returns activities from all categories.
    /// The genero filter always applies.
    /// </summary>
    public List<CostoActividad> ObtenerCostoActividades(int idCategoria, int genero)
    {
      var lstParameters = new List<KeyValuePair<string, object>>();

      void AddP(string n, object v) { lstParameters.Add(new KeyValuePair<string, object>(n, v)); }

      AddP("@idCategoria", idCategoria);
      AddP("@genero", genero);

      // Rows whose PromedioPAR is NULL are dropped in SQL. RangoPARMin and RangoPARMax are
      // selected but not copied into the result objects.
      string query = @"select a.nombre as actividad
                                    ,ca.PromedioPAR
                                    ,ca.RangoPARMin
                                    ,ca.RangoPARMax
                                  from actividad a 
                                    inner join costoactividad ca on a.id = ca.IdActividad
                                  where (a.IdCategoria = @idCategoria or @idCategoria = 0)
                                    and ca.genero = @genero 
                                    and ca.PromedioPAR is not null";

      // Only the activity name and PromedioPAR are mapped; a NULL name becomes an empty string.
      return EjecutarConsulta(query, lstParameters).AsEnumerable().Select(row =>
      {
        return new CostoActividad
        {
          Actividad = row.IsNull("actividad") ? "" : row.Field<string>("actividad"),
          PromedioPAR = GetDecimal(row, "PromedioPAR"),
        };
      }).ToList();
    }
  }
}
