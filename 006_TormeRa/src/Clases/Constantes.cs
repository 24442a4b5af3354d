/*
 * Shared text and resource names for the user interface: yes/no confirmation prompts, image file
 * names for large and small icons, error and information messages, window titles and option
 * category names. Each class only groups values and holds no logic. Members declared const are
 * fixed at compile time and copied into every place that reads them. Members declared static
 * without readonly are ordinary fields: they are read when the program runs and can be reassigned,
 * and that change is then seen by every later reader. Several icon fields point at the same image
 * file, so changing one of them leaves the others unchanged.
 */
namespace TormeRa.Clases
{
    /// <summary>
    /// Each text here ends in a yes/no question. ImportarEstandar, CargarPrecios and
    /// PreparacionesImportar warn that a file will be replaced. ImportarAlimentosExcel and
    /// ImportarPreparaciones only add or import data from a spreadsheet.
    /// </summary>
    public static class Preguntas
    {
        public const string ImportarEstandar = "La operación reemplazará el archivo de Alimentos Personalizados. ¿Desea continuar?";
        public const string CargarPrecios = "La operación reemplazará el archivo de precios. ¿Desea continuar?";
        
        public const string ImportarAlimentosExcel = "La operación agregará alimentos desde un archivo Excel. ¿Desea continuar?";
        
        /// <summary>
        /// This prompt lets the user continue with unsaved changes, which are then left out of the
        /// copy. Mensajes.MensajeCopiaSeguridadGuardar instead says the project must be saved
        /// first, so keep the two texts in agreement if the rule changes.
        /// </summary>
        public const string CopiaSeguridadGuardar = "El proyecto actual tiene modificaciones que no han sido guardadas y por tanto no se incluirían en la copia de seguridad. ¿Desea continuar?";
        
        /// <summary>
        /// Despite the member name, the text asks whether to reload Preparaciones Personalizadas
        /// after they failed to load.
        /// </summary>
        public const string RecargarFavoritos = "La información de Preparaciones Personalizadas no se cargó en el sistema. ¿Desea intentar volver a cargar Preparaciones Personalizadas?";
        /// <summary>
        /// The embedded \n characters split the prompt into three lines: the problem, what must be
        /// done with the foods, and the question.
        /// </summary>
        public const string RecargarPreparacionesExt = "Hay Alimentos Personalizados en las Preparaciones Personalizadas que no estan registrados.\nDichos alimentos deben ser creados, reemplazados o descartados para evitar inconsistencias con el uso de Preparaciones Personalizadas.\n¿Desea volver a cargar las Preparaciones Personalizadas?";
        
        public const string ImportarEjemplo = "¿Desea importar el ejemplo al proyecto actual?";

        /// <summary>
        /// The text tells the user that opening the Alimentos Personalizados module closes the
        /// current project, and asks whether to save first.
        /// </summary>
        public const string GuardarProyectoPorAlimentos = "Al ingresar al módulo de Alimentos Personalizados se cerrará el proyecto actual. ¿Desea guardar los cambios pendientes?";
                
        public const string PreparacionesImportar = "La operación reemplazará el archivo de Preparaciones Personalizadas. ¿Desea Continuar?";
        /// <summary>
        /// This member is static rather than const, unlike the rest of the class. It can be
        /// reassigned while the program runs. It cannot be used where a constant is required, such
        /// as a switch case label or an attribute argument.
        /// </summary>
        public static string ImportarPreparaciones = "La operación importara las preparaciones de un archivo Excel. ¿Desea Continuar?";
    }

    /// <summary>
    /// Image file names. Inicio is const and the rest are mutable static fields. The Nav entries
    /// mostly point at files with a _20px suffix. Mas and NavGuardar use the same files as
    /// Iconos.Mas and Iconos.Guardar, and NavAbrir uses the same file as
    /// Iconos.Contenido_Expandido, so changing an image here does not change it in Iconos.
    /// </summary>
    public static class IconoGrande
    {
        public const string Inicio = "Life-Star.png";
        public static string Mas = "Interface-41.png";
        public static string Recomendaciones = "Heart.png";
        public static string Buscar = "Find.png";
        public static string GrupoEtario = "Man-T-Shirt.png";
        public static string Grafico = "Piechart.png";
        public static string Favoritos = "Favorite.png";
        public static string NavInicio = "Home_20pxS.png";
        public static string NavAjustes = "Settings_20pxS.png";
        public static string NavExportar = "Export_20pxS.png";
        public static string NavMenu = "Calendar_20pxS.png";
        public static string NavCiclo = "Month View_20pxS.png";
        public static string NavComidas = "Clock_20pxS.png";
        public static string NavNutrientes = "Protein_20pxS.png";
        public static string NavRecomendaciones = "Treatment_20pxS.png";
        public static string NavGrupos = "User Groups_20pxS.png";
        public static string NavPropiedades = "View Details_20pxH.png";
        public static string NavVer = "Eye_20pxH.png";
        public static string NavGuardar = "Files-72.png";
        public static string NavComienzo = "Back_20pxS.png";
        public static string NavNuevo = "Files-06.png";
        public static string NavAbrir = "Files-74.png";
        public static string NavInternet = "Globe_20pxN.png";
        public static string NavActualizar = "Available Updates_20pxN.png";
        public static string NavAyuda = "Help_20pxN.png";
    }

