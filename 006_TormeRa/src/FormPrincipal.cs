/*
 * Base main window that handles project housekeeping: prompts to save or close a modified project,
 * a license check against the assembly version, and timestamped backup copies. It wires
 * file-server load events to a single shared progress dialog: the show event creates it, the
 * update events move its bar, and the close event disposes it. For price loads, the price list
 * control is also disabled until loading ends. A static helper keeps the navigation history in
 * Configuracion.PilaNavegacion. The window also owns the collection of GUI actions.
 */
using VelvaTix;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using MenusPlus.App.Tipos;
using TormeRa.Acciones;
using EvleLia;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using IxveLin.AnalisisQuimico;
using Microsoft.VisualBasic.FileIO;
using Infralution.Licensing.Forms;
using IxveLin.Servidores;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using IxveLin.Modelos;

namespace TormeRa
{
    /// <summary>
    /// Ventana principal de CyteTro
    /// </summary>
    public class FormPrincipal : MetroAppForm
    {
        #region Variables Públicas
        public string NombreArchivo;

        /// <summary>
        /// The progress dialog shared by CrearProgreso, ActualizarProgreso and CerrarProgreso; it
        /// stays null until the first show event.
        /// </summary>
        protected DlgCargaEstandar CargaEstandar;


        #endregion

        /// <summary>
        /// Returns 0 when there is nothing to save, 1 for Yes, 2 for No, and 3 for Cancel or any
        /// other answer, so callers must tell all four apart.
        /// </summary>
        public int PreguntarGuardarArchivo()
        {
            if (!Configuracion.Proyecto.Modificado)
            {
                return 0;
             }
            switch (FormUtil.MensajePreguntaSiNoCancel("¿Desea guardar el proyecto?", "Mensaje del sistema"))
            {
                case DialogResult.Yes:
                    return 1;
                case DialogResult.No:
                    return 2;
                default:
                    return 3;
            }
        }

