/*
 * Searches food composition data and turns each match into a ComposicionAlimento holding identity,
 * group, source name, PC and one value per configured nutrient. ComposicionAlimentoDalc builds SQL
 * over ComposicionAlimento joined with GrupoAlimentos and tablacq, filtered by table id plus a
 * numeric id, a code accepted by EsCodigoTCAC2018, or name words. ObtenerDatos or
 * ObtenerDatosNutriente then reads each row into ListadoAlimentos, which every ConsultarAlimentos
 * call replaces. BuscarAlimentosTabla runs that query and hands each result to a callback, while
 * BuscarAlimentosPersonalizados walks in-memory tree nodes from Configuracion.ServidorFuentesCQ
 * instead of the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Vistas;
using System.Data;
using System.Data.SQLite;
using IxveLin.ItemArbol;
using IxveLin.Extensiones;
using IxveLin.BD;

namespace MPDalc
{
    public class ComposicionAlimento
    {
        public string IdAlimento { get; set; }
        public int IdTabla { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Grupo { get; set; }
        public string NombreFuente { get; set; }
        public decimal PC { get; set; }
        /// <summary>
        /// Set only by ObtenerDatosNutriente; objects built any other way keep 0 here.
        /// </summary>
        public decimal Nutriente { get; set; }
        /// <summary>
        /// Index i holds the value of the i-th entry of Configuracion.Proyecto.Nutrientes;
        /// CargarAlimento and ObtenerDatos append to it, so it starts empty.
        /// </summary>
        public List<decimal> Nutrientes { get; } = new List<decimal>();

        public CIAFuenteCQ Fuente { get; set; }

        /// <summary>
        /// Only the parameterless constructor assigns this; an object built from a CIAAlimento
        /// leaves it null.
        /// </summary>
        public CAuxValorCalorico ValorCaloricoTotal;
        public ComposicionAlimento()
        {
            ValorCaloricoTotal = new CAuxValorCalorico(2);

        }

        public ComposicionAlimento(CIAAlimento alimento)
        {
            CargarAlimento(alimento);
        }

        /// <summary>
        /// The identifier comes from CodigoContratista when it has text, with source
        /// "Personalizado", else from IdCodigoBD with the food's own source name; with neither,
        /// IdAlimento stays unset and the source is still "Personalizado". Nutrient values are
        /// appended, so calling this twice on one object doubles the list.
        /// </summary>
        public void CargarAlimento(CIAAlimento alimento)
        {
            var grupo = new CIAGrupoAlimentos();
            // The group is read from the database on every call, so loading many foods costs one
            // lookup each.
            grupo.CargarDesdeDB(alimento.IdGrupo);

            if (!string.IsNullOrWhiteSpace(alimento.CodigoContratista))
            {
                IdAlimento = alimento.CodigoContratista;
                NombreFuente = "Personalizado";
            }
            else if (!string.IsNullOrWhiteSpace(alimento.IdCodigoBD))
            {
                IdAlimento = alimento.IdCodigoBD.ToString();
                NombreFuente = alimento.NombreFuente;
            }
            else
            {
                NombreFuente = "Personalizado";

            }
            Nombre = alimento?.Nombre;
            Descripcion = alimento?.Descripcion;
            Grupo = grupo?.Nombre;
            PC = alimento.PC;
            foreach (var nutriente in Configuracion.Proyecto.Nutrientes)
            {
                // Values follow the configured nutrient order, matching the column order used by
                // ObtenerDatos.
                Nutrientes.Add(alimento.CantNutriente(nutriente.Id));
            }
            
        }

    }

    public class ComposicionAlimentoDalc : DBManager
    {
        /// <summary>
        /// Null until the first query; each ConsultarAlimentos overload replaces it, dropping
        /// earlier results.
        /// </summary>
        public List<ComposicionAlimento> ListadoAlimentos;
        /// <summary>
        /// Nutrient id chosen by the third overload; the SQL and ObtenerDatosNutriente both build
        /// the column name from it, e.g. 5 gives "N5".
        /// </summary>
        public decimal Nutriente;

        /// <summary>
        /// Selects every configured nutrient column and filters one table by id, code or an
        /// accent-free substring of NOMBRE.
        /// </summary>
        public void ConsultarAlimentos(int idTabla, string texto)
        {
            ListadoAlimentos = new List<ComposicionAlimento>();

            string sql = $@"
                select 
                    CA.ID_TABLA,
                    CA.ID_ALM,
                    CA.ID_GRUPO,
                    CA.NOMBRE,
                    CA.DESCRIP,
                    CA.DESCRIP2,
                    CA.PC,
                    {Nutrientes}
                    GA.NOMBRE AS GRUPO,
                    TCQ.NOMBRE as FUENTE 
                from [ComposicionAlimento] CA       
                    inner join GrupoAlimentos GA on CA.ID_GRUPO = GA.ID_GRUPO 
                    inner join tablacq TCQ on CA.[ID_TABLA] = TCQ.[ID_TABLA]
                    where CA.ID_TABLA = {idTabla} ";

            int num;
            // The numeric test runs first, so "0123" is parsed to 123 and matched as a number,
            // losing the leading zero.
            if (int.TryParse(texto, out num))
                sql += $" and ID_ALM = {num}";
            else if (texto.ToUpper().EsCodigoTCAC2018())
                sql += " and ID_ALM = '" + (texto.ToUpper()) + "'";
            else
            {
                // Apostrophes are doubled so the text stays inside the SQL literal; the REPLACE
                // chain strips the five acute vowels from the lowered NOMBRE so both sides compare
                // without accents, e.g. "Plátano" is found by "plat".
                texto = StrUtil.QuitarAcentos(texto.ToLower()).Replace("'", "''");
                sql += @" and REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(LOWER(CA.NOMBRE),'á','a'), 'é','e'),'í','i'),'ó','o'),'ú','u') 
                            like '%" + texto + "%'";                
            }

            // ObtenerDatos is passed as the row reader and fills ListadoAlimentos.
            EjecutarConsulta(ObtenerDatos, sql);
        }

        /// <summary>
        /// A food matches when its BUSQUEDA_NOMBRE contains every word, or when its group's
        /// BUSQUEDA_NOMBRE contains the whole text. With soloCodigos and text that is neither id
        /// nor code, no text filter is added and the table's foods come back capped at 200.
        /// </summary>
        public void ConsultarAlimentos(int idTabla, string texto, string[] palabras, bool soloCodigos)
        {
            ListadoAlimentos = new List<ComposicionAlimento>();
            var sql = $@"
            select 
                CA.ID_TABLA,
                CA.ID_ALM,
                CA.ID_GRUPO,
                CA.NOMBRE,
                CA.DESCRIP,
                CA.DESCRIP2,
                CA.PC,
                {Nutrientes}
                GA.NOMBRE AS GRUPO,
                TCQ.NOMBRE as FUENTE 
            from [ComposicionAlimento] CA       
                inner join GrupoAlimentos GA on CA.ID_GRUPO = GA.ID_GRUPO 
                inner join tablacq TCQ on CA.[ID_TABLA] = TCQ.[ID_TABLA]
                where CA.ID_TABLA = {idTabla} 
            ";

            int num;
            var max = 0;
            if (int.TryParse(texto, out num))
                sql += $" and ID_ALM = {num}";
            else if (texto.ToUpper().EsCodigoTCAC2018())
                sql += " and ID_ALM = '" + (texto.ToUpper()) + "'";
            else if (!soloCodigos)
            {
                // For words "arroz","blanco" this yields "and (( CA.BUSQUEDA_NOMBRE like '%arroz%'
                // and CA.BUSQUEDA_NOMBRE like '%blanco%' and 1=1 ) or GA.BUSQUEDA_NOMBRE like
                // '%arroz blanco%' )"; the 1=1 closes the last "and" and makes an empty word array
                // match every food.
                sql += " and ((";
                foreach (var palabra in palabras)
                {
                    sql += " CA.BUSQUEDA_NOMBRE like '%" + palabra.Replace("'", "''") + "%' and ";
                    max = Math.Max(max, palabra.Length);
                }

                sql += " 1=1 ) or ";
                sql += " GA.BUSQUEDA_NOMBRE like '%" + texto.Replace("'", "''") + "%' ";
                sql += ")";
            }

            // max stays 0 on the id, code and soloCodigos paths, so those get the cap too; "pan"
            // (3 letters) is capped, "arroz" (5) is not.
            if (max < 4)
                sql += " limit 200";

            EjecutarConsulta(ObtenerDatos, sql);
        }

        /// <summary>
        /// Selects only the N{nutriente} column; Nutriente is stored before the SQL is built
        /// because both the query text and ObtenerDatosNutriente read it.
        /// </summary>
        public void ConsultarAlimentos(int idTabla, string texto, string[] palabras, int nutriente)
        {
            Nutriente = nutriente;
            ListadoAlimentos = new List<ComposicionAlimento>();
            var sql = $@"
                select 
                    CA.ID_TABLA,
                    CA.ID_ALM,
                    CA.ID_GRUPO,
                    CA.NOMBRE,
                    CA.DESCRIP,
                    CA.DESCRIP2,
                    CA.PC,
                    N{Nutriente},
                    GA.NOMBRE AS GRUPO,
                    TCQ.NOMBRE as FUENTE 
                from [ComposicionAlimento] CA       
                    inner join GrupoAlimentos GA on CA.ID_GRUPO = GA.ID_GRUPO 
                    inner join tablacq TCQ on CA.[ID_TABLA] = TCQ.[ID_TABLA]
                where CA.ID_TABLA = {idTabla}                         
                ";

            int num;
            var max = 0;
            if (int.TryParse(texto, out num))
                sql += $" and ID_ALM = {num}";
            else if (texto.ToUpper().EsCodigoTCAC2018())
                sql += " and ID_ALM = '" + (texto.ToUpper()) + "'";
            else
            {
                // Here the text is lowered and stripped of accents before the group match, unlike
                // the soloCodigos overload, which uses it as given.
                texto = StrUtil.QuitarAcentos(texto.ToLower());
                sql += " and ((";
                foreach (var palabra in palabras)
                {
                    sql += " CA.BUSQUEDA_NOMBRE like '%" + palabra.Replace("'", "''") + "%' and ";
                    max = Math.Max(max, palabra.Length);
                }

                sql += " 1=1 ) or ";
                sql += " GA.BUSQUEDA_NOMBRE like '%" + texto.Replace("'", "''") + "%' ";
                sql += ")";
            }

            EjecutarConsulta(ObtenerDatosNutriente, sql);
        }

        /// <summary>
        /// Builds a comma-terminated column list, e.g. ids 1 and 3 give "N1,N3,"; the trailing
        /// comma is needed because the templates put GA.NOMBRE right after it. With no configured
        /// nutrients it falls back to column N0.
        /// </summary>
        private static string Nutrientes
        {
            get
            {
                string nutrientes = "";
                foreach (var nutriente in Configuracion.Proyecto.Nutrientes)
                {
                    nutrientes += $"N{nutriente.Id},";
                }

                if (string.IsNullOrEmpty(nutrientes))
                    nutrientes = "N0,";

                return nutrientes;
            }
        }

        /// <summary>
        /// A null PC or nutrient becomes 0; nutrients are read in configured order so list indexes
        /// line up with Configuracion.Proyecto.Nutrientes.
        /// </summary>
        private void ObtenerDatos(IDataReader reader)
        {
            var alimento = new ComposicionAlimento()
            {
                IdAlimento = reader["ID_ALM"].ToString(),
                IdTabla = Convert.ToInt32(reader["ID_TABLA"]),
                Nombre = reader["NOMBRE"].ToString(),
                Descripcion = reader["DESCRIP"].ToString(),
                Grupo = reader["GRUPO"].ToString(),
                NombreFuente = reader["FUENTE"].ToString(),
                PC = DBNull.Value == reader["PC"] ? 0 : Convert.ToDecimal(reader["PC"])
            };            
            // An exception while reading a nutrient column is swallowed: values read before it are
            // kept and the food is still added.
            try
            {
                foreach (var nutriente in Configuracion.Proyecto.Nutrientes)
                {
                    decimal valor = DBNull.Value == reader["N" + nutriente.Id] ? 0 : Convert.ToDecimal(reader["N" + nutriente.Id]);
                    alimento.Nutrientes.Add(valor);
                }
            }
            catch(Exception)
            {

            }
            ListadoAlimentos.Add(alimento);
        }

        /// <summary>
        /// Reads only column N{Nutriente} into the single Nutriente field; the Nutrientes list
        /// stays empty.
        /// </summary>
        private void ObtenerDatosNutriente(IDataReader reader)
        {
            var alimento = new ComposicionAlimento()
            {
                IdAlimento = reader["ID_ALM"].ToString(),
                IdTabla = Convert.ToInt32(reader["ID_TABLA"]),
                Nombre = reader["NOMBRE"].ToString(),
                Descripcion = reader["DESCRIP"].ToString(),
                Grupo = reader["GRUPO"].ToString(),
                NombreFuente = reader["FUENTE"].ToString(),
                PC = DBNull.Value == reader["PC"] ? 0 : Convert.ToDecimal(reader["PC"]),
                Nutriente = DBNull.Value == reader["N" + Nutriente] ? 0 : Convert.ToDecimal(reader["N" + Nutriente])
            };
            ListadoAlimentos.Add(alimento);
        }

        /// <summary>
        /// Text that is blank after ValidarTextoSql returns without calling the callback; otherwise
        /// results reach agregarAlimento in query order.
        /// </summary>
        public static void BuscarAlimentosTabla(string cadena, int idTabla, Action<ComposicionAlimento> agregarAlimento, bool soloCodigos)
        {
            cadena = StrUtil.ValidarTextoSql(cadena);
            if (string.IsNullOrWhiteSpace(cadena))
                return;

            var palabras = StrUtil.Palabras(cadena);
            var dalc = new ComposicionAlimentoDalc();
            dalc.ConsultarAlimentos(idTabla, cadena, palabras, soloCodigos);
            foreach (var item in dalc.ListadoAlimentos)
            {
                agregarAlimento(item);
            }
        }

        /// <summary>
        /// The text is not passed through ValidarTextoSql here. Per food, the tests run in order:
        /// contractor code contains the text, IdCodigoBD contains it, stop if soloCodigos, blank
        /// text adds everything, group name has all words, food name has all words. The first match
        /// adds the node once and moves on, so no node is added twice.
        /// </summary>
        public static void BuscarAlimentosPersonalizados(string cadena, Action<ComposicionAlimento> agregarAlimento, bool soloCodigos)
        {
            var palabras = StrUtil.Palabras(cadena);
            var groups = Configuracion.ServidorFuentesCQ.Alimentos?.Nodos;
            // groups comes from a null-conditional read, so a null Alimentos returns without
            // adding anything.
            if (groups == null)
                return;
            foreach (var node in groups)
            {
                var name = node.Nombre;
                // Tree nodes that are not CIAAlimento, such as grouping nodes, are skipped.
                var nodeAlimento = node as CIAAlimento;
                if (nodeAlimento == null)
                    continue;
                if (!string.IsNullOrEmpty(nodeAlimento?.CodigoContratista) && StrUtil.Contiene(nodeAlimento.CodigoContratista, cadena))
                {
                    AgregarItem(node);
                    continue;
                }
                if (nodeAlimento.IdCodigoBD != null && StrUtil.Contiene(nodeAlimento.IdCodigoBD, cadena))
                {
                    AgregarItem(node);
                    continue;
                }

                if (soloCodigos)
                    continue;

                if (cadena.IsNull() || string.IsNullOrWhiteSpace(cadena))
                {
                    AgregarItem(node);
                    continue;
                }

                var grupo = new CIAGrupoAlimentos();
                // One database lookup per node that reaches this step; Id 0 means no group was
                // loaded, so the group test is skipped.
                grupo.CargarDesdeDB(nodeAlimento.IdGrupo);
                if (grupo.Id != 0 && grupo.Nombre.TieneTodasPalabras(palabras))
                {
                    AgregarItem(node);
                    continue;
                }

                if (!name.TieneTodasPalabras(palabras))
                    continue;

                AgregarItem(node);

                // The same node is cast to CIAAlimento for the data and to CIAFuenteCQ for Fuente;
                // the second cast throws if the node is not that type.
                void AgregarItem(CIAItemArbol item)
                {
                    ComposicionAlimento alimento = new ComposicionAlimento((CIAAlimento)item) { Fuente = (CIAFuenteCQ)item };
                    agregarAlimento(alimento);
                }                
            }
        }
    }
}