    // | TormeRa                                                               |
    //                        Constantes de Iconos
    // +----------------------------------------------------------------------------+
    public static class Iconos
    {
        /// <summary>
        /// Comida and the later AgregarComida name the same file but are separate fields. Comida is
        /// const and AgregarComida is a static field, so changing one leaves the other as it was.
        /// </summary>
        public const string Comida            = "Food-39.png";
        public const string Componente        = "Food-28.png";
        public const string ComponentePromedio= "Food-30.png";
        public const string Inicio = "Household-74.png";
        public static string Guardar = "Files-72.png";
        public static string MenusPlus = "MenusPlus.png";
        /// <summary>
        /// This is the only member that is not a file name. It is an integer, and because it is a
        /// static field rather than const it can be reassigned at run time.
        /// </summary>
        public static int IndiceFavoritos = 68;

        // Controles de interfaz

        public static string Mas              = "Interface-41.png";                                           // Interfaz
        public static string Mas2 = "Interface-44.png";
        public static string Opciones = "More_16px.png";

        public static string Menos2 = "Interface-45.png";

        public static string Cambiar = "controls-74.png";

        // Totales y Menús del día

        public static string Menu             = "Interface-35.png";
        public static string MenuAgregar      = "Interface-35-plus.png";
        /// <summary>
        /// Menus and Semana point at the same image file.
        /// </summary>
        public static string Menus            = "Interface-37.png";                                           // Interfaz
        public static string MinutaPatron     = "calendar-alt.png";
        public static string Ciclo            = "Interface-38.png";
        public static string Semana           = "Interface-37.png";
        public static string SemanaAgregar    = "Interface-37-plus.png";
        public static string Preparacion      = "Household-50.png";
        public static string PreparacionPromedio = "Household-49.png";
        public static string PreparacionAgregar   = "Household-50-plus.png";
        /// <summary>
        /// Contenedor, AgregarContenedor and ContenedorAgregar all name the same file. Each is an
        /// independent field, so giving one of them a new image leaves the other two unchanged.
        /// </summary>
        public static string Contenedor       = "Design-83.png";
        public static string ContenedorPromedio = "Design-81.png";
        public static string AgregarContenedor = "Design-83.png";
        public static string ContenedorAgregar = "Design-83.png";
        /// <summary>
        /// Nivel0 through Nivel9 map each digit to the image file with the same digit in its name,
        /// for example Nivel3 to Number3.png.
        /// </summary>
        public static string Nivel0 ="Number0.png";
        public static string Nivel1 ="Number1.png";
        public static string Nivel2 ="Number2.png";
        public static string Nivel3 ="Number3.png";
        public static string Nivel4 ="Number4.png";
        public static string Nivel5 ="Number5.png";
        public static string Nivel6 ="Number6.png";
        public static string Nivel7 ="Number7.png";
        public static string Nivel8 ="Number8.png";
        public static string Nivel9 ="Number9.png"; 


        // Alimentos

        public static string AlimentoTabla    = "Food-11.png";                                               // Tablas de Composicion de Alimentos
        public static string AlimentoAgregar  = "Food-11-plus.png";
        public static string AlimentoCliente  = "General-2-32.png";

        // Anotaciones y recomendaciones

        public static string Anotacion    = "Actions-65.png";                                                // Interfaz
        public static string AnotacionAgregar = "Actions-66.png";


        // Buscar y Favorito

        public static string Buscar      = "general-05.png";
        /// <summary>
        /// Recomendaciones and Recomendacion, declared a few lines apart, hold the same file name.
        /// </summary>
        public static string Favoritos   = "Interface-64.png";
        public static string Recomendaciones = "Actions-60.png";

        /// <summary>
        /// GruposEtarios and CopiarGrupo share one image. PesosGrupoEtario has its own file.
        /// </summary>
        public static string GrupoEtario    = "Actions-01.png";
        public static string GruposEtarios  = "Interface-86.png";
        public static string PesosGrupoEtario = "Interface-34.png";
        public static string Recomendacion  = "Actions-60.png";

