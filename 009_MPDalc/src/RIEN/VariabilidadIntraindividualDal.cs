/*
 * Fetches per-nutrient rows from the Anexo_B1_B2_RIEN table for one group and one age, and maps
 * each row into a VariabilidadIntraindividual built from id_nut, DE and CV. GetDEIntra binds the
 * parameters and passes the private mapper to DBManager.EjecutarConsulta.
 */
using System.Collections.Generic;
using System.Data;
using IxveLin.Clases.RIEN;

namespace MPDalc.RIEN
{
    public static class VariabilidadIntraindividualDal
    {
        #region obtener datos

        public static List<VariabilidadIntraindividual> GetDEIntra(string genero, int edad)
        {
            var lstParameters = new List<KeyValuePair<string, object>>();
            #region params
            void AddP(string x, object y)
            {
                lstParameters.Add(new KeyValuePair<string, object>(x, y));
            }
            #endregion
            // genero is bound as @grupo and compared with a.grupo by plain equality, with no UPPER
            // folding, unlike the other lookups.
            AddP("@grupo", genero);
            AddP("@edad", edad);

            // Both age bounds are inclusive; select * returns every column, but the mapper reads
            // only id_nut, DE and CV by name.
            var sqlSelect = @"select * 
                                  from MAIN.[Anexo_B1_B2_RIEN] a
                                  where (@grupo = a.grupo)
                                    AND (@edad >= a.Min_edad AND @edad <= a.Max_edad)";

            DBManager dbm = new DBManager();
            return dbm.EjecutarConsulta(ObtenerDatos, sqlSelect, lstParameters);
        }

        private static List<VariabilidadIntraindividual> ObtenerDatos(IDataReader reader)
        {
            int GetInt(IDataReader r, string col)
            {
                int i = r.GetOrdinal(col);
                if (!r.IsDBNull(i)) return r.GetInt32(i);
                return 0;
            }

            var lstItems = new List<VariabilidadIntraindividual>();
            while (reader.Read())
            {

                // CV is read with GetInt32 while DE is read as decimal; a missing column makes
                // GetOrdinal throw, and NULL becomes 0.
                VariabilidadIntraindividual rec = new VariabilidadIntraindividual(GetInt(reader, "id_nut")
                    ,
                    GetDecimal(reader, "DE")
                    ,
                    GetInt(reader, "CV")
                    );

                lstItems.Add(rec);
            }
            return lstItems;
        }

        internal static decimal GetDecimal(IDataReader r, string col)
        {
            var i = r.GetOrdinal(col);
            if (!r.IsDBNull(i)) return r.GetDecimal(i);
            return 0;
        }

        #endregion
    }
}
