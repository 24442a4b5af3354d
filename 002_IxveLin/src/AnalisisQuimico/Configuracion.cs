using VelvaTix;
using IxveLin.Basicas;
using IxveLin.Clases;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.Servidores;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using XmlFiles;
using IniFiles.Net;

namespace IxveLin.AnalisisQuimico
{
    // Todos los valores globales son tomadas desde esta clase.
    public static class Configuracion
    {
        // Imágenes
        public static int IMG_RECOMENDACION = 27, IMG_CONTENEDOR = 50, IMG_ADECUACION = 34, IMG_ALIMENTO = 102,
            IMG_ALIMENTO_TABLA = 51, IMG_ALIMENTO_CLIENTE = 68, IMG_CONTENEDOR_DIETA = 62, IMG_CONTENEDOR_DIETA_PROMEDIO = 61, IMG_CONTENEDOR_DIETA2 = 80,
            IMG_PLAN_ALIMENTACION = 75, IMG_ALIMENTO_SERVIDOR = 68, IMG_GRUPO_ALIMENTOS = 0, IMG_SERVIDOR_ALIMENTOS = 0, IMG_ALIMENTO_DUMMY = 68,
            IMG_ANOTACION = 79, IMG_PREPARACION = 62, IMG_PREPARACION_PROMEDIO = 61, IMG_CONTENIDO = 85, IMG_COMIDA = 76, IMG_COMPONENTE = 77, IMG_COMPONENTE_PROMEDIO = 77,
            IMG_PERSONA, IMG_CONTROL_ANTROPOMETRIA, IMG_SEMANA, IMG_NIVEL0, IMG_NIVEL1, IMG_NIVEL2, IMG_NIVEL3, IMG_NIVEL4, IMG_NIVEL5, IMG_NIVEL6, IMG_NIVEL7, IMG_NIVEL8, IMG_NIVEL9;

        /// <summary>
        /// A counter, not a flag: nested loads each set true and false, and loading ends only when
        /// the count returns to 0. Extra false sets are clamped at 0.
        /// </summary>
        public static bool EstaCargando
        {
            get { return _estaCargando != 0; }
            set
            {
                if (value) _estaCargando++;
                else _estaCargando--;
                if (_estaCargando < 0) _estaCargando = 0;
            }
        }

        public static bool EsFavoritos { get; set; }

        public static Version Version = null;

        #region Variables de estado del proyecto (En la ventana principal)
        // Las anotaciones en este proyecto son visibles
        public static bool CSPesoNeto = false;
        public static bool CSAnotacion = false;
        #endregion

        // Sacar los alimentos en cristalico de la base de datos y usar esto mientras
        // se determina si este es mas rapido
        public static bool UseTruncate = true;

        /// <summary>
        /// Indicador del elemento que va ser herredado, esta variable contiene el nombre del
        /// tipo de alimento o preparacion que esta en curso.
        /// </summary>
        public static string strHerrenciaCopiar = "";

        public static int CONTENIDO, CONTENIDO_EXPANDIDO, IMG_MINUTA_PATRON;

        public static int graficoActual = 0;
        //directorio de las graficas
        public static string ArchivoPathGraficos = "";

        //INFORMACION DE LA BASE DE DATOS

        public static int FNUM_NUTRIENTES;

        // archivo con la base de datos de alimentos de referencia
        public static string ArchivoAlimentosEstandar = "";

        //Medidas
        public static string ArchivoMedidas = "";

        //Factores de fuente y cocido
        public static string ArchivoFactorCocido = "";

        public static string PathPlantillas = "";
        public static string BaseDatos = "";

        public static CConexionAQ ConexionAQ;

        //metodos de coccion
        public static string ArchivoMetodosCoccion = "";
        public static ListaAlimentoCoccion CoccionAlimentos { get; } = new ListaAlimentoCoccion();

        //lista de medidas del resgistro
        public static List<PreparacionPorcion> Porciones { get; } = new List<PreparacionPorcion>();