        /// <summary>
        /// Closing is allowed without asking when the project is unmodified; otherwise only an
        /// explicit Yes allows it.
        /// </summary>
        public bool ConfirmarCerrarPrograma()
        {
            if (!Configuracion.Proyecto.Modificado)
            {
                return true;
            }

            if (FormUtil.MensajePreguntaSiNo("Ha hecho cambios en el proyecto. ¿Desea cerrar el programa?",
                    "Mensaje del sistema") == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }




        /// <summary>
        /// Returns true for a null license or one with ExpiryDate set. Otherwise the first
        /// comma-separated field of AuthenticationData must look like "key=YYYYMMDD", and that date
        /// plus one year is the limit. The build date is taken from the assembly version, with the
        /// second part as the year, the third as the month and the day fixed at 15. A build on or
        /// after the limit fails the check. Any parsing error, such as a missing "=" or a short
        /// date, returns false through the catch.
        /// </summary>
        protected static bool ValidarActualizacionVersion(AuthenticatedLicense _licen)
        {
            if (_licen == null)
                return true;

            string AuthenticationData = _licen.AuthenticationData;
            try
            {
                if (_licen.ExpiryDate != null)
                    return true;

                if (AuthenticationData == null)
                    return false;

                var valores = AuthenticationData.Split(',');
                var partes = valores[0].Split('=');
                DateTime fechaSubscripcion = new DateTime(Convert.ToInt32(partes[1].Substring(0, 4)) + 1, Convert.ToInt32(partes[1].Substring(4, 2)),
                    Convert.ToInt32(partes[1].Substring(6, 2)));

                var version = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                var fechaVersion = new DateTime(Convert.ToInt32(version[1]), Convert.ToInt32(version[2]), 15);


                if (fechaVersion >= fechaSubscripcion)
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Menus copies fileName into Backups\Menus. Preparaciones ignores fileName and copies the
        /// favorites file instead. AlmEstandar and Precios first save their current data and then
        /// leave the backup to MPUtil.
        /// </summary>
        public bool CrearBackup(string fileName, string nombreBackup = "", TTipoArchivo tipoArchivo = TTipoArchivo.Menus)
        {
            string ruta = "";
            switch (tipoArchivo)
            {
                case TTipoArchivo.Menus:
                    ruta = @"Backups\Menus";



                    break;
                case TTipoArchivo.Preparaciones:
                    ruta = @"Backups\Preparaciones";
                    return CrearBackup(ruta, Configuracion.ProyectoFavoritos.ArchivoFavoritos, nombreBackup);
                case TTipoArchivo.AlmEstandar:
                    MPUtil.GuardarAlimentosEstandar();
                    return MPUtil.CrearBackupAlmEstandar(nombreBackup);
                case TTipoArchivo.Precios:
                    MPUtil.GuardarPrecios();
                    return MPUtil.CrearBackupPrecios(nombreBackup);
            }
            return CrearBackup(ruta, fileName, nombreBackup);
        }

        public bool CrearBackup(string ruta, string fileName, string nombreBackup)
        {
            try
            {
                // The backup is named after nombreBackup, or the file's name without extension
                // when nombreBackup is empty, plus "_yyyyMMddHHmmss.mns". For example,
                // "Semana.mns" becomes "Semana_<timestamp>.mns". The .mns extension is added
                // whatever the source type.
                var ruta1 = MPUtil.ArchivoLocalUser(
                    (nombreBackup.Equals("") ? Path.GetFileNameWithoutExtension(fileName) : nombreBackup)
                    + $@"_{DateTime.Now:yyyyMMddHHmmss}.mns", ruta);
                // File.Copy does not overwrite, so two backups of the same name within one second
                // make the second one fail. That failure, like any other, is turned into a false
                // return value.
                File.Copy(fileName, ruta1);
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        internal static void SitioWebCyteTro()
        {
            WebUtil.EjecutarNavegador("http://www.sitio-nutricion.example");
        }

        internal static void VideosCyteTro()
        {
            WebUtil.EjecutarNavegador("https://www.youtube.com/channel/CANAL_DE_VIDEOS");
        }

        #region Métodos Protegidos

        /// <summary>
        /// Each call adds another set of handlers, so subscribing the same server twice would run
        /// each handler twice.
        /// </summary>
        protected void EventosCargueArchivo(ServidorArchivo servidorArchivo)
        {
            servidorArchivo.MostrarProgreso += ServidorFuentesCQ_MostrarProgreso;
            servidorArchivo.ActualizarProgresoAlimentos += ServidorFuentesCQ_ActualizarProgresoAlimentos;
            servidorArchivo.ActualizarProgresoPreparaciones += ServidorFuentesCQ_ActualizarProgresoPreparaciones;
            servidorArchivo.CerrarProgreso += ServidorFuentesCQ_CerrarProgreso;
        }

        protected void ServidorFuentesCQ_MostrarProgreso(object Sender, IndiceEventArgs e)
        {
            CrearProgreso("Cargando alimentos personalizados", e);
        }

        private void CrearProgreso(string tipo, IndiceEventArgs e)
        {
            try
            {
                var indice = e.Indice;
                // The Indice of the show event becomes the bar's maximum, so later update events
                // are expected to report positions up to that total.
                this.CargaEstandar = new DlgCargaEstandar() { Text = tipo, pbAlimentos = { Maximum = indice } };
                CargaEstandar.Show();
            }
            catch (Exception exception)
            {
                // Errors are shown to the user instead of propagating into the server that raised
                // the event.
                FormUtil.MensajeError(exception.AllMessages(), "Mostrar progreso carga alimento");
                
            }
        }

        protected void ServidorFuentesCQ_CerrarProgreso(object sender, EventArgs e)
        {
            CerrarProgreso();
        }

        private void CerrarProgreso()
        {
            try
            {
                // Guards against a close event that arrives without a prior show event.
                if (CargaEstandar == null)
                    return;
                CargaEstandar.Close();

                CargaEstandar.Dispose();
            }
            catch (Exception exception)
            {
                FormUtil.MensajeError(exception.AllMessages(), "Progreso carga alimentos");
            }
        }

        /// <summary>
        /// Preparation progress events are subscribed but deliberately ignored.
        /// </summary>
        protected void ServidorFuentesCQ_ActualizarProgresoPreparaciones(object Sender, IndiceEventArgs e)
        {
        }

        protected void ServidorFuentesCQ_ActualizarProgresoAlimentos(object sender, IndiceEventArgs e)
        {
            ActualizarProgreso(e);
        }

        private void ActualizarProgreso(IndiceEventArgs e)
        {
            try
            {
                var indice = e.Indice;
                this.CargaEstandar.pbAlimentos.Value = indice;
                // Lets the dialog repaint while the load keeps the UI thread busy.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception exception)
            {
                FormUtil.MensajeError(exception.AllMessages(), "Progreso carga alimentos");
            }
        }


        protected void EventosCargueArchivoPrecios(ServidorArchivo servidor)
        {
            servidor.MostrarProgreso += ServidorPrecios_MostrarProgreso;
            servidor.ActualizarProgresoAlimentos += ServidorPrecios_ActualizarProgresoAlimentos;
            servidor.ActualizarProgresoPreparaciones += ServidorFuentesCQ_ActualizarProgresoPreparaciones;
            servidor.CerrarProgreso += ServidorPrecios_CerrarProgreso;
        }

        protected void ServidorPrecios_MostrarProgreso(object Sender, IndiceEventArgs e)
        {
            CrearProgreso("Cargando alimentos personalizados", e);
            // The price list control stays disabled until the matching close event re-enables it.
            TormeRa.FormMenusPlus.Principal.ControlListadosPrecios.Enabled = false;
        }

        protected void ServidorPrecios_ActualizarProgresoAlimentos(object sender, IndiceEventArgs e)
        {
            ActualizarProgreso(e);
        }

        protected void ServidorPrecios_CerrarProgreso(object sender, EventArgs e)
        {
            CerrarProgreso();
            TormeRa.FormMenusPlus.Principal.ControlListadosPrecios.Enabled = true;
        }
        #endregion


        /// <summary>
        /// Records a visit in the navigation history and returns the new node, or null when nothing
        /// is recorded. Additional nodes and their children are recorded as their meal plan, and
        /// adequacy or recommendation items as their container. Routes built with the "&gt; "
        /// separator act as the identity of each entry.
        /// </summary>
        public static NodoNavegacion ActualizarPilaNavegacion(CIAItemArbol itemArbol, TipoFormulario formulario)
        {
            if (itemArbol == null)
            {
                return null;
            }

            if (itemArbol.EsNodoAdicional() || itemArbol.EsHijoNodoAdicional())
            {
                var planAlimentacion = itemArbol.GetPlanAlimentacion();
                if (planAlimentacion == null)
                {
                    return null;
                }
                itemArbol = planAlimentacion;
            }

            if (itemArbol is CIAAdecuacion || itemArbol is CIARecomendaciones)
            {
                itemArbol = (CIAItemArbol)itemArbol.Contenedor;
            }


            // Index 0 is the most recently pushed node. Revisiting the top entry, or the entry
            // currently selected while moving back through history, adds nothing.
            if (Configuracion.PilaNavegacion.Count > 0 && Configuracion.PilaNavegacion.ElementAt(0).Ruta.Equals(itemArbol.Ruta("> ")))
            {
                return null;
            }
            if (Configuracion.PilaNavegacion.Count > 0 && Configuracion.NodoActualPilaNavegacion != -1 && Configuracion.PilaNavegacion.ElementAt(Configuracion.NodoActualPilaNavegacion).Ruta.Equals(itemArbol.Ruta("> ")))
            {
                return null;
            }
            // A value of -1 means the user is at the top. Otherwise the selected node and
            // everything pushed after it are discarded. For example, with entries A (top), B, C
            // and the selection at index 1, A and B are popped, and pushing N leaves N, C.
            if (Configuracion.NodoActualPilaNavegacion != -1)
            {
                for (int i = 0; i < Configuracion.NodoActualPilaNavegacion + 1; i++)
                {
                    Configuracion.PilaNavegacion.Pop();
                }
            }

            NodoNavegacion node = new NodoNavegacion()
            {
                Formulario = formulario,
                Herencia = itemArbol.Herencia,
                Ruta = itemArbol.Ruta("> ")
            };
            Configuracion.PilaNavegacion.Push(node);
            // The new entry becomes the current position, so history browsing starts over from the
            // top.
            Configuracion.NodoActualPilaNavegacion = -1;

            return node;
        }


        /// <summary>
        /// Obtiene el proyecto de menús actual de la aplicación.
        /// </summary>
        public CProyectoMenus Proyecto
        {
            get
            {
                return Configuracion.Proyecto;
            }
        }

        #region Métodos Públicos verirtuales
        /// <summary>
        /// Hook for derived windows to register their actions. It does nothing here.
        /// </summary>
        public virtual void IniciarAcciones()
        {
        }
        #endregion

        /// <summary>
        /// Drops every action registered in Acciones.
        /// </summary>
        public void FinalizarAcciones()
        {
            this.Acciones.Clear();
        }

        #region Propiedades
        protected object _lockAccion = new object();

        /// <summary>
        /// Obtiene las acciones de la interfaz gráfica de usuario(gui)
        /// de la ventana.
        /// </summary>
        public AccionesGui Acciones { get; } = new AccionesGui();
        #endregion
    }
}
