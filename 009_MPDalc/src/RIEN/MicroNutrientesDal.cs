/*
 * Loads nutrient intake recommendations from rec_rien joined with nutriente, selected by
 * pregnancy, lactation or genero, plus an age type and an age range. The public ObtenerDatos picks
 * one of two SQL texts, fills the parameters and hands the private row mapper to
 * DBManager.EjecutarConsulta. The mapper reads each column by name and derives ValorMinimo and its
 * label according to the static EsGrupo flag. Because EsGrupo is a shared static, its value at
 * query time decides the mapping for every caller.
 */
using System.Collections.Generic;
using System.Data;
using IxveLin.Clases.RIEN;

namespace MPDalc.RIEN
{
    public static class MicroNutrientesDal
    {
        /// <summary>
        /// Read by the row mapper on each row, so it has to be set before the query; every caller
        /// in the process sees the same value.
        /// </summary>
        public static bool EsGrupo = false;

        #region obtener datos



        private static List<RecomendacionRIEN> ObtenerDatos(IDataReader reader)
        {
            var lstItems = new List<RecomendacionRIEN>();
            // Uses GetOrdinal, so a column absent from the result throws instead of returning 0;
            // NULL reads as 0.
            int GetInt(IDataReader r, string col)
            {
                int i = r.GetOrdinal(col);
                if (!r.IsDBNull(i)) return r.GetInt32(i);
                return 0;
            }

            while (reader.Read())
            {
                // ValorMaximo and UL are both filled from the ul column, so they always hold the
                // same value.
                RecomendacionRIEN rec = new RecomendacionRIEN
                {
                    IdNutriente = GetInt(reader, "id_nut")
                    ,
                    Nombre =
                        GetString(reader, "nombre")
                    ,
                    GrupoEdad =
                        GetString(reader, "grupo_edad")
                    ,
                    ValorMaximo =
                        GetDecimal(reader, "ul")
                    ,
                    AMDR =
                        GetString(reader, "amdr")
                    ,
                    EAR =
                        GetDecimal(reader, "ear")
                    ,
                    RDA =
                        GetDecimal(reader, "rda")
                    ,
                    AI =
                        GetDecimal(reader, "ai")
                    ,
                    IngestaAceptable =
                        GetDecimal(reader, "ingesta_aceptable")
                    ,
                    UL =
                        GetDecimal(reader, "ul")
                    ,
                    Fuente =
                        GetString(reader, "fuente")
                };

                if (EsGrupo)
                {
                    // Takes EAR when above 0, else ingesta_aceptable when above 0, else AI, which
                    // may be 0; the label comes from the SQL-computed valor_referencia_minimo
                    // column.
                    rec.ValorMinimo = GetDecimal(reader, "ear") > 0 ? GetDecimal(reader, "ear") :
                        GetDecimal(reader, "ingesta_aceptable") > 0 ? GetDecimal(reader, "ingesta_aceptable") :
                        GetDecimal(reader, "ai");

                    rec.ValorReferenciaMinimo = GetString(reader, "valor_referencia_minimo");
                }
                else
                {
                    // Takes RDA when above 0, else AI, with a label to match; for example, rda
                    // NULL and ai 1.5 give ValorMinimo 1.5 labelled AI.
                    rec.ValorMinimo = GetDecimal(reader, "rda") > 0 ? GetDecimal(reader, "rda") : GetDecimal(reader, "ai");
                    rec.ValorReferenciaMinimo = GetDecimal(reader, "rda") > 0 ? "RDA" : "AI";
                }

                lstItems.Add(rec);
            }
            return lstItems;
        }
        /// <summary>
        /// Gestation wins over lactation when both flags are true; in those two cases genero is not
        /// bound, and rows are chosen by a literal grupo instead.
        /// </summary>
        public static List<RecomendacionRIEN> ObtenerDatos(string genero, string tipoEdad, int minEdad, int maxEdad, bool esGestante, bool esLactante)
        {
            var sqlSelect = "";
            var lstParameters = new List<KeyValuePair<string, object>>();
            #region params
            void AddP(string x, object y)
            {
                lstParameters.Add(new KeyValuePair<string, object>(x, y));
            }
            #endregion

            if (esGestante)
            {
                sqlSelect = GetDatosGestanteLactante();

                AddP("@grupo", "Gestacion");

            }
            else if (esLactante)
            {
                sqlSelect = GetDatosGestanteLactante();
                AddP("@grupo", "Lactancia");
            }
            else
            {
                sqlSelect = ObtenerDatos();
                AddP("@genero", genero);
            }

            // A row matches if either bound falls inside its min_edad..max_edad; for example,
            // minEdad 2 and maxEdad 5 match both a 1-3 row and a 4-8 row, so one nutrient can
            // appear more than once.
            AddP("@tipo_edad", tipoEdad);
            AddP("@min_edad", minEdad);
            AddP("@max_edad", maxEdad);

            DBManager dbm = new DBManager();
            return dbm.EjecutarConsulta(ObtenerDatos, sqlSelect, lstParameters);


        }