        // lista de factores de cocido  del registro
        public static List<AlimentoFactorCocido> FactoresCocido { get; } = new List<AlimentoFactorCocido>();

        public static CProyectoMenus Proyecto;

        [Browsable(false)]
        public static string TextoNuevoMenu { get; } = "Día";

        public static string TextoNuevaSemana { get; } = "Semana";

        public static string TextoNuevaMinutaPatron { get; } = "Minuta Patrón";

        public static Stack<NodoNavegacion> PilaNavegacion = new Stack<NodoNavegacion>();

        public static int NodoActualPilaNavegacion = -1;

        public static bool NoMantenerProporcionAjustePeso = true;

        public static bool NoMantenerProporcionAjustePeso_temp = true;

        // Indica con un bandera que el proyecto se terminó de abrir
        public static bool CancelarAbrirProyecto = false;

        public static DateTime LastUpdateAlmEstandar = new DateTime(), LastUpdatePrecios = new DateTime(), LastUpdateFavorites = new DateTime();

        public static CProyectoMenus ProyectoFavoritos;

        public static bool CopiarPegarAFavoritos;

        public static bool CopiarDesdeFavoritos;

        public static bool EsPesoNetoNuevoValorIngresado = false;

        public static decimal PesoNetoValorIngresado = 0, PesoBrutoValorIngresado = 0; // El peso neto y el peso bruto

        //Pila de referencia para deshacer acciones
        public static Stack<NodoNavegacion> PilaDeshacer = new Stack<NodoNavegacion>();

        public static bool EsEventoActualizarAlimentos = false;

        public static AsistenteAlimentosDelegate OnAgregarAlimento;

        public static bool InicializarVariablesConfiguracion = true;

        public static string ContenedorIngredientes = "Ingredientes";

        public static bool EnSeleccionItemArbol = false;

        /// <summary>
        /// Manejador de xml para datos de archivo de grafico. Se carga en debug, no se
        /// vuelve a guardar, solo se lee durante la ejecución del programa.
        /// </summary>
        public static CMemIni iniGraficos;

        public static CMemXml XmlGraficos;

        public static CServidorFuentesCQ ServidorFuentesCQ;

        /// <summary>
        /// Precios de alimentos
        /// </summary>
        public static ServidorListaPrecios ServidorPrecios;

        /// <summary>
        /// Tipo de dato para la utilización de la lista de parámetros
        /// </summary>
        public enum tipoDato: int { INT = 0, STRING = 1, DECIMAL = 2};

        /// <summary>
        /// Esta bandera indica que se está cargando un archivo en este momento, algunos thread de
        /// hilo dual para cálculos automáticos deberían de ser bloqueados en este momento. Además,
        /// la carga de estos archivos puede alterar la capacidad de recuperar propiedades y métodos
        /// (turnos) que debieron ser reubicados, pero en tiempo de carga aún no existen.
        /// </summary>
        private static int _estaCargando = 0;

        private static string _archivoPrecios = "";

        /// <summary>
        /// Prefix for exception messages; it currently adds nothing before the text.
        /// </summary>
        public static string LOC()
        {
            return "";
        }

        public static int NUM_NUTRIENTES()
        {
            return FNUM_NUTRIENTES;
        }

        /// <summary>
        /// Resets every element to its type default in place; the list length does not change.
        /// </summary>
        public static void ZeroMemory<T>(IList<T> destination)
        {
            for (int i = destination.Count, a=0; a<i; a++)
            {
                destination[a] = default;
            }
        }

        public static void LimpiarArreglo(Array destination)
        {
            Array.Clear(destination, 0, destination.Length);
        }

        /// <summary>
        /// Gross weight from net weight and the conversion factor: PN 80 g with FC 0.8 gives 100 g.
        /// A factor of 0 returns 0 instead of dividing; volume measures return the net value
        /// unchanged.
        /// </summary>
        public static decimal CalcularPesoBruto(TTipoMedida M, decimal PN, decimal FC)
        {
            switch (M)
            {
                case TTipoMedida.tmPeso: if (FC == 0) return 0; return PN / FC;
                case TTipoMedida.tmVolumen: return PN;
                default: return 0;
            }
        }

