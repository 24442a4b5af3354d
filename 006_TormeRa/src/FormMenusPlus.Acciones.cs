using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EvleLia;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;
using TormeRa.Ayuda;

namespace TormeRa
{
    /// <summary>
    /// Acciones de la ventana principal: archivo, ayuda y licencia, además de las vistas,
    /// configuración y personalización (FormMenusPlus.3.cs).
    /// </summary>
    public partial class FormMenusPlus
    {
        public override void IniciarAcciones()
        {
            AccionesArchivo();
            AccionesAyuda();
            AccionesVer();
            AccionesConfiguracion();
            AccionesPersonalizar();
            AccionesHerramientas();
        }

        /// <summary>
        /// Las acciones que registra un módulo (el editor de menús) también se pueden ejecutar
        /// desde la ventana principal.
        /// </summary>
        internal void OnAgregarAccion(AccionGui accion)
        {
            ((Dictionary<AccionMenusPlus, AccionGui>)Acciones)[accion.AccionMenusPlus] = accion;
            Acciones.DoAgregarAccion(accion);
        }

        private void AccionesArchivo()
        {
            Acciones[AccionMenusPlus.NuevoProyecto] = new AccionGui
            {
                Nombre = "Nuevo proyecto",
                Titulo = "Nuevo",
                Descripcion = "Crea un proyecto de menús nuevo.",
                OnEjecutar = (a, o, e) => MostrarPanelNuevo(),
                Boton1 = btnNuevo2
            };

            Acciones[AccionMenusPlus.Abrir] = new AccionGui
            {
                Nombre = "Abrir proyecto",
                Titulo = "Abrir",
                Descripcion = "Abre un proyecto de menús (.mns).",
                OnEjecutar = (a, o, e) => AbrirProyecto(),
                Boton1 = miAbrirProyecto
            };

            Acciones[AccionMenusPlus.Guardar] = new AccionGui
            {
                Nombre = "Guardar proyecto",
                Titulo = "Guardar",
                Descripcion = "Guarda el proyecto de menús.",
                OnEjecutar = (a, o, e) => Guardar(false),
                Boton1 = miGuardarProyecto,
                Boton2 = btnGuardar2
            };

            Acciones[AccionMenusPlus.GuardarComo] = new AccionGui
            {
                Nombre = "Guardar proyecto como",
                Titulo = "Guardar como",
                Descripcion = "Guarda el proyecto de menús con otro nombre.",
                OnEjecutar = (a, o, e) => Guardar(true),
                Boton1 = miGuardarProyectoComo
            };

            Acciones[AccionMenusPlus.BackupProyecto] = new AccionGui
            {
                Nombre = "Copia de seguridad del proyecto",
                Titulo = "Copia de seguridad",
                Descripcion = "Crea una copia de seguridad del proyecto.",
                OnEjecutar = (a, o, e) => CopiaSeguridad(TTipoArchivo.Menus.ToString()),
                Boton1 = btnBackupProyecto
            };

            Acciones[AccionMenusPlus.RestaurarProyecto] = new AccionGui
            {
                Nombre = "Restaurar copia de seguridad del proyecto",
                Titulo = "Restaurar",
                Descripcion = "Abre un proyecto desde una de sus copias de seguridad.",
                OnEjecutar = (a, o, e) => RestaurarCopiaSeguridad(TTipoArchivo.Menus),
                Boton1 = btnRestaurarProyecto
            };

            Acciones[AccionMenusPlus.ImportarExcel] = new AccionGui
            {
                Nombre = "Importar menús desde Excel",
                Titulo = "Importar",
                Descripcion = "Importa un ciclo de menús desde un archivo de Excel.",
                OnEjecutar = (a, o, e) => ImportarExcel(a),
                Boton1 = btnImportarExcel
            };

            Acciones[AccionMenusPlus.ImportarMenusPlus] = new AccionGui
            {
                Nombre = "Volver a utilizar menús",
                Titulo = "Volver a utilizar menús",
                Descripcion = "Agrega al proyecto los menús de otro proyecto.",
                OnEjecutar = (a, o, e) => ImportarMenusPlus(a),
                Boton1 = btnImportarArchivo
            };

            Acciones[AccionMenusPlus.ExportarProyecto] = new AccionGui
            {
                Nombre = "Generar reportes",
                Titulo = "Generar reportes",
                Descripcion = "Genera los reportes de los menús desde las plantillas.",
                OnEjecutar = (a, o, e) => MostrarGenerarReportes(),
                Boton1 = miExportarMenus2,
                Boton2 = btnExportar,
                Boton3 = btnGenerarReportes
            };
        }