        private static string ObtenerDatos()
        {
            // Sorted by the second selected column, the nutrient name; grupo_edad joins the
            // bounds, so 1 and 3 become "1-3".
            return @"SELECT  r.id_nut, n.nombre
                    ,min_edad || '-' || max_edad as grupo_edad
                    ,CASE when ear IS not null then ear WHEN ear is null then case when  ingesta_aceptable is null then ai else ingesta_aceptable end  else  null end as  valor_minimo
                    ,CASE when ear IS not null then 'EAR' WHEN ear is null then case when  ingesta_aceptable is null then 'AI' else 'INGESTA ACEPTABLE' end  else  '--NO DEFINIDO--' end as  valor_referencia_minimo
                    ,CASE WHEN r.ul is null THEN null ELSE r.ul END AS valor_maximo
                    ,r.amdr
                    ,ear
                    ,rda
                    ,ai
                    ,ingesta_aceptable
                    ,ul
                    ,fuente
                FROM  rec_rien r
                INNER JOIN nutriente n ON r.id_nut = n.id_nut
                WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REC_RIEN')   
                AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad) 
                ORDER BY 2";
        }

        private static string GetDatosGestanteLactante()
        {
            // Same columns as the genero query, but filtered by grupo compared ignoring case, so
            // @grupo takes the place of @genero.
            return @"SELECT  r.id_nut, n.nombre
                        ,min_edad || '-' || max_edad as grupo_edad
                        ,CASE when ear IS not null then ear WHEN ear is null then case when  ingesta_aceptable is null then ai else ingesta_aceptable end  else  null end as  valor_minimo
                        ,CASE when ear IS not null then 'EAR' WHEN ear is null then case when  ingesta_aceptable is null then 'AI' else 'INGESTA ACEPTABLE' end  else  '--NO DEFINIDO--' end as  valor_referencia_minimo
                        ,CASE WHEN r.ul is null THEN null ELSE r.ul END AS valor_maximo
                        ,r.amdr
                        ,ear
                        ,rda
                        ,ai
                        ,ingesta_aceptable
                        ,ul
                        ,fuente
                    FROM  rec_rien r
                    INNER JOIN nutriente n ON r.id_nut = n.id_nut
                    WHERE UPPER(grupo) = UPPER(@grupo)
                    AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad) 
                    ORDER BY 2";
        }

        #region formatear resultados
       /// <summary>
       /// Looks the column up by name with GetOrdinal, so a missing column throws; NULL reads as 0.
       /// </summary>
       internal static decimal GetDecimal(IDataReader r, string col)
        {
            var i = r.GetOrdinal(col);
            if (!r.IsDBNull(i)) return r.GetDecimal(i);
            return 0;
        }

        // Obtiene un valor tipo string
        internal static string GetString(IDataReader r, string col)
        {
            // NULL reads as an empty string; a missing column throws through GetOrdinal.
            var i = r.GetOrdinal(col);
            if (!r.IsDBNull(i)) return r.GetString(i);
            return "";
        }
        #endregion
        #endregion
    }
}