        public static string Modificar = "Design-88.png";
        public static string Borrar    = "general-02.png";


        public static string Ordenar            = "Sorting.png";
        public static string Subir              = "controls-97.png";
        public static string Bajar              = "controls-98.png";

        public static string Izquierda          = "controls-95.png";
        public static string Derecha            = "controls-96.png";

        public static string Copiar      = "General-2-38.png";
        public static string CopiarGrupo = "Interface-86.png";
        public static string Pegar       = "General-2-39.png";
        public static string Cortar      = "Actions-99.png";
        public static string Deshacer    = "controls-79.png";
        public static string Rehacer     = "controls-78.png";
        public static string Expandir    = "Expand.png";
        public static string Contraer    = "Colapse.png";
        public static string Carpeta     = "Files-98.png";
        /// <summary>
        /// Static fields are initialized in the order they are written. AgregarMenu copies the
        /// value of Menu, which is set earlier, so it gets "Interface-35.png". If this line were
        /// moved above Menu, it would copy null. Reassigning Menu later does not update
        /// AgregarMenu.
        /// </summary>
        public static string AgregarMenu = Menu;
        public static string AgregarAnotacion     = Anotacion;
        public static string AgregarComida           = "Food-39.png";                                        // Interfaz
        /// <summary>
        /// Like AgregarMenu, these aliases copy their source field once, when the class is first
        /// initialized. Anotacion and Mas are declared above, so both already hold their file names
        /// at that point.
        /// </summary>
        public static string AgregarIngrediente      = Mas;

        public static string Actualizar       = "Interface-69.png";
        public static string Actualizar2      = "controls-89.png";
        public static string Importar         = "Actions-42.png";
        public static string Exportar         = "Actions-41.png";
        public static string AlimentoAdicional = "General-2-32.png";

        public static string Esfera    = "controls-70.png";
        /// <summary>
        /// Grafico and the later Adecuacion both use "Actions-87.png".
        /// </summary>
        public static string Grafico = "Actions-87.png";
        public static string Nutriente = "Actions-27.png";                                                   // Interfaz
        public static string Reportes           = "Actions-84.png";
        public static string DiseñoPlantilla    = "Actions-89.png";
        public static string Herramienta        = "Actions-51.png";
        public static string Configurar2        = "Actions-21.png";
        public static string Configurar3        = "Interface-62.png";
        public static string ConfigurarColumnas = "Interface-31.png";
        public static string Web                = "Actions-88.png";
        /// <summary>
        /// Ajustes takes the value Configurar2 has at class initialization, which is
        /// "Actions-21.png". It keeps that value even if Configurar2 is reassigned later.
        /// </summary>
        public static string Ajustes            = Configurar2;

        public static string Ojo        = "General-2-47.png";                                         // Interfaz
        public static string Ayuda      = "Actions-83.png";                                           // Interfaz
        public static string AcercaDe   = "Actions-11.png";                                           // Interfaz
        public static string Llave      = "general-65.png";                                           // Interfaz
        public static string Descargar  = "General-2-42.png";
        public static string Varita     = "General-57.png";
        public static string Promedio   = "General-2-61.png";
        public static string Adecuacion = "Actions-87.png";
        public static string Filtrar    = "Design-25.png";
        public static string Referencia = "general-18.png";
        public static string Brujula    = "general-56.png";
        public static string Archivos   = "Files-81.png";
        public static string Archivo1   = "Files-60.png";
        public static string Usuario    = "Files-35.png";

        /// <summary>
        /// Antropometria3 and the later Persona share "Actions-05.png". ConfigurarColumnas and
        /// PropiedadesAlimento also share one file.
        /// </summary>
        public static string Antropometria  = "General-2-104.png";
        public static string Antropometria2 = "General-2-50.png";
        public static string Antropometria3 = "Actions-05.png";

        public static string PropiedadesAlimento = "Interface-31.png";
        public static string PreciosAlimento     = "General-2-82.png";
        public static string Persona     = "Actions-05.png";
        public static string PersonaAgregar = "Actions-05-plus.png";
        public static string ControlAntropometria     = "Actions-63.png";
        public static string ControlAntropometriaAgregar      = "Actions-61.png";

        public static string Contenido          = "Files-41.png";
        public static string Contenido_Expandido = "Files-74.png";
        public static string Estadisticas       = "Design-10.png";
        public static string Histograma         = "Actions-85.png";
        public static string Notas              = "Interface-77.png";
        public static string Detalles           = "Design-89.png";

        /// <summary>
        /// MetodoCoccion reuses the image of PreparacionPromedio.
        /// </summary>
        public static string MetodoCoccion = "Household-49.png";
        public static string Porcion = "Food-01.png";

