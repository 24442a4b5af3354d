/*
 * Holds the tooltip texts for the interface actions, one string constant per action, kept in
 * alphabetical order by name. Nothing is computed here; callers read the constants by name.
 */
namespace TormeRa.Ayuda
{
    /// <summary>
    /// Textos de ayuda contextual que muestran los tooltips de cada acción de la interfaz.
    /// </summary>
    internal static class AyudaContextual
    {
        /// <summary>
        /// ActualizarEditor recalculates the whole project. ActualizarPreparacionPatron pushes menu
        /// changes into the standard-menu preparation, and RecargarPreparacionPatron further down
        /// goes the other way, reloading the preparation from it.
        /// </summary>
        internal const string ActualizarEditor = "Vuelve a calcular y mostrar todos los elementos del proyecto.";
        internal const string ActualizarPreparacionPatron = "Actualiza la preparación de la minuta patrón con los cambios hechos en el menú.";
        internal const string AlimentosPersonalizados = "Abre el módulo de alimentos personalizados: agregar, modificar, importar y exportar alimentos propios.";
        internal const string AnteriorProblema = "Selecciona el problema de diseño anterior del proyecto.";
        /// <summary>
        /// The three Backup texts pair one-to-one with the three Restaurar texts below: one pair
        /// for custom foods, one for price lists and one for custom preparations.
        /// </summary>
        internal const string BackupAlimentos = "Crea una copia de seguridad de los alimentos personalizados.";
        internal const string BackupPrecios = "Crea una copia de seguridad de las listas de precios.";
        internal const string BackupPreparaciones = "Crea una copia de seguridad de las preparaciones personalizadas.";
        /// <summary>
        /// BajarElemento and SubirElemento move the element one position within the same level.
        /// DerechaElemento and IzquierdaElemento change its nesting level instead.
        /// </summary>
        internal const string BajarElemento = "Mueve el elemento seleccionado una posición hacia abajo.";
        internal const string BuscarProyecto = "Busca alimentos, preparaciones y menús dentro del proyecto.";
        /// <summary>
        /// Comprar and Contactenos address the user directly ("Adquiera", "Envíe"), unlike the
        /// other texts, which describe the action in the third person.
        /// </summary>
        internal const string Comprar = "Adquiera una licencia del programa.";
        internal const string Contactenos = "Envíe sus comentarios y sugerencias para mejorar el programa.";
        /// <summary>
        /// Contraer collapses the whole tree, whereas Expandir only expands from the selected
        /// element downward.
        /// </summary>
        internal const string Contraer = "Contrae todos los elementos del árbol.";
        internal const string ConvertirAlimentoPersonalizado = "Crea un alimento personalizado a partir del alimento seleccionado.";
        internal const string Copiar = "Copia el elemento seleccionado al portapapeles.";
        internal const string Cortar = "Corta el elemento seleccionado y lo lleva al portapapeles.";
        internal const string DerechaElemento = "Mueve el elemento seleccionado un nivel hacia adentro.";
        internal const string Expandir = "Expande todos los elementos a partir del elemento seleccionado.";
        /// <summary>
        /// Limits which composition tables and custom foods appear in searches, as opposed to
        /// BuscarProyecto, which searches within the project itself.
        /// </summary>
        internal const string FiltrarTablasAlimentos = "Elige las tablas de composición y los alimentos personalizados que se muestran en las búsquedas.";
        internal const string GruposPersonas = "Configura los grupos de personas (grupos etarios) del proyecto.";
        internal const string ImportarPreparacionesExcel = "Importa preparaciones personalizadas desde un archivo de Excel.";
        internal const string Intercambios = "Muestra los intercambios de alimentos por grupo.";
        internal const string IzquierdaElemento = "Mueve el elemento seleccionado un nivel hacia afuera.";
        internal const string MasUtilizados = "Muestra los alimentos y preparaciones más utilizados en el ciclo.";
        internal const string Nutrientes = "Selecciona los nutrientes que se analizan en el proyecto.";
        internal const string OpcionesProyecto = "Muestra y modifica las propiedades del proyecto.";
        internal const string Pegar = "Pega el contenido del portapapeles en el elemento seleccionado.";
        /// <summary>
        /// Personalizar acts on the selected food or preparation only. The two variants below
        /// convert every table food, either in the current menu or in the whole project.
        /// </summary>
        internal const string Personalizar = "Convierte el alimento o la preparación seleccionada en personalizada.";
        internal const string PersonalizarAlimentosMenu = "Convierte en personalizados todos los alimentos de tabla del menú actual.";
        internal const string PersonalizarAlimentosProyecto = "Convierte en personalizados todos los alimentos de tabla del proyecto.";
        internal const string PreciosAlimentos = "Administra las listas de precios de los alimentos.";
        internal const string PreparacionesPersonalizadas = "Abre el módulo de preparaciones personalizadas.";
        internal const string Problemas = "Muestra los problemas de diseño de los menús del proyecto.";
        internal const string Propiedades = "Muestra u oculta el panel inspector del elemento seleccionado.";
        internal const string RecargarPreparacionPatron = "Vuelve a cargar la preparación desde la minuta patrón.";
        internal const string RecargarPreparacionPersonalizada = "Vuelve a cargar la preparación desde las preparaciones personalizadas.";
        /// <summary>
        /// Compares a menu's contributions against the recommendation, while Nutrientes chooses
        /// which nutrients are analysed at all.
        /// </summary>
        internal const string RecomendacionesElemento = "Muestra los aportes del menú frente a la recomendación.";
        internal const string RestaurarAlimentos = "Restaura los alimentos personalizados desde una copia de seguridad.";
        internal const string RestaurarPrecios = "Restaura las listas de precios desde una copia de seguridad.";
        internal const string RestaurarPreparaciones = "Restaura las preparaciones personalizadas desde una copia de seguridad.";
        /// <summary>
        /// SiguienteProblema and AnteriorProblema step through the same design problems that
        /// Problemas lists.
        /// </summary>
        internal const string SiguienteProblema = "Selecciona el siguiente problema de diseño del proyecto.";
        internal const string SubirElemento = "Mueve el elemento seleccionado una posición hacia arriba.";
        internal const string TiemposComida = "Configura los tiempos de comida y los grupos de alimentos.";
        /// <summary>
        /// The four Ver texts describe alternative views: the cycle by meal times, the cycle
        /// together with menu detail, foods by food group, and the project's menu detail.
        /// </summary>
        internal const string VerCiclo = "Muestra el ciclo de menús por tiempos de comida.";
        internal const string VerCicloMenus = "Muestra a la vez el ciclo de menús y el detalle del menú.";
        internal const string VerGrupos = "Muestra los alimentos agrupados por grupo de alimentos.";
        internal const string VerProyecto = "Muestra el detalle de los menús del proyecto.";
    }
}