        public static string ArchivoPrecios { get => _archivoPrecios; set => _archivoPrecios = value; }

        /// <summary>
        /// sender must be a CIARecomendaciones and variable a known nutrient description; otherwise
        /// a null reference is thrown.
        /// </summary>
        public static object GetInterpretacion(string variable, object sender)
        {
            var R = sender as CIARecomendaciones;
            var n = ConexionAQ.Nutrientes.BuscarPorDesc(variable);
            return R.Objetivo(n.Id).Interpretacion;
        }

        /// <summary>
        /// Parámetro de la lista de parámetros a utilizar en el proyecto.
        /// </summary>
        public const string parametroPorcionGrupos = "PorcionGrupos";

        /// <summary>
        /// Runs the action only outside loading and only for tree items; returns whether it ran.
        /// </summary>
        public static bool ValidarNotificar(object obj, Action method)
        {
            if (EstaCargando)
                return false;
            if (!(obj is CIAItemArbol))
                return false;
            if (method == null)
                return false;
            method.Invoke();
            return true;
        }

        /// <summary>
        /// Extraer el texto de la versión del assembly, a la versión menor se le
        /// resta 2000 para obtener la versión mostrada.
        /// </summary>
        /// <returns></returns>
        public static string TextoVersion()
        {
            // The minor version carries 2000 more than shown: 1.2024.5.0 is shown as 1.24.5.0.
            // Version must be set before this is called.
            var v = Version;
            return $"{v.Major}.{v.Minor - 2000}.{v.Build}.{v.Revision}";
        }

        public static CIAItemArbol Nodo(this CIAItemArbol ia, int index)
        {
            if (ia == null)
                return null;
            var c = ia as CIACQuimica;
            if (c == null)
                return null;
            if (index >= 0 && index < c.Nodos.Count)
                return c.Nodos[index];
            return null;
        }

        public static int NodosCount(this CIAItemArbol ia)
        {
            var c = ia as CIACQuimica;
            return c?.Nodos.Count ?? 0;
        }

        public static CIAItemArbol NodoPesoNeto(this CIAItemArbol ia, int index)
        {
            if (ia == null)
                return null;
            var C = ia as CIACQuimica;
            if (C == null)
                return null;
            List<CIAItemArbol> LN;
            // When QuitarElementoEnCero is set, child chemistry items with zero net weight are
            // left out, so indexes count only the remaining items; items that are not chemistry
            // are always kept.
            if (!(Configuracion.Reportes.QuitarElementoEnCero))
                LN = C.Nodos;
            else
                LN = C.Nodos.Where((c) =>
                {
                    var s = c as CIACQuimica;
                    return s == null ? true : s.PesoNeto != 0;
                }).ToList();
            if (index >= 0 && index < LN.Count)
                return LN[index];
            return null;
        }

        public static int NodosCountPesoNeto(this CIAItemArbol ia)
        {
            var c = ia as CIACQuimica;
            if (c == null)
                return 0;
            // Must filter the same way as NodoPesoNeto so the count and the indexes match.
            if (!(Configuracion.Reportes.QuitarElementoEnCero))
                return c.Nodos.Count;
            return c.Nodos.Where((n) => (n is CIACQuimica it) ? it.PesoNeto != 0 : true).Count();
        }

        public static class Reportes
        {
            /// <summary>
            /// Shared by NodoPesoNeto and NodosCountPesoNeto.
            /// </summary>
            public static bool QuitarElementoEnCero = true;
            public static bool GenerarTodosLosGrupos = true;
        }

        public static class Contenedor
        {
            public static ILeerFactores Factores;
            public static ILeerPorciones Porciones;
        }

        /// <summary>
        /// Lista de grupos de alimentos.
        /// </summary>
        public static List<string> Grupos = new List<string>();

