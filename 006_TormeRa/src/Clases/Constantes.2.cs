namespace TormeRa.Clases
{
    public static class Mensajes
    {
        /// <summary>
        /// Hard-coded limit text; it must be kept in line with the evaluation menu limit enforced
        /// elsewhere.
        /// </summary>
        public const string MensajeErrorEvaluacionMaxMenus =
            "No puede agregar más de 10 menús en la versión de evaluación";
        /// <summary>
        /// Contains a {0} placeholder for the maximum, so it must be passed through string.Format
        /// before display.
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
        /// Refers to a menu path by name; keep it in step with the actual menu captions.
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
        /// The \n splits the message over two lines in the dialog.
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

        public const string AlimentosPersonalizados = "Alimentos Personalizados";
        public const string PreparacionesPersonalizadas = "Preparaciones Personalizadas";
    }



    /// <summary>
    /// Window captions per license edition.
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
}
