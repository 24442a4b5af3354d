/*
 * Matches imported foods against the standard food list and places them in a menu container.
 * AgregarAlimento tries a standard food found by ObtenerAlimento first, then a row of the source
 * table located by GetCodigoFuente and the code. Failing both, it records a pending NewAlmEstandar
 * and leaves a CIAAnotacion whose Tag holds the weights, and the conflict resolvers later turn
 * these annotations into client foods. AsignarPesos writes the weights into the field chosen by
 * TipoPeso.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar.SuperGrid;
using TormeRa.Clases.Evaluacion;
using System;
using System.Collections.Generic;
using System.Linq;


namespace TormeRa.Clases.Importar
{
    public static class ImportarUtil
    {

        /// <summary>
        /// Compares trimmed, lower-case strings. A code other than empty or "0" is looked up only
        /// by CodigoContratista, and a miss returns null without trying the name; for example, code
        /// "A12" with no match gives null. The name is used only when there is no code. Returns
        /// null when the standard list is null.
        /// </summary>
        public static CIAAlimento ObtenerAlimento(string nombre, string codigo, string fuente, int codigoAlm)
        {
            CIAAlimento alm = null;
            codigo = codigo?.Trim()?.ToLower();
            nombre = nombre?.Trim()?.ToLower();

            if (ArbolUtil.GetEstandarCQ() != null)
            {
                if (codigo != null && codigo.Length > 0 && !codigo.Equals("0"))
                {
                    alm = ArbolUtil.GetEstandarCQ().Where(i => ((i as CIAAlimento).CodigoContratista.Trim().ToLower().Equals(codigo))).FirstOrDefault() as CIAAlimento;
                    if (alm != null)
                    {
                        return alm;
                    }
                }
                if (codigo == null || codigo.Length == 0 || codigo.Equals("0"))
                {
                    if (alm == null)
                    {
                        alm = ArbolUtil.GetEstandarCQ().Where(i => i.Nombre.ToLower().Trim().Equals(nombre)).FirstOrDefault() as CIAAlimento;
                        return alm;
                    }
                }
            }
            return alm;
        }

        /// <summary>
        /// Follows the same rules as the other overload but compares with StrUtil.Comparar. With a
        /// code other than empty or "0", it first tries CodigoContratista, then a food whose
        /// IdCodigoBD equals the code and whose IdFuenteBD equals GetCodigoFuente(fuente). If both
        /// miss it returns null without a name search. Without a code, it returns the first food
        /// with a matching name.
        /// </summary>
        public static CIAAlimento ObtenerAlimento(string nombre, string codigo, string fuente = "2015")
        {
            CIAAlimento alm = null;
            LItemArbol ce_cq = ArbolUtil.GetEstandarCQ();
            if (ce_cq != null)
            {

                if (!string.IsNullOrWhiteSpace(codigo) && !StrUtil.Comparar(codigo, "0"))
                {
                    alm = ce_cq.Where(i => (StrUtil.Comparar((i as CIAAlimento).CodigoContratista, codigo))).FirstOrDefault() as CIAAlimento;
                    if (alm != null) return alm;

                    alm = ce_cq.Where(i =>
                    {
                        CIAAlimento ia = i as CIAAlimento;
                        if (ia == null) return false;

                        string c = codigo;
                        return ia.IdCodigoBD == c && ia.IdFuenteBD == GetCodigoFuente(fuente);
                    }).FirstOrDefault() as CIAAlimento;
                    return alm;
                }
                if (alm == null)
                {
                    alm = ce_cq.Where(i => StrUtil.Comparar(i.Nombre, nombre)).FirstOrDefault() as CIAAlimento;
                    return alm;
                }
            }
            return alm;
        }

        /// <summary>
        /// Exceptions are swallowed, so the error callback is reached only when a table lookup
        /// finds no row. On a match in the standard list (when usarPersonalizados is set) or in the
        /// source table, a client food is added to the plan with zero weight. Its Porcion is then
        /// cleared, its description and weights are set, and it is attached to the container;
        /// almEval, if given, receives it as Alimento.
        /// </summary>
        public static void AgregarAlimento(string nombre, string codigo, string fuente, List<KeyValuePair<int, decimal>> pesos, string contratista, CIAContenedorDieta contenedor, CIAPlanAlimentacion plan, List<NewAlmEstandar> lstAlmNoExistentes, TipoPeso tipoPeso, Action<string> error, AlimentoEvaluacion almEval = null, bool usarPersonalizados = true, string descripcion = null)
        {
            try
            {
                // A null code becomes empty so that the later Trim and comparisons do not throw.
                codigo = codigo ?? "";
                CIACustomCliente alm = null;
                CIAFuenteCQ dummy = null;


                if (usarPersonalizados)
                {
                    var almPers = ObtenerAlimento(nombre, codigo, fuente);
                    if (almPers != null)
                    {
                        dummy = almPers;
                        alm = plan.Alimentos.AgregarCliente(dummy, decimal.Zero, true);
                        alm.Porcion = "";
                        alm.Descripcion = descripcion;
                        alm.AsignarPesos(pesos, tipoPeso);

                        contenedor.Asociar(alm);
                        if (almEval != null) almEval.Alimento = alm;
                        return;
                    }
                }


                // The table lookup runs only when there is a code and a source other than
                // "Personalizado". A missing row is reported through error and, like an exception
                // from the lookup, falls through to the annotation path.
                if (!string.IsNullOrWhiteSpace(codigo) && !string.IsNullOrWhiteSpace(fuente) && !StrUtil.Comparar(fuente, "Personalizado"))
                {
                    var fcq = GetCodigoFuente(fuente);
                    try
                    {
                        // The code is quoted for Locate; for example, source "ICBF 2015" with code
                        // 123 searches table 9 for '123'.
                        if (!Configuracion.ConexionAQ.AlimentosTb.Locate("ID_TABLA;ID_ALM", fcq, $"'{codigo}'"))
                        {
                            string msg = $"ERROR CARGANDO ALIMENTO  '{nombre}': No se pudo cargar el alimento ({codigo}) de la tabla '{fuente}'";
                            error(msg);
                        }
                        else
                        {
                            alm = plan.Alimentos.AgregarCliente(fcq, codigo, decimal.Zero, true);
                            alm.Porcion = "";
                            alm.Descripcion = descripcion;
                            alm.AsignarPesos(pesos, tipoPeso);
                            contenedor.Asociar(alm);
                            if (almEval != null) almEval.Alimento = alm;
                            return;
                        }
                    }
                    catch
                    {
                        // ignore here, continue with temp

                    }
                }

                // dummy is set only on the path that returns, so this block runs whenever no
                // client was added above.
                if (dummy == null)
                {
                    // A new CIAAlimento with a fresh GUID carries the imported name, description,
                    // code and contractor.
                    var almNew = new CIAAlimento()
                    {
                        Nombre = nombre,
                        Descripcion = descripcion,
                        FFechaPrecio = DateTime.Now,
                        Contratista = contratista,
                        CodigoContratista = codigo
                    };
                    almNew.SetID(Guid.NewGuid());

                    NewAlmEstandar item = null;
                    CIAAnotacion anotacion = null;

                    // An existing pending entry is reused when its contractor code matches, or
                    // failing that its name, so repeated rows of one food share a single
                    // NewAlmEstandar. Only when neither matches is a new entry added with these
                    // weights.
                    if (codigo.Trim().Length != 0 && !StrUtil.Comparar(codigo, "0"))
                    {
                        item = lstAlmNoExistentes.FirstOrDefault(i =>
                        {

                            return StrUtil.Comparar(ObtenerCodigoContratista(i.Alimento).Trim(), codigo);
                        });
                    }
                    if (item == null)
                    {
                        item = lstAlmNoExistentes.FirstOrDefault(i => StrUtil.Comparar(i.Alimento.Nombre, almNew.Nombre));
                    }
                    if (item == null)
                    {

                        item = new NewAlmEstandar { Pesos = pesos, Alimento = almNew, AlimentoAnterior = almNew, Nombre = almNew.Nombre, Descripcion = almNew.Descripcion };
                        lstAlmNoExistentes.Add(item);
                    }

                    // The annotation carries the food's name, and its Tag holds the weight list;
                    // ResolverConflictosMenu.AgregarAlmEstandar matches it by name and reads the
                    // weights back. almEval, if given, gets an AlimentoCambio linking the
                    // annotation, the entry and the weights.
                    anotacion = contenedor.AgregarAnotacion(almNew.Nombre, pesos.ToString());
                    anotacion.Tag = pesos;
                    if (almEval != null)
                        almEval.AlimentoCambio = new TormeRa.Clases.Evaluacion.AlimentoCambio(anotacion, item, pesos);

                }
            }
            catch (Exception e)
            {


            }
        }



        /// <summary>
        /// Extension that writes the weight list as the bruto, neto or cocido weight. A null food
        /// is ignored, and any other TipoPeso throws ArgumentOutOfRangeException.
        /// </summary>
        public static void AsignarPesos(this CIACustomCliente alimento, List<KeyValuePair<int, decimal>> pesos, TipoPeso tipoPeso)
        {
            if (alimento == null) return;
            switch (tipoPeso)
            {
                case TipoPeso.PesoBruto:
                    alimento.SetPesoBruto(pesos);
                    break;
                case TipoPeso.PesoNeto:
                    alimento.SetPesoNeto(pesos);
                    break;
                case TipoPeso.PesoCocido:
                    alimento.SetPesoCocido(pesos);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoPeso), tipoPeso, null);
            }
        }




        /// <summary>
        /// Maps a source name to its table id, or -1 for empty or unknown names. Substring checks
        /// come first, so a "usda" name containing "17" returns 7 and any other "usda" name
        /// returns 10.
        /// </summary>
        public static int GetCodigoFuente(string fuente)
        {
            if (string.IsNullOrWhiteSpace(fuente)) return -1;
            fuente = fuente.Trim().ToLower();

            // Examples: "ICBF anexo 1978" gives 2 because anexo is checked before 1978, and "ICBF
            // 2018" gives 11.
            if (fuente.Contains("anexo")) return 2;
            if (fuente.Contains("usda")) return fuente.Contains("17") ? 7 : 10;
            if (fuente.Contains("1978")) return 0;

            if (fuente.Contains("2005")) return 8;
            if (fuente.Contains("2015")) return 9;

            if (fuente.Contains("2018")) return 11;

            switch (fuente)
            {
                case "icbf-1978":
                    return 0;
                case "icbf-anexo-1978":
                    return 2;
                case "usda-sr-17":
                    return 7;
                case "icbf-2005":
                    return 8;
                case "icbf-2015":
                    return 9;
                case "usda-sr-28":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns CodigoContratista for a CIAAlimento and an empty string for any other food type,
        /// including null.
        /// </summary>
        internal static string ObtenerCodigoContratista(CIACustomAlimento _alm)
        {
            if (_alm is CIAAlimento alimento)
            {
                return alimento.CodigoContratista;
            }
            return "";

        }

    }
}
