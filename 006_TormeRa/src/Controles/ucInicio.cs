/*
 * Runs the start page: a greeting by time of day, a list of recent projects, a list of example
 * projects, and tiles that hand work off to Mp. Recent and example entries are ButtonItems whose
 * Tag holds what a click needs: a RecentDoc for a recent file, or an example's base file name. The
 * click handlers read that Tag back, so no separate list is kept. Most tile handlers run an entry
 * of Mp.Acciones. Load copies tooltips from Mp's buttons, so Mp must be assigned before the
 * control loads. CargarEjemplos and ProyectosRecientesCargarInicio clear their panel before
 * refilling it, so calling them again does not duplicate entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxveLin.Extensiones;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using MenusPlus.Domain.Tipos;
using TormeRa.Clases;
using TormeRa.Properties;
using EvleLia;

namespace TormeRa.Controles
{
    public partial class ucInicio : UserControl
    {
        /// <summary>
        /// Set once in the constructor; true only when the control is hosted by the Visual Studio
        /// designer.
        /// </summary>
        readonly bool _designMode;
        /// <summary>
        /// One recent-file row. Text is the file name, ExtraText the full path used to reopen it,
        /// and Modificado the last write time shown on the right.
        /// </summary>
        public class RecentDoc 
        {
            public string Text;
            public string ExtraText;
            public DateTime Modificado;
        }
        internal FormMenusPlus Mp;

        public ucInicio()
        {
            InitializeComponent();

            // InitializeComponent must run first, because the tooltip calls below need
            // superTooltip1 and the buttons it creates.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            // At design time the constructor stops here, leaving the tooltips set in
            // InitializeComponent in place.
            if (_designMode) return;
            // Replaces the tooltip set in InitializeComponent for btnMenusComidas with resource
            // text and image.
            superTooltip1.SetSuperTooltip(btnMenusComidas, new SuperTooltipInfo("Proyecto de menús con tiempos de comida y grupos de alimentos",  "",Resources.Nuevo_Proyecto_Comidas, Resources._2019_01_23_12h31_181,null,eTooltipColor.White));
            superTooltip1.SetSuperTooltip(btnMenuSinComidas, new SuperTooltipInfo("Proyecto de menús básico", "",Resources.Nuevo_Proyecto_Basico, Resources._2019_01_23_12h10_21, null, eTooltipColor.White));
        }

        private void btnAreaTrabajo_Click(object sender, EventArgs e)
        {
            Mp.MostrarAreaTrabajo();
        }

        private void btnSitioWeb_Click(object sender, EventArgs e)
        {
            FormPrincipal.SitioWebCyteTro();
        }


        private void btnManualUsuario_Click(object sender, EventArgs e)
        {
            try
            {
                // finalmente muestra el archivo de ayuda
                Help.ShowHelp(this, "CyteTro7.chm");
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ArbolUtil.AllMessages(ex), "Manual de usuario");
            }
        }

        /// <summary>
        /// Fills Mp.NuevoProyectoControl.panelPlantillas with one button per *.mns file in the
        /// common-documents Ejemplos folder.
        /// </summary>
        internal void CargarEjemplos()
        {
            var nuevo = Mp.NuevoProyectoControl;
            var img = Mp.ilSmall.Images.IndexOfKey(Iconos.MenusPlus);
            var d = new DirectoryInfo(MPUtil.DirectorioCommonDocs("Ejemplos"));
            var archivos = d.GetFiles("*.mns");
            nuevo.panelPlantillas.Items.Clear();
            foreach (var o in archivos)
            {
                var nombre = Path.GetFileNameWithoutExtension(o.Name);
                // Files whose name begins with "~$" are skipped. For example, "~$Dieta.mns" is
                // left out while "Dieta.mns" is listed as "Dieta".
                if (nombre != null && nombre.StartsWith("~$")) continue;
                nuevo.panelPlantillas.Items.Add(CrearPlantillaProyecto(nombre));
            }
        }

        BaseItem CrearPlantillaProyecto(string item)
        {
            var b = new ButtonItem()
            {
                ForeColor = Color.Black,
                ButtonStyle = eButtonStyle.ImageAndText,
                ImagePosition = eImagePosition.Left,
            };
            b.Text = item;
            b.Image = Mp.ilSmall.Images[Iconos.MenusPlus];
            b.Click += DoAbrirEjemplo;
            // The Tag is only the base name without folder or extension. ImportarProyectoEjemplo
            // rebuilds the path from it, so the folder used here and there must stay the same.
            b.Tag = item;
            return b;
        }        

        private void DoAbrirEjemplo(object sender, EventArgs e)
        {
            var archivo = (sender as ButtonItem)?.Tag as string;
            ImportarProyectoEjemplo(archivo);
        }

        /// <summary>
        /// The steps run in a fixed order. The loader must be ready, any edit is cancelled, and the
        /// user may save the current project. If either check returns false, the import stops
        /// before anything is loaded.
        /// </summary>
        void ImportarProyectoEjemplo(string archivo)
        {
            // For archivo "Dieta" this yields the Ejemplos folder, then "\Dieta.mns".
            var nombreCompleto = MPUtil.DirectorioCommonDocs("Ejemplos") + "\\" + archivo + ".mns";
            try
            {
                if (!Mp.CargarManejadorMenus())
                    return;

                Mp.CancelarEdicion();

                if (!Mp.GuardarProyecto("¿Desea guardar el proyecto?"))
                    return;

                // NombreArchivo is cleared both before and after loading. It ends empty and the
                // project is marked modified, so the opened example has no file name of its own.
                Mp.NombreArchivo = "";

                Mp.CargarProyecto(nombreCompleto);
                Mp.NombreArchivo = "";
                Mp.ProyectoModificado(true);
                Mp.MostrarAreaTrabajo();
                Mp.NuevoProyectoControl.CerrarPanel();
            }
            catch (Exception e)
            {
                // Any exception from the steps above is shown as one error message titled
                // "Importar Ejemplos", and the method returns normally.
                FormUtil.MensajeError(ArbolUtil.AllMessages(e), "Importar Ejemplos");
            }
        }

        /// <summary>
        /// Rebuilds panelRecientes from Mp.tsMruList after RemoverArchivosInvalidos has pruned the
        /// list. Entries appear in the list's order. An exception ends the loop silently, keeping
        /// whatever rows were already added.
        /// </summary>
        internal void ProyectosRecientesCargarInicio()
        {
            try
            {
                var imgFolder = Mp.ilSmall.Images.IndexOfKey(Iconos.MenusPlus);
                Mp.tsMruList.RemoverArchivosInvalidos();
                panelRecientes.Items.Clear();
                foreach (string archivo in Mp.tsMruList.MruList)
                {
                    var nombre = Path.GetFileName(archivo);
                    var documentos = Path.GetDirectoryName(archivo) ?? "";
                    // The file's last write time is what the row shows as its modification date.
                    var creado = File.GetLastWriteTime(archivo);
                    var mydocs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    documentos.Replace(mydocs, @"Mis Documentos");
                    var o = new RecentDoc
                    {
                        Text = nombre,
                        ExtraText = archivo,
                        Modificado = creado
                    };
                    panelRecientes.Items.Add(CreateMruFileView(o));
                }
                var cntRecientes = Mp.tsMruList.MruList.Count;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds one row in an ItemDockContainer. The date label is added first and docked right.
        /// The button is added last, so LastChildFill gives it the remaining width.
        /// </summary>
        BaseItem CreateMruFileView(RecentDoc item)
        {
            ItemDockContainer d = new ItemDockContainer { LastChildFill = true};
            LabelItem detalle = new LabelItem {Text = item.Modificado.ToShortDateString()};
            d.SetDock(detalle, eItemDock.Right);
            d.SubItems.Add(detalle);
            ButtonItem b = new ButtonItem
            {
                ForeColor = Color.Black,
                ButtonStyle = eButtonStyle.ImageAndText,
                ImagePosition = eImagePosition.Left,
            };
            // The markup shows two lines. For "C:\Proyectos\Dieta.mns" the first line is
            // "Dieta.mns" and the second is that full path in gray.
            b.Text = $"{item.Text}<br/><font color=\"Gray\">{item.ExtraText}</font>";
            b.Tooltip = item.ExtraText;
            b.Image = Mp.ilSmall.Images[Iconos.MenusPlus];
            b.Click += DoAbrirDoc2;
            b.Tag = item;
            d.SubItems.Add(b);
            return d;
        }

        /// <summary>
        /// Opens the path stored in the row's RecentDoc, then closes Mp's recent panel and
        /// collapses the application button menu.
        /// </summary>
        private void DoAbrirDoc2(object sender, EventArgs e)
        {
            var archivo = (sender as ButtonItem)?.Tag as RecentDoc;
            Mp.tsMruList.AbrirArchivo(archivo.ExtraText);
            Mp.recienteControl.CerrarPanel();
            Mp.metroAppButton.Expanded = false;
        }

        private void tileAyuda_Click(object sender, EventArgs e)
        {
            Mp.MostrarPanelAyuda();
        }

        /// <summary>
        /// Shared by tileNuevoProyecto and the "Más plantillas" toolbar button, as wired in
        /// InitializeComponent.
        /// </summary>
        private void tileNuevoProyecto_Click(object sender, EventArgs e)
        {
            Mp.MostrarPanelNuevo();
        }

        /// <summary>
        /// Shared by tileAbrir and the "Más proyectos" button under the recent list.
        /// </summary>
        private void tileAbrir_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Abrir].Ejecutar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }
        private void tileGuardar_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Guardar].Ejecutar();
        }

        private void tileBackup_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.BackupProyecto].Ejecutar();
        }

        private void tileRestaurar_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.RestaurarProyecto].Ejecutar();
        }

        private void tileImportar_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.ImportarExcel].Ejecutar();
        }

        private void tileLicencia_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Registrar].Ejecutar();
        }

        private void tileExportar_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.ExportarProyecto].Ejecutar();
        }

        private void titleSitioWeb_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.SitioWeb].Ejecutar();
        }

        private void tileManual_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Manual].Ejecutar();
        }

        private void tileContactenos_Click(object sender, EventArgs e)
        {
            WebUtil.EjecutarNavegador("http://www.nutrition-planner.example/cont%C3%A1ctenos/");
        }

        private void tileProxy_Click(object sender, EventArgs e)
        {
            FormMenusPlus.ConfigurarProxy();
        }

        private void tileOpciones_Click(object sender, EventArgs e)
        {
            FormMenusPlus.Principal.ConfigurarUbicacionArchivos();
        }

        private void tileDiseñadorPlantillas_Click(object sender, EventArgs e)
        {
            FormMenusPlus.Principal.ConfigurarDiseñadorReportes();
        }

        private void tileCarpetaPlantillas_Click(object sender, EventArgs e)
        {
            FormMenusPlus.Principal.AbrirCarpetaReportes();
        }

        private void tileActualizar_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Actualizar].Ejecutar();
        }

        private void tileInformación_Click(object sender, EventArgs e)
        {
            Mp.CargarPropiedadesProyecto();
        }

        private void tileRecientes_Click(object sender, EventArgs e)
        {
            Mp.MostrarRecientes();
        }

        private void tileTutCrearMenu_Click(object sender, EventArgs e)
        {
            WebUtil.EjecutarNavegador("http://www.nutrition-planner.example/soporte/tutoriales/crear-menu/");
        }

        private void tileTodosTutoriales_Click(object sender, EventArgs e)
        {
            WebUtil.EjecutarNavegador("http://www.nutrition-planner.example/soporte/tutoriales");
        }

        /// <summary>
        /// The tutorial tiles carry Tag strings "1" to "8", and each Tag picks the URL at position
        /// Tag minus one. Their order in the container does not matter. metroTileItem6 comes before
        /// metroTileItem5 there, yet Tag "6" still opens the sixth URL (index 5).
        /// </summary>
        void OnTutorialClic(object sender, EventArgs e)
        {
            string[] tutoriales = {
                @"https://www.nutrition-planner.example/documentacion/html/NuevoProyecto.html",
                @"https://www.nutrition-planner.example/documentacion/html/Agregandomenus.html",
                @"https://www.nutrition-planner.example/documentacion/html/AgregandoPreparaciones1.html",
                @"https://www.nutrition-planner.example/documentacion/html/AgregandoAlimentos2.html",
                @"https://www.nutrition-planner.example/documentacion/html/Recomendaciones1.html",
                @"https://www.nutrition-planner.example/documentacion/html/ImportandoListadodeMenusdeunarch.html",
                @"https://www.nutrition-planner.example/documentacion/html/ExportarMenus.html",
                @"https://www.nutrition-planner.example/documentacion/html/ActivacionporInternet.html",
            };


            var t = (sender as MetroTileItem)?.Tag;
            var i = Convert.ToInt32(t);
            WebUtil.EjecutarNavegador(tutoriales[i-1]);
        }

        private void tileCentroSoporte_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.CentroSoporte].Ejecutar();
        }

        private void tileComprarCyteTro_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Compra].Ejecutar();
        }

        /// <summary>
        /// Each call copies the tooltip of one of Mp's buttons onto the matching tile. This needs
        /// Mp and those buttons to exist when the control first loads.
        /// </summary>
        private void ucInicio_Load(object sender, EventArgs e)
        {
            Mp.ReutilizarTooltip(Mp.btnNuevo2, tileNuevoProyecto);
            Mp.ReutilizarTooltip(Mp.miAbrirProyecto, tileAbrir);
            Mp.ReutilizarTooltip(Mp.btnImportarExcel, tileImportar);
            Mp.ReutilizarTooltip(Mp.btnRestaurarProyecto, tileRestaurar);
            Mp.ReutilizarTooltip(Mp.btnActualizar, tileActualizar);
            Mp.ReutilizarTooltip(Mp.btnRegistrar, tileLicencia);
            Mp.ReutilizarTooltip(Mp.btnComprar, tileComprarCyteTro);
            Mp.ReutilizarTooltip(Mp.btnManualUsuario, tileManual);
            Mp.ReutilizarTooltip(Mp.btnCentroSoporte, tileCentroSoporte);
            Mp.ReutilizarTooltip(Mp.btnSitioWeb, tileSitioWeb);
            Mp.ReutilizarTooltip(Mp.btnContactenos2, tileContactenos);
            Mp.ReutilizarTooltip(Mp.btnVideos, tileVideos);
        }

        /// <summary>
        /// Runs whenever visibility changes, so the greeting reflects the hour each time the page
        /// is shown.
        /// </summary>
        private void ucInicio_VisibleChanged(object sender, EventArgs e)
        {
            var fechaHora = DateTime.Now;
            switch (fechaHora.Hour)
            {
                // Hours 6 to 11 give "Buenos días" and 12 to 17 give "Buenas tardes". For example,
                // 17:59 has Hour 17, which gives tardes, and 18:00 falls to the default.
                case var n when n >= 6 && n < 12:
                    lblMensaje.Text = "Buenos días";
                    break;
                case var n when n >= 12 && n < 18:
                    lblMensaje.Text = "Buenas tardes";
                    break;
                // Covers 18 to 23 and also 0 to 5, so 03:00 shows "Buenas noches".
                default:
                    lblMensaje.Text = "Buenas noches";
                    break;
            }
        }

        private void btnMenuSinComidas_Click(object sender, EventArgs e)
        {
            // The basic-menus button passes true, and btnMenusComidas below passes false to the
            // same Mp method.
            Mp.NuevoProyectoMenus(true);
        }

        private void btnMenusComidas_Click(object sender, EventArgs e)
        {
            Mp.NuevoProyectoMenus(false);
        }

        private void tileVideos_Click(object sender, EventArgs e)
        {
            Mp.Acciones[AccionMenusPlus.Videos].Ejecutar();
        }
    }
}
