/*
 * Looks up daily energy requirements in SQLite reference tables for pregnancy, lactation and age
 * groups, calling DBManager.EjecutarConsulta with parameter lists built as name/value pairs. The
 * pregnancy and lactation lookups map rows with ObtenerDatos into a list of decimals and take its
 * first element. ObtenerEnergia picks one of four SQL texts by age type and age, maps the first
 * row with ObtenerDatosEnergia and, for adults, rescales the result. The age-based queries stage
 * their selector in a temporary Variables table, which each query drops and recreates before
 * reading it back inside CASE expressions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using IxveLin.Extensiones;

namespace MPDalc
{
    public static class EnergiaDal
    {
        /// <summary>
        /// Returns req_kcal_dia for the given metodo and trimestre; when no row matches,
        /// ObtenerDatos supplies 0, so the [0] index does not fail.
        /// </summary>
        public static decimal ObtenerEnergiaGestantes(int metodo, int trimestre)
        {
            var lstParameters = new List<KeyValuePair<string, object>>();

            string sqlSelect = @"SELECT req_kcal_dia as calorias
                        FROM REQ_ENERGIA_GESTANTE_RIEN 
                        WHERE metodo = @metodo
                        AND valor = @valor";



            lstParameters.Add(new KeyValuePair<string, object>("@metodo", metodo));
            lstParameters.Add(new KeyValuePair<string, object>("@valor", trimestre));
            DBManager dbm = new DBManager();
            return dbm.EjecutarConsulta(ObtenerDatos, sqlSelect, lstParameters)[0];
        }

        /// <summary>
        /// Maps the first column of every row into a decimal list, with NULL read as 0.
        /// </summary>
        public static List<decimal> ObtenerDatos(IDataReader reader)
        {
            var datos = new List<decimal>();

            while (reader.Read())
            {
                if (reader.IsDBNull(0))
                {
                    datos.Add(0);
                }
                else
                {
                    datos.Add(Convert.ToDecimal(reader[0]));
                }
                
                if (!reader.IsDBNull(1))
                {
                    datos.Add(Convert.ToDecimal(reader[1]));
                }
            }
            // An empty result still yields one element, 0, so callers that index [0] get 0 instead
            // of an out-of-range exception.
            if (datos.Count == 0)
            {
                datos.Add(0);
            }
            return datos;
        }

        /// <summary>
        /// Maps only the first row; later rows are ignored and an empty result returns null.
        /// Missing or NULL columns read as 0 through GetDecimal.
        /// </summary>
        public static EnergiaRIEN ObtenerDatosEnergia(IDataReader reader)
        {
            while (reader.Read())
            {
                // GetDecimal matches names ignoring case, so the SQL aliases Calorias, KcalKg and
                // t must keep these spellings apart from case.
                return new EnergiaRIEN
                {
                    Energia = GetDecimal(reader, "Calorias")
                    ,
                    KCalKgDia =
                        GetDecimal(reader, "KcalKg")
                    ,
                    TallaIMC =
                        GetDecimal(reader, "t")
                };
            }
            return null;
        }


        /// <summary>
        /// Matches periodo and reserva_adecuada ignoring case; rows whose reserva_adecuada is NULL
        /// match any reserva, the first returned row wins, and 0 comes back when none match.
        /// </summary>
        public static decimal ObtenerEnergiaLactantes(string periodo, string reserva)
        {
            var lstParameters = new List<KeyValuePair<string, object>>();

            string sqlSelect = @"SELECT req_kcal_dia as calorias
                        FROM REQ_ENERGIA_LACTANTE_RIEN
                        where UPPER(periodo) = UPPER(@periodo)
                        AND (UPPER(reserva_adecuada) = UPPER(@reserva_adecuada) OR reserva_adecuada IS NULL)";



            lstParameters.Add(new KeyValuePair<string, object>("@periodo", periodo));
            lstParameters.Add(new KeyValuePair<string, object>("@reserva_adecuada", reserva));
            DBManager dbm = new DBManager();
            return dbm.EjecutarConsulta(ObtenerDatos, sqlSelect, lstParameters)[0];
        }

        /// <summary>
        /// Chooses among four queries. tipoEdad "m" uses the tipoAlimentacion column choice and
        /// peso. Otherwise an age below 6 fixes the activity level at 2, ages 6 to 17 use
        /// nivelActividad, and 18 or over use factorNivelActividad, imc and talla. For example,
        /// tipoEdad "a", edad 10 and nivelActividad 3 return req_kcal_dia_vigorosa and
        /// req_kcal_Kg_dia_vigorosa.
        /// </summary>
        public static EnergiaRIEN ObtenerEnergia(int tipoAlimentacion, int nivelActividad
            , decimal factorNivelActividad, string genero, string tipoEdad, int edad, decimal peso, int imc, decimal talla)
        {
            // Declared outside the try so the catch can add the chosen SQL text to its message.
            var sqlSelect = "";
            var lstParameters = new List<KeyValuePair<string, object>>();
            // Appends a named parameter; the names must match the @ placeholders of the chosen SQL
            // text.
            Action<string, object> AddP = (x, y) =>
            {
                lstParameters.Add(new KeyValuePair<string, object>(x, y));
            };

            try
            {
                // Set only in the adult branch, whose looked-up values are rescaled by talla after
                // the query.
                var calculoTallaIMC = false;
                // The Variables table is dropped first so a repeat call on the same connection
                // finds no leftover table. Here tipoAlimentacion 1, 2 or 3 picks req_conLeche,
                // req_conFormula or req_LecheFormula; any other value yields NULL Calorias, which
                // is read as 0.
                if (tipoEdad == "m")
                {
                    //menores
                    sqlSelect = @"DROP TABLE IF EXISTS Variables;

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
                    // ORDER BY peso DESC LIMIT 1 keeps the row with the largest peso not above
                    // this weight; for example, peso 7.3 with table rows at 7.0 and 7.5 picks 7.0.
                    AddP("@peso", peso);
                }
                else
                {
                    // Outside the "m" case, edad picks the query: below 6, below 18, or 18 and
                    // over.
                    if (edad < 6)
                    {
                        //7 Niños a 6 meses
                        sqlSelect = @"DROP TABLE IF EXISTS Variables;

                        CREATE TEMP TABLE Variables (Nombre TEXT PRIMARY KEY, Valor INT);

                        INSERT OR REPLACE INTO Variables VALUES ('NivelActividad', @NivelActividad);

                        SELECT   
                        CASE  
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) =  1 then req_kcal_dia_ligera 
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 2 THEN req_kcal_dia_moderada 
                        WHEN (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 3 THEN req_kcal_dia_vigorosa 
                        END as Calorias,
                        
                        CASE  
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) =  1 then req_kcal_Kg_dia_ligera 
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 2 THEN req_kcal_Kg_dia_moderada 
                        WHEN (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 3 THEN req_kcal_Kg_dia_vigorosa 
                        END as KcalKg

                        FROM  req_energia_rien
                        WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REQ_ENERGIA_RIEN')   
                        AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad);";
                        // Fixed at 2, so nivelActividad is ignored here and the moderada columns
                        // are always returned.
                        AddP("@NivelActividad", 2);
                    }
                    else if (edad < 18)
                    {
                        sqlSelect = @"DROP TABLE IF EXISTS Variables;

                        CREATE TEMP TABLE Variables (Nombre TEXT PRIMARY KEY, Valor INT);

                        INSERT OR REPLACE INTO Variables VALUES ('NivelActividad', @NivelActividad);

                        SELECT   
                        CASE  
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) =  1 then req_kcal_dia_ligera 
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 2 THEN req_kcal_dia_moderada 
                        WHEN (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 3 THEN req_kcal_dia_vigorosa 
                        END as Calorias,
                        
                        CASE  
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) =  1 then req_kcal_Kg_dia_ligera 
                        when (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 2 THEN req_kcal_Kg_dia_moderada 
                        WHEN (SELECT Valor FROM Variables WHERE Nombre = 'NivelActividad' LIMIT 1) = 3 THEN req_kcal_Kg_dia_vigorosa 
                        END as KcalKg

                        FROM  req_energia_rien
                        WHERE  grupo IN (SELECT grupo FROM  equivalencia_rien WHERE UPPER(genero) = UPPER(@genero) AND tabla='REQ_ENERGIA_RIEN')   
                        AND UPPER(es_annos) = UPPER(@tipo_edad)  AND (@min_edad BETWEEN min_edad AND max_edad OR @max_edad BETWEEN min_edad AND max_edad);";
                        // Values 1, 2 or 3 pick the ligera, moderada or vigorosa columns; any
                        // other value makes both CASEs NULL, which GetDecimal reads as 0.
                        AddP("@NivelActividad", nivelActividad);
                    }
                    else
                    {
                        // The stored factor is compared exactly with 1.45 through 2.20, and imc 1,
                        // 2 or 3 selects imc_18_5, imc_21 or imc_24_9. Only rows whose selected
                        // imc column is at least talla are kept, sorted ascending, so the row with
                        // the smallest reference not below talla is used.
                        sqlSelect = @"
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
                        END as t,
                        
                        CASE  
                        when (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) =  1.45 then req_Kcal_Kg_Ligera_145_TMB 
                        when (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 1.60 THEN req_Kcal_Kg_Ligera_160_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 1.75 THEN req_Kcal_Kg_Moderada_175_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 1.90 THEN req_Kcal_Kg_Moderada_190_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 2.05 THEN req_Kcal_Kg_Vigorosa_205_TMB 
                        WHEN (SELECT valor FROM Variables WHERE Nombre = 'FactorNivelActividad' LIMIT 1) = 2.20 THEN req_Kcal_Kg_Vigorosa_220_TMB 
                        END as KcalKg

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
                        calculoTallaIMC = true;

                    }
                }

                // Used by all four queries: genero selects grupo through the equivalencia_rien
                // rows tagged REQ_ENERGIA_RIEN, compared ignoring case.
                AddP("@genero", genero);
                AddP("@tipo_edad", tipoEdad);
                // Both bounds get the same age, so the BETWEEN test reduces to edad lying within a
                // row's min_edad..max_edad, inclusive.
                AddP("@min_edad", edad);
                AddP("@max_edad", edad);
                EnergiaRIEN energiaRIEN = null;


                var dbm = new DBManager();
                energiaRIEN = dbm.EjecutarConsulta(ObtenerDatosEnergia, sqlSelect, lstParameters);

                if (calculoTallaIMC)
                {
                    // Scales both values by talla over the row's reference value; for example,
                    // talla 165, reference 170 and Energia 2400 give 165 * 2400 / 170 ≈ 2329.41,
                    // and KCalKgDia uses the same ratio.
                    var imcTallaRef = energiaRIEN.TallaIMC;
                    energiaRIEN.Energia = talla * energiaRIEN.Energia / imcTallaRef;
                    energiaRIEN.KCalKgDia = talla * energiaRIEN.KCalKgDia / imcTallaRef;
                }

                return energiaRIEN;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a new Exception whose message joins the original message,
                // the SQL text and the inner exception's text; the original exception object
                // itself is not attached.
                throw new Exception(ex.Message + ". " + sqlSelect + ". " + ex.InnerException);
            }
        }

        /// <summary>
        /// Returns 0 for NULL or for a column the query does not select (the month and child
        /// queries have no KcalKg or t), so a missing value cannot be told apart from a real zero.
        /// </summary>
        internal static decimal GetDecimal(IDataReader r, string col)
        {
            // Scans the columns by name ignoring case, so an alias that differs only in case still
            // matches; the first matching column wins.
            for (var i = 0; i < r.FieldCount; i++)
                if (string.Equals(r.GetName(i), col, StringComparison.OrdinalIgnoreCase))
                    return r.IsDBNull(i) ? 0 : r.GetDecimal(i);
            return 0;
        }





    }
}