        /// <summary>
        /// Preparación con color vede claro
        /// </summary>
        public static Color ColorMpVerdeClaro = Color.FromArgb(236, 212, 86);

        /// <summary>
        /// Preparación con color vede oscuro
        /// </summary>
        public static Color ColorMpVerdeOscuro = Color.FromArgb(179, 186, 42);

        /// <summary>
        /// Preparación con color naranja
        /// </summary>
        public static Color ColorMpNaranja = Color.FromArgb(240, 130, 21);

        /// <summary>
        /// Same text as the root name returned by the servers section.
        /// </summary>
        public const string strRaizServidorAlimentos = "AlmServidor";

        //unidades
        public const string strUnidadPeso = "g";
        public const string strUnidadVolumen = "cm³";

        /// <summary>
        /// Stays -1 until a report is opened.
        /// </summary>
        public static int IndiceGrupoActual = -1; // El índice es -1 por defecto. Se setea al abrir el reporte

        // Nombre de las categorias del reporte final
        public const string MinutaPatron = "MinutaPatron";
        public const string TextoVistaProyecto = "Proyecto";
        public const string CatDiagnosticoNutricional = "Diagnóstico nutricional";
        public const string CatInformacion = "Información";
        public const string CatCaracteristicas = "Características";
        public const string CatAnalisisNutricional = "Análisis nutricional";
        public const string CatDistribucionMacronutrientes = "Distribución de macronutrientes";
        public const string CatOrigenAlimento = "Origen del alimento";
        public const string CatReportes = "Reportes";
        public const string CatRecomendación = "Recomendaciones";
        /// <summary>
        /// Not "Identificación" because that name is used for something else.
        /// </summary>
        public const string CatIdentificacion = "General"; //CAMBIAR de "Identificación" por "General" pq se usa para otra cosa, lo cual produce bugs
        public const string CatDistribucionPor = "Distribución porcentual";
        public const string CatCalorias = "Calorías";
        public const string CatPeso = "Peso";
        public const string CatPesoCocido = "Peso cocido";
        public const string CatPorción = "Porción";
        public const string CatPorciónServida = "Porción servida";
        /// <summary>
        /// Several categories share the text "Peso"; they are told apart by constant name, not by
        /// value.
        /// </summary>
        public const string CatServido = "Peso";
        public const string CatPesoPreparacion = "Peso";
        public const string CatPesoFactorConversion = "Peso por factor de conversión";
        public const string CatTiempoComida = "Tiempo de comida";

        //nuevas categorias del reporte de antropometria
        public const string CatMedidas = "Medidas";
        public const string CatValoracionAntro = "Valoración";
        public const string CatNiñoLactante = "Niño - lactante";
        public const string CatEvaluacion = "Evaluación";
        public const string CatNombreCompleto = "Nombre completo";
        public const string CatIndicador = "Indicador";
        public const string CatInformacionMedica = "1.1. Información médica";
        public const string CatHistoriaNutricional = "Historia nutricional";
        public const string CatDatosSocioeconomicos = "1.2. Datos socioeconómicos";
        public const string CatEvaluacionAntropetrica = "1.3. Evaluación antropométrica";
        public const string CatEvaluacionIngesta = "1.4. Evaluación ingesta";
        public const string CatPlaneacion = "2. Planeación";
        public const string CatPrecio = "Precio unidad de compra";
        public const string CatUnidadCompra = "Unidad de compra";
        public const string CatMujerGestacion = "Mujer - en gestación";
        public const string CatMujerLactancia = "Mujer - en lactancia";
        public const string CatDiametros ="Diámetros";
        public const string CatPerimetros = "Perímetros";
        public const string CatPliegues = "Pliegues";
        public const string CatInstitución = "Institución";
        public const string CatAcudiente = "Acudiente";
        public const string CatMinutaPatron = "Minuta patrón";
        public const string CatCosto = "Información";
    }
}
