/*
 * Lists every user action as one enum, and optionally gives some actions a human-readable label
 * through a Description attribute. Each member's number comes from its position in the list.
 * Values of this enum are what IValidar.ValidarAccion receives when it decides whether an action
 * may run.
 */
using System.ComponentModel;

namespace MenusPlus.Domain.Tipos
{
    /// <summary>
    /// No member sets an explicit value, so each member's number is its position in the
    /// declaration, counting from zero. Inserting, removing or reordering a member shifts the
    /// number of every member after it. That breaks anything that stored or compared those numbers
    /// instead of the names.
    /// </summary>
    public enum AccionMenusPlus
    {
        /// <summary>
        /// AgregarMenu is 0 and AgregarMenuIngesta is 1, and each following member adds one.
        /// Attribute lines are skipped in the count, so GenerarReporteMenus, on the line after the
        /// first Description, is 15.
        /// </summary>
        AgregarMenu,
        AgregarMenuIngesta,
        AgregarMenuPlan,
        AgregarContenedor,
        AgregarComida,
        AgregarComponente,
        AgregarAnotacion,
        AgregarAlimento,
        BorrarElemento,
        SubirElemento,
        BajarElemento,
        IzquierdaElemento,
        DerechaElemento,
        ReporteMenus,
        ReportePersonas,
        /// <summary>
        /// Two members carry the same text here. A label read back from the attribute cannot tell
        /// them apart, so code that needs the exact action must keep the enum value, not the text.
        /// </summary>
        [Description("Generar reporte")]
        GenerarReporteMenus,
        [Description("Generar reporte")]
        GenerarReportePersonas,
        /// <summary>
        /// Members without a Description attribute have no label in the enum's metadata. Anything
        /// that reads the attribute gets nothing for them and has to supply its own text, for
        /// example the member name.
        /// </summary>
        ModificarElemento,
        Deshacer,
        Rehacer,
        CopiarElemento,
        CortarElemento,
        PegarElemento,
        CambiarAlimento,
        ExportarProyecto,
        Ordenar,
        ContenidoMenu,
        Buscar,
        ModificarRecomendacion,
        ImportarMenusPlus,
        ImportarExcel,
        Guardar,
        GuardarComo,
        NuevoProyecto,
        NuevoProyectoMenus,
        NuevoProyectoPersonas,
        Abrir,
        Configuracion,
        Registrar,
        Actualizar,
        AcercaDe,
        GestionMenus,
        Personalizar,
        PersonalizarAlimentosMenu,
        PersonalizarAlimentosProyecto,
        CopiarRecomendacion,
        PegarRecomendacion,
        ActualizarGUI,
        [Description("Formulario de Alimentos Personalizados")]
        AlimentosPersonalizados,
        [Description("Formulario de Preparaciones Personalizadas")]
        PreparacionesPersonalizadas,
        AgregarIngrediente,
        ConfigComidas,
        ConfigNutrientes,
        [Description("Grupos de personas")]
        ConfigGrupoEtario,
        Recomendaciones,
        VerDetalles,
        VerGrafico,
        InformacionAdicional,
        Expandir,
        Contraer,
        ActualizarEditor,
        ObservacionesMenu,
        BuscarEnProyecto,
        Propiedades,
        VerAntropometria,
        SitioWeb,
        Manual,
        RecomendacionesElemento,
        AgregarSemana,
        [Description("Crear alimento personalizado")]
        CrearAlimentoPersonalizado,
        [Description("Recargar preparación personalizada")]
        RecargarPreparacion,
        [Description("Recargar preparación minuta patrón")]
        RecargarPreparacionPatron,
        [Description("Actualizar preparación minuta patrón")]
        ActualizarPreparacionPatron,
        [Description("Importar menús desde archvo Excel")]
        ImportarAlimentos,
        [Description("Importar preparaciones personalizadas")]
        ImportarAlimentosExcel,
        [Description("Exportar alimentos personalizados")]
        ExportarAlimentos,
        [Description("Importar preparaciones personalizadas")]
        ImportarPreparaciones,
        [Description("Exportar preparaciones personalizadas")]
        ExportarPrepraciones,
        ModoMenus,
        [Description("Antropometría")]
        ModoPersonas,
        [Description("Ciclo de Menús")]
        ModoCiclo,
        [Description("Buscar Alimentos por Nombre")]
        BuscarAlimentos,
        /// <summary>
        /// The Fuente members label data sources by their published table names. The text in each
        /// attribute is free text and has no link to the member name, so renaming a member leaves
        /// its label unchanged.
        /// </summary>
        [Description("TCAC 2015")]
        FuenteIcbf2015,
        [Description("ICBF 2005")]
        FuenteIcbf2005,
        [Description("Anexo 1 ICBF 1978")]
        FuenteAnexoIcbf,
        [Description("Alimentos Personalizados")]
        FuentePersonalizados,
        [Description("USDA SR 28")]
        FuenteUsdaSr28,
        /// <summary>
        /// FuentesAdicionales has the same label as FuentePersonalizados. The values differ, but a
        /// list built from the labels shows the same text twice.
        /// </summary>
        [Description("Alimentos Personalizados")]
        FuentesAdicionales,
        [Description("TCAC 2018")]
        FuenteIcbf2018,
        /// <summary>
        /// From here on, most members have no Description. The few that do are spread out, so a
        /// label cannot be assumed to exist for any member without checking.
        /// </summary>
        AgregarPreparacion,
        AgregarPersona,
        AgregarControlPersona,
        RecomendacionesProyecto,
        RecomendacionesMenu,
        RienConsulta,
        RienAsistente,
        RecomendacionesGuardar,
        RecomendacionesCargar,
        RestaurarProyecto,
        BackupProyecto,
        VerProyecto,
        VerCiclo,
        VerCicloMenus,
        VerGrupos,
        VerUtilizados,
        VerAportes,
        RestaurarPreparaciones,
        BackupPreparaciones,
        ImportarPreparacionesExcel,
        [Description("Reporte lista de mercado")]
        ReporteListaMercado,
        CicloCopiar,
        CicloPegar,
        CicloCortar,
        CicloBorrar,
        CicloExpandir,
        CicloContraer,
        [Description("Consultar las Recomendaciones de Ingesta de Energía y Nutrientes (RIEN)")]
        RecomendacionesRIEN,
        [Description("Calcular las recomendaciones nutricionales para grupos de personas")]
        CalcularRIEN,
        ComprarAhora,
        Contactenos,
        OpcionesProyecto,
        CentroSoporte,
        AgregarMenuPatron,
        AgregarElemento,
        AgregarElementoHermano,
        VerIntercambios,
        VerProblemas,
        VerSiguienteProblema,
        VerAnteriorProblema,
        FiltrarAlimentos,
        Videos,
        [Description("Precios de alimentos")]
        PreciosAlimentos,
        ConfigMenusPlus,
        CopiarPesoGrupo,
        AgregarAlimentoCQ,
        AgregarAlimentoPersonalizado,
        AgregarContenedorNutrientes,
        AgregarMenus,
        AgregarPlanAlimentacion,
        AgregarPreparacionPersonalizada,
        AgregarTiempoComida,
        AgregarVisita,
        AlimentosAdicionales,
        AnalizarCompararGrupos,
        /// <summary>
        /// Several members below have names close to earlier ones, for example SubirItem next to
        /// SubirElemento and EliminarElemento next to BorrarElemento. They are distinct values and
        /// compare unequal, so a check written for one does not match the other.
        /// </summary>
        BajarItem,
        Borrar,
        BorrarAlimento,
        BorrarObjetoSeleccionado,
        BuscarAlimento,
        CargarArchivo,
        CerrarCiclo,
        Compra,
        ContraerPocision,
        ConvertirAlimentoPersonalizado,
        CopiaSeguridad,
        Copiar,
        CopiarRequerimiento,
        Cortar,
        CreaModificaAlimentoPersonalizado,
        CrearMenuActual,
        Crear_alimento,
        CrearbackupPrecios,
        EliminarElemento,
        EstructuraMenus,
        ExpandirPocision,
        Exportar,
        ExportarArchivoExcel,
        ExportarExcel,
        ExportarPrecios,
        ExportarPreparaciones,
        ExportarReportes,
        GenerarBienvenida,
        GenerarExcelPasos,
        GenerarGrupoExcelPasos,
        GenerarReportes,
        ImportarArchivoExcel,
        ImportarPrecios,
        Intercambios,
        ListaAlimentosPersonalizados,
        Modificar,
        ModificarAlimento,
        ModificarMenu,
        MostrarBuscar,
        MostrarCiclo,
        MostrarConfigRemoto,
        MostrarDetalle,
        MostrarDobleVista,
        MostrarInformacionPersonas,
        MostrarNutrientes,
        MostrarPreciosAlimentos,
        MostrarProperiedades,
        MostrarRecomendacionesItem,
        MostrarUtilizados,
        MoverElementoDerecha,
        MoverElementoIzquierda,
        Opciones,
        OrdenarAlimentos,
        OrdenarItem,
        Pegar,
        PegarRequerimiento,
        PersonalizarAlimentosMenuActual,
        PreparacionesAdicionales,
        RecargarPreparacionPersonalizada,
        Restaurar,
        RestaurarCopiaSeguridad,
        RestaurarPrecios,
        SiguienteProblema,
        SubirItem,
        Sustituir,
        VerAlimentoPersonalizado,
        VerAyudaComandosPorVoz,
        VerificaProblemas,
        VisualizarMenus,
        /// <summary>
        /// These two names start with a lower-case letter. Enum name parsing is case-sensitive
        /// unless ignoreCase is requested, so any text that maps to them must keep that exact
        /// casing.
        /// </summary>
        pcosVerActualizaciones,
        vstAntropometria,
        /// <summary>
        /// AnteriorProblema is the last of 216 members, so it has the value 215. Adding a new
        /// action after it gives it 216 and leaves every existing number unchanged.
        /// </summary>
        AnteriorProblema
    }
}
