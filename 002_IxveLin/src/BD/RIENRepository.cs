/*
 * Looks up nutrient intake recommendations and daily energy requirements in SQLite tables for a
 * person's gender and age, or for pregnancy or lactation. The public ObtenerDatos overload picks
 * one of two SQL texts, binds its parameters, and maps the rows to RecomendacionRIEN objects. The
 * reference minimum on each object depends on the EsGrupo flag set in the constructor. It then
 * removes a fixed list of nutrient ids. The energy methods each run one query and return the first
 * row's first value, or 0 when no row or a NULL comes back.
 */
using IxveLin.Clases.RIEN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace IxveLin.BD
{
  /// <summary>
  /// Every query runs through the inherited EjecutarConsulta and GetDecimal helpers, and each query
  /// is built and bound inside the method that uses it.
  /// </summary>
  public class RIENRepository : SQLiteDataSet
  {
    public bool EsGrupo { get; set; } = true; // TRUE: Los datos son de grupo, FALSE: Los datos son de poblacion.
    public RIENRepository(bool esGrupo = true)
    {
      EsGrupo = esGrupo;
    }

    /// <summary>
    /// Maps any result set that has the columns named below. The SQL-computed valor_minimo column
    /// is never read; the minimum is worked out again here from ear, rda, ai and ingesta_aceptable.
    /// ValorMaximo and UL both take the ul column.
    /// </summary>
    public List<RecomendacionRIEN> ObtenerDatos(string query, List<KeyValuePair<string, object>> lstParameters)
    {
      return EjecutarConsulta(query, lstParameters).AsEnumerable().Select(row =>
      {
        var rec = new RecomendacionRIEN
        {
          IdNutriente = row.IsNull("id_nut") ? 0 : row.Field<int>("id_nut"),
          Nombre = row.IsNull("nombre") ? "" : row.Field<string>("nombre"),
          GrupoEdad = row.IsNull("grupo_edad") ? "" : row.Field<string>("grupo_edad"),
          ValorMaximo = GetDecimal(row, "ul"),
          AMDR = row.IsNull("amdr") ? "" : row.Field<string>("amdr"),

          // ValoresEspecíficos
          EAR = GetDecimal(row, "ear"),
          RDA = GetDecimal(row, "rda"),
          AI = GetDecimal(row, "ai"),
          IngestaAceptable = GetDecimal(row, "ingesta_aceptable"),
          UL = GetDecimal(row, "ul"),
          Fuente = row.IsNull("fuente") ? "" : row.Field<string>("fuente"), // Fuente de la información

        };

        // In group mode the minimum is the first positive value among ear, ingesta_aceptable and
        // ai. For example, ear 0, ingesta_aceptable 0 and ai 2.5 give 2.5. The label comes from
        // the query's valor_referencia_minimo text.
        if (EsGrupo)
        {
          rec.ValorMinimo = GetDecimal(row, "ear") > 0 ? GetDecimal(row, "ear") : (GetDecimal(row, "ingesta_aceptable") > 0 ? GetDecimal(row, "ingesta_aceptable") : GetDecimal(row, "ai"));
          rec.ValorReferenciaMinimo = row.IsNull("valor_referencia_minimo") ? "" : row.Field<string>("valor_referencia_minimo");
        }
        else
        {
          // In population mode the minimum is rda when it is positive, otherwise ai, and the label
          // says which one was used. For example, rda 0 and ai 4 give 4 labelled "AI".
          rec.ValorMinimo = (GetDecimal(row, "rda") > 0 ? GetDecimal(row, "rda") : GetDecimal(row, "ai"));
          rec.ValorReferenciaMinimo = GetDecimal(row, "rda") > 0 ? "RDA" : "AI";
        }

        return rec;
      }).ToList();
    }

    public List<RecomendacionRIEN> ObtenerDatos(string genero, string tipoEdad, int minEdad, int maxEdad, bool esGestante, bool esLactante)
    {
      var query = "";
      var lstParameters = new List<KeyValuePair<string, object>>();

      void AddP(string n, object v) { lstParameters.Add(new KeyValuePair<string, object>(n, v)); }

      if (esGestante)
      {
        query = GetDatosGestanteLactante();
        AddP("@grupo", "Gestacion");
      }
      else if (esLactante)
      {
        query = GetDatosGestanteLactante();
        AddP("@grupo", "Lactancia");
      }
      else
      {
        query = ObtenerDatos();
        AddP("@genero", genero);
      }
      // The age parameters are shared by both SQL texts, so they are bound after the branch.
      AddP("@tipo_edad", tipoEdad);
      AddP("@min_edad", minEdad);
      AddP("@max_edad", maxEdad);

      // Hidden nutrients are removed after mapping, so they never reach the caller whatever the
      // tables contain.
      var rest = ObtenerDatos(query, lstParameters);
      return QuitarNutrientes(rest);
    }

    /// <summary>
    /// Returns SQL text only. Gender is turned into table groups through equivalencia_rien. A row
    /// is kept when either given age falls inside its min_edad..max_edad range. For example, ages 4
    /// to 8 match a 4-8 row but not a 5-6 row, since neither 4 nor 8 lies between 5 and 6. Rows are
    /// sorted by the second column, the nutrient name.
    /// </summary>
    public string ObtenerDatos()
    {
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
    public string GetDatosGestanteLactante()
    {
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

    /// <summary>
    /// Matches the method and trimester exactly and returns the first row's calories. It returns 0
    /// when no row matches or the value is NULL.
    /// </summary>
    public decimal ObtenerEnergiaGestantes(int metodo, int trimestre)
    {
      var lstParameters = new List<KeyValuePair<string, object>>();

      string query = @"SELECT req_kcal_dia as calorias
                        FROM REQ_ENERGIA_GESTANTE_RIEN 
                        WHERE metodo = @metodo
                        AND valor = @valor";
      lstParameters.Add(new KeyValuePair<string, object>("@metodo", metodo));
      lstParameters.Add(new KeyValuePair<string, object>("@valor", trimestre));

      var dt = EjecutarConsulta(query, lstParameters);
      if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
      {
        return 0;
      }
      return Convert.ToDecimal(dt.Rows[0][0]);
    }

    /// <summary>
    /// Rows with a NULL reserva_adecuada match any reserva value. The query has no ORDER BY, so
    /// when several rows match, SQLite decides which one comes first and is returned.
    /// </summary>
    public decimal ObtenerEnergiaLactantes(string periodo, string reserva)
    {
      var lstParameters = new List<KeyValuePair<string, object>>();

      string query = @"SELECT req_kcal_dia as calorias
                        FROM REQ_ENERGIA_LACTANTE_RIEN
                        where UPPER(periodo) = UPPER(@periodo)
                        AND (UPPER(reserva_adecuada) = UPPER(@reserva_adecuada) OR reserva_adecuada IS NULL)";
      lstParameters.Add(new KeyValuePair<string, object>("@periodo", periodo));
      lstParameters.Add(new KeyValuePair<string, object>("@reserva_adecuada", reserva));

      var dt = EjecutarConsulta(query, lstParameters);
      if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
      {
        return 0;
      }
      return Convert.ToDecimal(dt.Rows[0][0]);
    }

    public decimal ObtenerEnergia(int tipoAlimentacion, int nivelActividad, decimal factorNivelActividad, string genero, string tipoEdad, int edad, decimal peso, int imc, decimal talla)
    {
      var query = "";
      var lstParameters = new List<KeyValuePair<string, object>>();

      void AddP(string n, object v) { lstParameters.Add(new KeyValuePair<string, object>(n, v)); }
      try
      {

        bool tallaMenor = false;
        // Branch for "m" ages: the feeding type picks the column, and the only weight filter is
        // peso <= @peso; of the rows at or under that weight, the heaviest is taken.
        if (tipoEdad == "m")
        {
          // The selector is written into a temporary Variables table and read back inside the
          // CASE. Dropping and recreating the table first means a value left from an earlier call
          // on the same connection cannot be read. A TipoAlimentacion outside 1 to 3 leaves
          // Calorias NULL, and the method then returns 0.
          query = @"DROP TABLE IF EXISTS Variables;

                        CREATE TEMP TABLE Variables (Nombre TEXT PRIMARY KEY, Valor INT);

                        INSERT OR REPLACE INTO Variables VALUES ('TipoAlimentacion', @TipoAlimentacion);

                        SELECT  
                        CASE  
                        when (SELECT valor FROM Variables WHERE Nombre = 'TipoAlimentacion' LIMIT 1) =  1 then req_conLeche 
                        when (SELECT valor FROM Variables WHERE Nombre = 'TipoAlimentacion' LIMIT 1) = 2 THEN req_conFormula 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'TipoAlimentacion' LIMIT 1) = 3 THEN req_LecheFormula 
                        END as Calorias 
                        FROM  req_energia_rien
                        WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REQ_ENERGIA_RIEN')   
                        AND (UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad)
                        AND peso <= @peso)
                        ORDER BY peso DESC LIMIT 1;";
          AddP("@TipoAlimentacion", tipoAlimentacion);
          AddP("@peso", peso);
        }
        else if (edad < 6)
        {
          // Apart from the selector, this text is the same as the under-18 branch.
          query = @"DROP TABLE IF EXISTS Variables;

                        CREATE TEMP TABLE Variables (Nombre TEXT PRIMARY KEY, Valor INT);

                        INSERT OR REPLACE INTO Variables VALUES ('NivelActividad', @NivelActividad);

                        SELECT   
                        CASE  
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) =  1 then req_kcal_dia_ligera 
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 2 THEN req_kcal_dia_moderada 
                        WHEN (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 3 THEN req_kcal_dia_vigorosa 
                        END as Calorias

                        FROM  req_energia_rien
                        WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REQ_ENERGIA_RIEN')   
                        AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad);";
          // For ages under 6 the selector is fixed at 2, so the moderate column is always read and
          // nivelActividad is ignored.
          AddP("@NivelActividad", 2);
        }
        else if (edad < 18)

        {
          query = @"DROP TABLE IF EXISTS Variables;

                        CREATE TEMP TABLE Variables (Nombre TEXT PRIMARY KEY, Valor INT);

                        INSERT OR REPLACE INTO Variables VALUES ('NivelActividad', @NivelActividad);

                        SELECT   
                        CASE  
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) =  1 then req_kcal_dia_ligera 
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 2 THEN req_kcal_dia_moderada 
                        WHEN (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 3 THEN req_kcal_dia_vigorosa 
                        END as Calorias

                        FROM  req_energia_rien
                        WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REQ_ENERGIA_RIEN')   
                        AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad);";
          // A nivelActividad outside 1 to 3 makes Calorias NULL, and the result is then 0.
          AddP("@NivelActividad", nivelActividad);
        }
        else
        {
          // Valor is REAL here so the factor compares as a decimal. Only 1.45, 1.60, 1.75, 1.90,
          // 2.05 and 2.20 pick a column; any other factor gives NULL calories and a result of 0.
          // The imc value (1 to 3) picks one column as t. Only rows whose t is at least @talla are
          // kept, and the smallest such t is taken. An imc outside 1 to 3 keeps no row, so the
          // result is 0.
          query = @"
                        DROP TABLE IF EXISTS Variables;

                        CREATE TEMP TABLE Variables (Nombre TEXT PRIMARY KEY, Valor REAL);

                        INSERT OR REPLACE INTO variables VALUES ('FactorNivelActividad',@FactorNivelActividad); 
                        INSERT OR REPLACE INTO variables VALUES ('IMC',@imc); 

                        SELECT  
                        CASE  
                        when (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) =  1.45 then req_Kcal_Ligera_145_TMB 
                        when (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 1.60 THEN req_Kcal_Ligera_160_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 1.75 THEN req_Kcal_Moderada_175_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 1.90 THEN req_Kcal_Moderada_190_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 2.05 THEN req_Kcal_Vigorosa_205_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 2.20 THEN req_Kcal_Vigorosa_220_TMB 
                        END as Calorias,

                        CASE 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 1 THEN imc_18_5 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 2 THEN imc_21 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 3 THEN imc_24_9 
                        END as t

                        FROM  req_energia_rien
                        WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REQ_ENERGIA_RIEN')   
                        AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND 

                        max_edad)
                        AND (
                           ((SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 1
                           and imc_18_5 >= @talla)
                           or      
                           ((SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 2
                           and imc_21 >= @talla)  
                           or      
                           ((SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 3
                           and imc_24_9 >= @talla)
                        )
                        ORDER BY 
                        CASE 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 1 THEN imc_18_5 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 2 THEN imc_21 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'IMC' LIMIT 1) = 3 THEN imc_24_9 
                        END
                        ASC LIMIT 1;";

          AddP("@FactorNivelActividad", factorNivelActividad);
          AddP("@peso", peso);
          AddP("@imc", imc);
          AddP("@talla", talla);

          // Marks that the adult query returns a second column, which the result must be scaled by
          // below.
          tallaMenor = true;

        }

        // These four parameters are bound for every branch, since each SQL text filters on gender,
        // age type and age.
        AddP("@genero", genero);
        AddP("@tipo_edad", tipoEdad);
        AddP("@min_edad", edad);
        AddP("@max_edad", edad);



        var dt = EjecutarConsulta(query, lstParameters);
        if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
        {
          return 0;
        }

        // A NULL or missing first value has already returned 0, so the conversion here always has
        // a value.
        decimal? result = Convert.ToDecimal(dt.Rows[0][0]);

        if (tallaMenor)
        {
          // The adult result is calories scaled by talla / t. For example, calories 2000, talla
          // 1.60 and t 1.70 give 1.60 * 2000 / 1.70 ≈ 1882.35. A NULL t returns the unscaled
          // calories.
          if (dt.Rows.Count == 0 || dt.Columns.Count != 2 || dt.Rows[0][1] == DBNull.Value)
          {
            return (decimal)result;
          }
          var IMC = Convert.ToDecimal(dt.Rows[0][1]);
          return (talla * (decimal)result) / IMC;
        }

        return (decimal)result;
      }
      catch (Exception ex)
      {
        // The new exception's message carries the original message, the full SQL text and the
        // inner exception's text, so the failing branch can be seen from the message alone.
        throw new Exception(ex.Message + ". " + query + ". " + ex.InnerException);
      }
    }

    /// <summary>
    /// Keeps items in their original order. FirstOrDefault returns the matching id when the
    /// nutrient is listed and 0 when it is not. For example, id 76 gives 76, which is not below 1,
    /// so the item is dropped; id 12 gives 0, so it is kept.
    /// </summary>
    private List<RecomendacionRIEN> QuitarNutrientes(List<RecomendacionRIEN> data)
    {
      var res = new List<RecomendacionRIEN>();
      var lstNutNo = NutrientesNoVisibles();
      data.ForEach(i =>
      {
        if (lstNutNo.FirstOrDefault(j => j == i.IdNutriente) < 1)
        {
          res.Add(i);
        }
      });
      return res;
    }
    /// <summary>
    /// Builds a new list on every call. Any nutrient id in it is removed from ObtenerDatos results
    /// by QuitarNutrientes.
    /// </summary>
    private List<int> NutrientesNoVisibles()
    {
      return new List<int>() {//Macronutrientes manejados de forma independiente
        76, //Proteína
        72, //Lípidos
        73, //Colesterol
        77, //Carbohidratos
        71, //Agua

        //Vitaminas no requeridas
        75, //Vitamina D
        63, //Vitamina E
        79, //Vitamina K

        //Minerales
        70, //Molibdeno
        46, //Magnesio
        92, //Yodo

        //Si son minerales pero no tienen valores de ingestas definidas
        7, //Azufre
        91, //Cobalto
        8, //Cloro
        6, //Boro
        27, //Flúor
        29, //Níquel
        //Minerales fila quinta
        33, //Sodio
        34, //Potasio
        35, //Calcio
        36, //Fósforo
        53, //Vanadio

        //Algunas ingestas no definidas también inexistentes
        38, //Ácidos grasos trans
        39, //Ácidos grasos saturados
        14, //Biotina
        19, //Folato dietético
        20, //Acido folico
        24, //Colina
        21, //Niacina

        61, //Vitamina A RAE
      };
    }
  }
}