        public static string Backup      = "Interface-48.png";
        public static string Restaurar   = "General-2-10.png";

        /// <summary>
        /// Error uses the same image as AcercaDe.
        /// </summary>
        public static string Error       = "Actions-11.png";
        public static string SeleccionarVarios = "General-2-98.png";
    }

    /// <summary>
    /// The texts are a mix of error notices, information notices and questions. Most are const. Two
    /// of them carry formatting: one has a {0} placeholder and some have embedded line breaks.
    /// </summary>
    public static class Mensajes
    {
        /// <summary>
        /// The menu limit is written into this text as a literal number, while the next message
        /// receives its limit through a placeholder. Changing the limit means editing this string
        /// by hand.
        /// </summary>
        public const string MensajeErrorEvaluacionMaxMenus =
            "No puede agregar más de 10 menús en la versión de evaluación";
        /// <summary>
        /// The {0} placeholder must be filled by composite formatting, for example
        /// string.Format(text, 10). If the raw constant is shown instead, the braces appear
        /// literally.
        /// </summary>
        public const string MensajeErrorEvaluacionImportarMenus =
            "El número de menús del proyecto a importar más el número de menús del proyecto actual exceden la cantidad máxima ({0}) de menús permitidos en la versión de evaluación.";


        public const string MensajeErrorArchivoNoExiste =
            "El archivo que esta tratando de abrir no existe.";

        public const string MensajeHayCambiosPendientes =
            "Hay cambios pendientes en el proyecto actual. ¿Desea guardar los cambios?";

        public const string MensajeDeseaGuardarProyecto =
            "¿Desea guardar el proyecto?";

        public const string MensajeAbrirProyecto =
            "Abrir proyecto";

        public const string MensajeAtención =
            "Atención";

        /// <summary>
        /// The text names a menu path in literal form, using -&gt; as the separator.
        /// </summary>
        public const string MensajeErrorAbrirMru =
            "El archivo que esta tratando de abrir no existe. Para evitar este tipo de situaciones seleccione la opción Archivo->Archivos Recientes->Eliminar archivos no validos.";

        public const string MensajeResumenCambiosAlimentosEncontrados =
            "Los alimentos no encontrados en el sistema fueron procesados de la siguiente manera:";
        public const string MensajeCopiaSeguridadGuardar =
            "Para realizar la operación primero debe guardar el proyecto actual.";

        public const string MensajeErrorCopiaSeguridad =
            "Se ha presentado un error al intentar realizar la copia de seguridad";

        /// <summary>
        /// The \n puts the statement that the project will close on its own line.
        /// </summary>
        public const string MensajeAlimentosModificados =
            "Los alimentos personalizados han sido modificados.\nEl proyecto se cerrará para volver a cargar los alimentos personalizados.";
        public const string MensajeErrorEvaluacionExportar =
            "Exportar Menús no esta disponible en la versión de evaluación";

        public const string MensajeErrorVuelvaIntentarlo =
            "Ocurrio un problema en la operación.Por favor vuelva a intentarlo";

        public const string MensajeErrorEvaluacionGruposEtarios =
            "Modifiar Grupos de Personas no esta disponible en la Versión de Evaluación";

        public const string ErrorEvaluacionPersonas =
            "Modifiar Personas no esta disponible en la Versión de Evaluación";

        public const string MensajeImportarPreparaciones =
            "Se ha importado satisfactoriamente la información de Preparaciones Personalizadas";

        /// <summary>
        /// These two are short labels rather than sentences. They reuse the same wording as the
        /// prompt texts in Preguntas.
        /// </summary>
        public const string AlimentosPersonalizados = "Alimentos Personalizados";
        public const string PreparacionesPersonalizadas = "Preparaciones Personalizadas";
    }



    /// <summary>
    /// The three edition titles share the same prefix and differ only in the part after the dash.
    /// GuardarPreparacion is a separate caption for adding a custom preparation.
    /// </summary>
    public static class Titulos
    {
        public const string Evaluacion =
            "MenusPlus - Evaluación";

        public const string Empresarial =
            "MenusPlus - Empresarial";

        public const string Personal =
            "MenusPlus - Personal";
        public const string GuardarPreparacion = "Agregar preparación personalizada";
    }

    /// <summary>
    /// Nombres de las categorías de opciones del sistema.
    /// </summary>
    public static class Sistema
    {
        /// <summary>
        /// Al seleccionar un solo elemento se muestran sus propiedades (datos nutricionales).
        /// </summary>
        public const string OpcionesSeleccionDatosNutricionales = "Selección de datos nutricionales";
    }
}