        private void AccionesAyuda()
        {
            Acciones[AccionMenusPlus.Registrar] = new AccionGui
            {
                Nombre = "Registrar licencia",
                Titulo = "Registrar",
                Descripcion = "Instala la licencia del programa.",
                OnEjecutar = (a, o, e) => EjecutarLicencia(),
                Boton1 = btnRegistrar
            };

            Acciones[AccionMenusPlus.Actualizar] = new AccionGui
            {
                Nombre = "Buscar actualizaciones",
                Titulo = "Buscar actualizaciones",
                Descripcion = "Consulta si hay una versión más reciente del programa.",
                OnEjecutar = (a, o, e) => WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/actualizaciones"),
                Boton1 = btnActualizar
            };

            Acciones[AccionMenusPlus.pcosVerActualizaciones] = new AccionGui
            {
                Nombre = "Ver actualizaciones",
                Titulo = "Ver actualizaciones",
                Descripcion = "Muestra las novedades de la versión disponible.",
                OnEjecutar = (a, o, e) => WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/actualizaciones")
            };

            Acciones[AccionMenusPlus.AcercaDe] = new AccionGui
            {
                Nombre = "Acerca de MenusPlus",
                Titulo = "Acerca de...",
                Descripcion = "Versión y licencia del programa.",
                OnEjecutar = (a, o, e) => FormUtil.MensajeOK(
                    $"MenusPlus {Application.ProductVersion}\r\nLicencia: {(Validar.EsTrial ? "versión de evaluación" : TipoLicencia.Nombre)}", "Acerca de MenusPlus"),
                Boton1 = btnAcercaDe,
                Boton2 = btnAcercaDe2
            };

            Acciones[AccionMenusPlus.SitioWeb] = new AccionGui
            {
                Nombre = "Sitio web",
                Titulo = "Sitio web",
                Descripcion = "Abre el sitio web del programa.",
                OnEjecutar = (a, o, e) => SitioWebCyteTro(),
                Boton1 = btnSitioWeb
            };

            Acciones[AccionMenusPlus.Manual] = new AccionGui
            {
                Nombre = "Manual de usuario",
                Titulo = "Manual",
                Descripcion = "Abre el manual de usuario.",
                OnEjecutar = (a, o, e) => MostrarManualUsuario(),
                Boton1 = btnManualUsuario
            };

            Acciones[AccionMenusPlus.CentroSoporte] = new AccionGui
            {
                Nombre = "Centro de soporte",
                Titulo = "Centro de soporte",
                Descripcion = "Abre el centro de soporte en línea.",
                OnEjecutar = (a, o, e) => WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example/soporte"),
                Boton1 = btnCentroSoporte
            };

            Acciones[AccionMenusPlus.Videos] = new AccionGui
            {
                Nombre = "Videos",
                Titulo = "Videos",
                Descripcion = "Videos de uso del programa.",
                OnEjecutar = (a, o, e) => VideosCyteTro(),
                Boton1 = btnVideos
            };
        }

        private void AccionesHerramientas()
        {
            Acciones[AccionMenusPlus.GenerarReportes] = new AccionGui
            {
                Nombre = "Reportes de menús",
                Titulo = "Reportes",
                Descripcion = "Genera los reportes de los menús desde las plantillas.",
                OnEjecutar = (a, o, e) => MostrarGenerarReportes()
            };

            Acciones[AccionMenusPlus.AnalizarCompararGrupos] = new AccionGui
            {
                Nombre = "Comparar grupos de personas",
                Titulo = "Comparar grupos",
                Descripcion = AyudaContextual.VerGrupos,
                OnEjecutar = (a, o, e) => Trabajo.VerGrupos(Trabajo.ControlMenus.ManArbol.VerGrupos)
            };

            btnArchivosGenerados.Click += (s, e) => MostrarArchivosGenerados();
            btnCarpetaPlantillas.Click += (s, e) => AbrirCarpetaReportes();
            btnEditorPlantillas.Click += (s, e) => ConfigurarDiseñadorReportes();
            btnHistoriaNutricional.Click += (s, e) => VerHistoriaNutricional();
            btnGraficoNutricional.Click += (s, e) =>
            {
                if (!dlgGraficoNutricional.Visible) dlgGraficoNutricional.Show(this);
                dlgGraficoNutricional.GraficoNutricional.ItemArbol = ItemArbol;
            };
        }
    }
}
