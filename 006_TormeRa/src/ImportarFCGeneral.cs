using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using TormeRa.Clases.Importar;
using TormeRa.Dialogos;
using EvleLia;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TormeRa
{
    /// <summary>
    /// Clase que se encarga de leer un archivo de excel GENERAL y convertirlo en un proyecto nutricional.
    /// </summary>
    public class ImportarFCGeneral : ExtraerMenu
    {
        /// <summary>
        /// Configuracion del menu de excel que se va a importar.
        /// Se define en la pantalla 'Formato FFQ'
        /// </summary>
        public ConfigImportarFCGeneral ConfigImportacion { get; set; }

        /// <summary>
        /// obtiene el codigo contratista que indica el tipo de codigo, internos o ICBF del alimento
        /// seleccionado desde el archivo de excel
        /// </summary>
        private Func<CIACustomAlimento, string> GetCodContratista = _alm =>
        {
            // Only CIAAlimento carries a contractor code; any other food yields "", which never
            // matches a real code.
            CIAAlimento a = _alm as CIAAlimento;
            if (a != null) return a.CodigoContratista;
            return "";
        };

        public ImportarFCGeneral(ConfigImportarFCGeneral config, DlgProcesandoHoja dlgProcesandoHoja) : base(dlgProcesandoHoja)
        {
            ConfigImportacion = config;
        }

        /// <summary>
        /// Metodo que procesa el archivo excel y construye el proyecto
        /// </summary>
        /// <param name="nombreArchivoExcel">Ruta donde se encuentra alojado el archivo excel a cargar</param>
        /// <returns></returns>
        public bool ProcesarArchivo(string nombreArchivoExcel)
        {
            try
            {
                // Filled by _ProcesarArchivo; a non-empty message means failure even if no
                // exception was thrown.
                string msgError = "";
                XlsFile oXls = new XlsFile();
                oXls.Open(nombreArchivoExcel);
                _ProcesarArchivo(oXls, ref msgError);

                if (msgError.Length > 0)
                {
                    FormUtil.MensajeAlerta("Erorr al procesar el achivo Excel. " + msgError, "Importar formato FFQ");
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Metodo en el que se construye el proyecto
        /// </summary>
        /// <param name="libro">Objeto que representa el archivo excel en memoria</param>
        /// <param name="msgError"></param>
        public void _ProcesarArchivo(XlsFile libro, ref string msgError)
        {
            //se obtiene la lista de los alimentos
            List<AlimentoFFQ> lstAlimentos = ObtenerAlimentos(libro, ref msgError);

            //Las columnas donde se encuentra el consolidado de las comidas por dias, estan correlativos..
            int colIni = ConfigImportacion.ColPrimerMenu;
            // Menu columns run from ColPrimerMenu to the last used column; empty header cells are
            // skipped.
            int colFin = libro.ColCount;
            int fila = ConfigImportacion.FilaMenus;
            object value = null;
            decimal cantPlan = 0;

            bool exPesoCero = !ConfigImportacion.IncluirAlimentosPesoCero;

            //indica que el proyecto esta cargando informacion
            Configuracion.EstaCargando = true;
            try
            {
                for (int col = colIni; col <= colFin; col++)
                {
                    // Each non-empty header cell in FilaMenus starts a new menu named after its
                    // text.
                    value = libro.GetCellValue(fila, col);
                    if (value == null) continue;

                    NuevoMenu(GetString(value));

                    //obtiene el plan que aun esta en contruccion, corresponte al siguiente foreach
                    CIAPlanAlimentacion plan = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;

                    //se ingresan todos los alimentos al menu
                    foreach (AlimentoFFQ almT in lstAlimentos)
                    {
                        value = libro.GetCellValue(almT.Fila, col);
                        if (value == null) continue;
                        // Blank or whitespace-only cells mean the food is absent from this menu.
                        if (string.IsNullOrWhiteSpace(value + "")) continue;

                        //se calcula el porcion por la cantida seleccionada dentro del menu
                        cantPlan = GetDecimal(value) * almT.Peso;
                        // When zero-weight foods are excluded, a cell of 0 or non-numeric text,
                        // which GetDecimal turns into 0, is skipped.
                        if (exPesoCero && cantPlan == 0) continue;

                        CIAContenedorDieta dieta = plan.Dieta;
                        CIACustomCliente alimento;
                        switch (almT.TipoAlm)
                        {
                            case enumTipoAlm.AlmAdicional:
                                alimento = PlanAlimentacion.Alimentos.AgregarCliente(almT.AlmAdicional, 0, true); //novedad
                                alimento.Porcion = "";
                                alimento.Descripcion = "";
                                alimento.PesoNeto = cantPlan;
                                dieta.Asociar(alimento);
                                break;
                            case enumTipoAlm.AlmICBF:
                                // This path passes standard 8, as NuevoAlimento does for the same
                                // AgregarCliente call.
                                int estandarICBF = 8;
                                alimento = PlanAlimentacion.Alimentos.AgregarCliente(estandarICBF, almT.Codigo, 0, true); //novedad
                                alimento.Porcion = "";
                                alimento.Descripcion = "";
                                alimento.PesoNeto = cantPlan;
                                dieta.Asociar(alimento);
                                break;
                            case enumTipoAlm.Anotacion:
                                // Unknown foods are only noted by name and amount and are not
                                // added as diet items.
                                dieta.AgregarAnotacion(almT.NombreAlimento, cantPlan.ToString());
                                break;
                            // Foods with no assigned type are left out of the menu.
                            default:
                                continue;
                        }
                    }
                }
            }
            finally
            {
                // The loading flag is always cleared, even if processing throws partway.
                Configuracion.EstaCargando = false;
            }

        }

        /// <summary>
        /// Método que procesa la lista de alimentos descritos en el archivo excel,
        /// los clasifica en alimentos icbf y alimentos personalizado
        /// </summary>
        /// <param name="libro">Archivo de excel</param>
        /// <param name="msgError"></param>
        private List<AlimentoFFQ> ObtenerAlimentos(XlsFile libro, ref string msgError)
        {
            // Holds every food row, known or not, despite the name; each one is classified as it
            // is read.
            List<AlimentoFFQ> lstAlmNoExiste = new List<AlimentoFFQ>();

            //Fila donde empiezan los alimentos
            int fila = ConfigImportacion.FilaPrimerAlimento;

            //Columnas donde se indica la descripción del alimento y su cantidad en porcion
            int colAlimento = ConfigImportacion.ColAlimento;
            int colPesoPorcion = ConfigImportacion.ColPesoPorcion;

            //Ultima fila del archivo Excel
            int rowFin = libro.RowCount;
            decimal peso = 0;

            //prosesa todos los alimentos
            for (; fila <= rowFin; fila++)
            {
                string nombreAlimento = GetString(libro.GetCellValue(fila, colAlimento));
                // Rows with no food name are skipped, so gaps in the list are allowed.
                if (nombreAlimento == "") continue;

                //pesoBruto
                peso = (colPesoPorcion == -1) ? 1 : GetDecimal(libro.GetCellValue(fila, colPesoPorcion));
                // A missing or zero weight becomes 1 so the menu cell amount is not wiped out.
                peso = (peso == 0) ? 1 : peso;

                //solapa Alimentos
                AlimentoFFQ almT = new AlimentoFFQ()
                {
                    NombreAlimento = nombreAlimento,
                    Peso = peso,
                    Columna = colAlimento,
                    Fila = fila
                };
                lstAlmNoExiste.Add(almT);
                ProcesarAlimentoTemp(almT);
            }

            //retorna los alimentos
            return lstAlmNoExiste;
        }

        /// <summary>
        /// Metodo que clasifica los alimentos que fueron consultados en el archivo Excel,
        /// pueden ser ICBF, Alimentos adicionales o adicionales personalizados
        /// </summary>
        /// <param name="_alm"></param>
        private void ProcesarAlimentoTemp(AlimentoFFQ _alm)
        {
            //Objetivo: Se valida si el codigo se pertence a estandar ICBF
            //se valida si tiene un codigo, si no tiene se toma la descripción

            int.TryParse(_alm.Codigo, out int cod);
            string nombre = _alm.NombreAlimento;
            string codigoAlimento = _alm.Codigo;
            string descripcion = _alm.Descripcion;
            
            //Alimento Personalizado
            if (cod < 1)
            {
                CIAFuenteCQ alimento = null;

                string _codigoAlimento = codigoAlimento;

                //buscar en alimentos personalizados
                LItemArbol arbAdicionales = ArbolUtil.GetEstandarCQ();
                if (arbAdicionales != null)
                {
                    CIAItemArbol busq = null;
                    // Lookup is by contractor code when a real code exists, and by name only when
                    // there is none or it is "0".
                    if (codigoAlimento != null && _codigoAlimento.Length > 0 && !_codigoAlimento.Equals("0"))
                    {
                        busq = arbAdicionales.FirstOrDefault(i => StrUtil.Comparar((i as CIAAlimento).CodigoContratista, _codigoAlimento, true));
                    }

                    // The name fallback never runs for foods that have a code, so a code with no
                    // match leads straight to a new entry.
                    if (codigoAlimento == null || _codigoAlimento.Length == 0 || _codigoAlimento.Equals("0"))
                    {
                        if (busq == null)
                        {
                            busq = arbAdicionales.FirstOrDefault(i => StrUtil.Comparar(i.Nombre, nombre, true));
                        }
                    }

                    if (busq != null)
                    {
                        alimento = busq as CIAFuenteCQ;
                        if (alimento != null)
                        {
                            _alm.TipoAlm = enumTipoAlm.AlmAdicional;
                            _alm.AlmAdicional = alimento;
                        }
                    }

                    //Este alimento personalizado no esta en esta base de datos, se debe agregar
                    if (alimento == null)
                    {
                        // The food is not in the custom list, so a placeholder is built for the
                        // list of new foods.
                        CIAAlimento almNew = new CIAAlimento() { Nombre = nombre, FFechaPrecio = DateTime.Now, Descripcion = descripcion, Contratista = "", CodigoContratista = codigoAlimento };
                        almNew.SetID(Guid.NewGuid());
                        NewAlmEstandar entidadExisNueva = null;

                        // Duplicates in lstAlmNoExistentes are found first by code, then by name,
                        // so repeated rows add a single entry.
                        if (codigoAlimento != null && _codigoAlimento.Length > 0 && !_codigoAlimento.Equals("0"))
                        {
                            entidadExisNueva = (from i in lstAlmNoExistentes
                                                where StrUtil.Comparar((GetCodContratista.Invoke(i.Alimento)), codigoAlimento, true)
                                                select i)
                                             .FirstOrDefault();
                        }

                        if (entidadExisNueva == null)
                        {
                            entidadExisNueva = (from i in lstAlmNoExistentes
                                                where StrUtil.Comparar(i.Alimento.Nombre, almNew.Nombre, true)
                                                select i).FirstOrDefault();
                        }

                        if (entidadExisNueva == null)
                        {
                            NewAlmEstandar ent = new NewAlmEstandar()
                            {
                                PesoNeto = 0,
                                Alimento = almNew,
                                AlimentoAnterior = almNew,
                                Nombre = almNew.Nombre,
                                Descripcion = descripcion
                            };
                            lstAlmNoExistentes.Add(ent);
                            // New and repeated unknown foods are both turned into annotations.
                            _alm.TipoAlm = enumTipoAlm.Anotacion;
                        }
                        else
                        {
                            _alm.TipoAlm = enumTipoAlm.Anotacion;
                        }
                    }
                }
            }
            else
            {
                // ICBF foods keep their code for AgregarCliente in the menu loop.
                _alm.TipoAlm = enumTipoAlm.AlmICBF;
            }
        }
        

        #region Metodos estaticos para el cast de los objetos

        private string GetString(object value)
        {
            try
            {
                if (value == null) return "";
                return value.ToString();
            }
            catch { return ""; }
        }

        private decimal GetDecimal(object value)
        {
            try
            {
                if (value == null) return 0;
                // The invariant culture means numeric text is read with "." as the decimal point
                // whatever the system locale. Anything that cannot be converted gives 0.
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            catch { return 0; }
        }

        #endregion

        /// <summary>
        /// !Metodo obsoleto!
        /// Crea un no ingrediente que inicialmente estaba para alimentar el proyecto por medio de archivos excel
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="codigoAlimento"></param>
        /// <param name="cantidad"></param>
        /// <param name="contratista"></param>
        /// <param name="tipoPeso"></param>
        /// <param name="_fuente"></param>
        /// <param name="usarPersonalizados"></param>
        /// <param name="descripcion"></param>
        protected override void NuevoAlimento(string nombre, string codigoAlimento, decimal cantidad, string contratista, TipoPeso tipoPeso, string _fuente = null, bool usarPersonalizados = true, string descripcion = null)
        {

            //se obtiene el plan de alimentos que esta en construccion
            CIAPlanAlimentacion plan = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;
            if (plan != null)
            {
                CIAContenedorDieta dieta = plan.Dieta;
                CIACustomCliente alimento = null;

                if (string.IsNullOrWhiteSpace(codigoAlimento))  // Alimento es estandar ICBF pero no tiene codigo
                {
                    PAlimentoEstandar(nombre, codigoAlimento, contratista, alimento, dieta, cantidad, descripcion);
                }
                else
                {
                    int estandarICBF = 8;
                    alimento = PlanAlimentacion.Alimentos.AgregarCliente(estandarICBF, codigoAlimento, 0, true); //novedad
                    alimento.Porcion = "";
                    alimento.Descripcion = "";
                    alimento.PesoNeto = cantidad;
                    dieta.Asociar(alimento);
                }
            }
        }
        
        /// <summary>
        /// !Metodo obsoleto!
        /// Crea un no ingrediente que inicialmente estaba para alimentar el proyecto por medio de archivos excel
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="contratista"></param>
        /// <param name="codigoAlimento"></param>
        /// <param name="dieta"></param>
        /// <param name="cantidad"></param>
        /// <param name="descripcion"></param>
        private void PAlimentoEstandar(string nombre, string codigoAlimento, string contratista, CIACustomCliente alimento, CIAContenedorDieta dieta, decimal cantidad,  string descripcion)
        {
            CIAFuenteCQ alimentoEst = null;

            // The code is trimmed and lowercased for the lookups, but the unchanged value still
            // decides the null check.
            string _codigoAlimento = codigoAlimento?.Trim().ToLower();

            //buscar en alimentos personalizados
            LItemArbol arbAdicionales = ArbolUtil.GetEstandarCQ();
            if (arbAdicionales != null)
            {
                CIAItemArbol busq = null;
                if (codigoAlimento != null && _codigoAlimento.Length > 0 && !_codigoAlimento.Equals("0"))
                {
                    busq = arbAdicionales.FirstOrDefault(i => StrUtil.Comparar((i as CIAAlimento).CodigoContratista, _codigoAlimento, true));
                }

                if (codigoAlimento == null || _codigoAlimento.Length == 0 || _codigoAlimento.Equals("0"))
                {
                    if (busq == null)
                    {
                        busq = arbAdicionales.FirstOrDefault(i => StrUtil.Comparar(i.Nombre, nombre, true));
                    }
                }

                if (busq != null)
                {
                    alimentoEst = busq as CIAFuenteCQ; //puede ser un CustomCLiente
                    alimento = PlanAlimentacion.Alimentos.AgregarCliente(alimentoEst, 0, true);
                    alimento.Porcion = "";
                    alimento.Descripcion = "";
                    alimento.PesoNeto = cantidad;
                    // Descripcion is cleared and then set to the given description, which is the
                    // value kept.
                    alimento.Descripcion = descripcion;
                    dieta.Asociar(alimento);
                }

                if (alimentoEst == null)
                {
                    CrearNewAlmEstandar(nombre, contratista, codigoAlimento, dieta, cantidad, descripcion);
                }
            }
        }

        /// <summary>
        /// Crea un nuevo no ingrediente que inicialmente estaba para alimentar el proyecto por medio de archivos excel
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="contratista"></param>
        /// <param name="codigoAlimento"></param>
        /// <param name="dieta"></param>
        /// <param name="cantidad"></param>
        /// <param name="descripcion"></param>
        private void CrearNewAlmEstandar(string nombre, string contratista, string codigoAlimento, CIAContenedorDieta dieta, decimal cantidad, string descripcion)
        {
            //se crea el nuevo alimento
            CIAAlimento almNew = new CIAAlimento();
            almNew.SetID(Guid.NewGuid());
            almNew.Nombre = nombre;
            almNew.FFechaPrecio = DateTime.Now;
            almNew.Contratista = contratista;
            almNew.CodigoContratista = codigoAlimento;

            NewAlmEstandar entidadExisNueva = null;
            // A null code becomes "" before the duplicate lookup.
            string cod = codigoAlimento?.Trim() ?? "";
            if (this.ConsultarEnAlmNoExistentes(cod))
                entidadExisNueva = (from i in lstAlmNoExistentes
                                    where StrUtil.Comparar((GetCodContratista.Invoke(i.Alimento)), cod, true)
                                    select i)
                                 .FirstOrDefault();


            if (entidadExisNueva == null)
            {
                entidadExisNueva = (from i in lstAlmNoExistentes
                                    where StrUtil.Comparar(i.Alimento.Nombre, almNew.Nombre, true)
                                    select i).FirstOrDefault();
            }

            if (entidadExisNueva == null)
            {

                // Unlike ProcesarAlimentoTemp, this stores the actual amount as PesoNeto.
                NewAlmEstandar ent = new NewAlmEstandar() { PesoNeto = cantidad, Alimento = almNew, AlimentoAnterior = almNew, Nombre = almNew.Nombre, Descripcion = descripcion };
                lstAlmNoExistentes.Add(ent);
                dieta.AgregarAnotacion(almNew.Nombre, cantidad.ToString());
            }
            else
            {
                dieta.AgregarAnotacion(entidadExisNueva.Nombre, cantidad.ToString());
            }
        }


        /// <summary>
        /// Define si el archivo excel es valido.
        /// </summary>
        /// <param name="nombreArchivoExcel">Ruta del archivo excel</param>
        /// <returns></returns>
        public bool ValidarArchivo(string nombreArchivoExcel)
        {
            return true;
        }
    }

    /// <summary>
    /// Configuración del formato general.
    /// </summary>
    public class ConfigImportarFCGeneral
    {
        /// <summary>
        /// Columna donde se encuentran los nombres de los alimentos.
        /// </summary>
        public int ColAlimento { get; set; }
        /// <summary>
        /// Columna donde se encuentra el peso en porcion de cada alimento.
        /// </summary>
        public int ColPesoPorcion { get; set; }
        /// <summary>
        /// Columna desde donde se encuentran los pesos de los alimentos (minutas).
        /// </summary>
        public int ColPrimerMenu { get; set; }
        /// <summary>
        /// Fila donde se encuentran los dias / comidas del menu.
        /// </summary>
        public int FilaMenus { get; set; }
        /// <summary>
        /// Fila en donde empiezan los alimentos.
        /// </summary>
        public int FilaPrimerAlimento { get; set; }
        /// <summary>
        /// Ruta donde esta el archivo excel.
        /// </summary>
        public string RutaArchivo { get; set; }

        /// <summary>
        /// When false, menu cells whose amount works out to 0 are not imported.
        /// </summary>
        public bool IncluirAlimentosPesoCero { get; set; }

    }

}
