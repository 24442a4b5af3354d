/*
 * Lists the price-list files (*.est) found in the prices folder, plus one fixed "[ Alimentos
 * personalizados ]" entry, in this control's list box and in the main form's price combo box, and
 * handles adding, duplicating, renaming, deleting, editing and reloading them. The chosen file's
 * path is kept in Configuracion.ArchivoPrecios and loaded through the ServidorListaPrecios from
 * Configuracion. After a load, ActualizarPreciosAlimentos writes a price into every food and
 * refreshes the main form's trees. CargarListasPrecios fills the name-to-folder map, so it must
 * run before any path lookup. Selecting the custom entry clears the path and sets every food price
 * to null, and editing, renaming and deleting refuse to run while it is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevComponents.DotNetBar;
using System.IO;
using IxveLin.AnalisisQuimico;
using System.Windows.Forms;
using IxveLin.Servidores;
using IxveLin.Clases;
using TormeRa.Dialogos;
using System.Data;
using EvleLia;
using IxveLin;
using TormeRa.Clases.Opciones;
using IxveLin.Extensiones;
using IxveLin.Modelos;

namespace TormeRa.Modulos.Precios {
    public partial class ucListadosPrecios :
        TormeRa.Paneles.UserPanel {
        
        #region Campos privados

        /// <summary>
        /// Set once in the constructor: true when the control is being created by the Windows Forms
        /// designer.
        /// </summary>
        private bool _designMode;
        /// <summary>
        /// Maps a file name without extension to the folder that holds it. It is null until the
        /// first CargarListasPrecios, so ObtenerRutaPlantilla and ObtenerRuta need that call first.
        /// </summary>
        private Dictionary<string, string> _plantillas;

        #endregion

        #region Propiedades de acceso

        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        /// <summary>
        /// Read from Configuracion on every access, not cached in the control.
        /// </summary>
        private ServidorListaPrecios _servidor => Configuracion.ServidorPrecios;

        /// <summary>
        /// Unlike Configuracion.ArchivoPrecios, which is a path string, this is the selected list
        /// item. With nothing selected it rebuilds the lists first, and that rebuild selects either
        /// the entry matching the configured file or the custom-foods entry.
        /// </summary>
        private ArchivoPlantilla ArchivoPrecios {
            get {
                if (lboxPrecios.SelectedItem == null)
                    CargarListasPrecios();
                return lboxPrecios.SelectedItem as ArchivoPlantilla;
            }
        }

        /// <summary>
        /// The custom-foods entry is the only item built with Tipo "ALIMENTOS", and it has no file
        /// behind it.
        /// </summary>
        private bool EsPreciosAlimentosEstandarizados =>
            ArchivoPrecios.Tipo == "ALIMENTOS";

        #endregion

        #region Métodos de instancia

        public ucListadosPrecios() {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        /// <summary>
        /// The panel is closed through the main form's modal-panel handling, not by disposing it
        /// here.
        /// </summary>
        internal override void CerrarPanel() {
            Mp.CloseModalPanel(Mp.ControlListadosPrecios);
        }

        /// <summary>
        /// The default name is "Precios_" followed by the current year, month, day, hour, minute
        /// and second as 14 digits. The callback returns false when the user declines to overwrite,
        /// and true once the file is written.
        /// </summary>
        public void AgregarListaPrecios() {
            Mp.PreguntarNombreArchivo(
                "Ingrese el nombre de la lista de precios",
                "Nueva lista de de precios",
                $"Precios_{DateTime.Now:yyyyMMddHHmmss}",
                (archivo) => {
                    archivo = PathArchivo(archivo);
                    if (File.Exists(archivo)) {
                        if (FormUtil.MensajePreguntaSiNo("Ya existe el archivo '"
                                + archivo + "'\r\n¿Desea reemplazarlo?",
                                "MenusPlus 8") == DialogResult.No) {
                            //Operación cancelada por el usuario
                            return false;
                        }
                    }
                    // The server is emptied and saved, so an existing file the user agreed to
                    // replace becomes an empty list.
                    _servidor.Nuevo();
                    _servidor.Guardar(archivo);
                    CargarArchivoPrecios(archivo);
                    // The rebuild runs after the configured path points at the new file, so the
                    // new entry appears and is selected.
                    CargarListasPrecios();
                    return true;
                });
        }
        
        /// <summary>
        /// Scans only the top level of Mp.PathPrecios. A file name such as "~$x.est" is skipped,
        /// and every other name without extension becomes a key.
        /// </summary>
        private Dictionary<string, string> BuscarArchivosPrecios() {
            var opciones = OpcionesMenusPlus.Instance;
            var lista = new Dictionary<string, string>();
            var dirPrecios = new DirectoryInfo(Mp.PathPrecios);
            foreach (var archivo in dirPrecios.GetFiles("*.est")) {
                var nombre = Path.GetFileNameWithoutExtension(archivo.Name);
                if (nombre.StartsWith("~$")) {
                    //Ignorar archivos ocultos o temporales
                } else {
                    lista.Add(nombre, Path.GetDirectoryName(archivo.FullName));
                }
            }
            return lista;
        }

        public void ModificarListaPrecios() {
            // The file is reloaded before the password check so that HashPassword reflects the
            // file on disk. A blank answer cancels without a message.
            if (ErrorAlimentosPersonalizados()) return;
            CargarPrecios();
            if (!string.IsNullOrWhiteSpace(_servidor.HashPassword)) {
                var password = MPInputBox.Show(
                    "El archivo este protegido", "Contraseña", "", null, true, null);
                if (string.IsNullOrWhiteSpace(password)) return;
                if (password.CalcularHash() != _servidor.HashPassword) {
                    FormUtil.MensajeAlerta(
                        "La contraseña es incorrecta.", "Proteger archivo");
                    return;
                }
            }
            // Prices are reapplied after the dialog closes, whatever the user did in it.
            var lista = new PageListaPrecios();
            FormUtil.MostrarDialogo(lista);
            ActualizarPreciosAlimentos((f) => _servidor.BuscarPrecio(f));
            lista.Dispose();
        }

        /// <summary>
        /// Cargar precios en segundo plano
        /// </summary>
        public void CargarActualizarPrecios() {
            // Disabling the list stops the user from changing the selection while the file loads
            // and prices are applied.
            lboxPrecios.Enabled = false;
            CargarPrecios();
            ActualizarPreciosAlimentos((f) => _servidor.BuscarPrecio(f));
            lboxPrecios.Enabled = true;
        }

        public void DuplicarListaPrecios() {
            // With the custom entry selected, the standard foods file is copied instead of the
            // configured price file.
            var archivoPrecios = Configuracion.ArchivoPrecios;
            if (EsPreciosAlimentosEstandarizados) {
                archivoPrecios = Configuracion.ArchivoAlimentosEstandar;
            }
            Mp.PreguntarNombreArchivo(
                "Ingrese el nombre de la lista de precios",
                "Duplicar lista de precios",
                $"Precios_{DateTime.Now:yyyyMMddHHmmss}",
                (archivo) => {
                    archivo = PathArchivo(archivo);
                    if (File.Exists(archivo)) {
                        if (FormUtil.MensajePreguntaSiNo("Ya existe el archivo '"
                                + archivo + "'\r\n¿Desea reemplazarlo?",
                                "MenusPlus 8") == DialogResult.No) {
                            //Operación cancelada por el usuario
                            return false;
                        }
                    }
                    // Overwrite is allowed here because the user has already confirmed any
                    // replacement.
                    File.Copy(archivoPrecios, archivo, true);
                    CargarArchivoPrecios(archivo);
                    CargarListasPrecios();
                    return true;
                });
        }

        /// <summary>
        /// El procedimiento cambia el nombre de la lista de precios actual 
        /// </summary>
        public void CambiarNombreListaPrecios() {
            if (ErrorAlimentosPersonalizados()) return;
            var archivoPrecios = Configuracion.ArchivoPrecios;
            // A missing file, for example one removed outside the program, falls back to the
            // default empty prices instead of prompting.
            if (!File.Exists(archivoPrecios)) {
                CargarPreciosDefecto();
                return;
            }
            Mp.PreguntarNombreArchivo(
                "Ingrese el nuevo nombre de la lista de precios",
                "Cambiar el nombre",
                Path.GetFileNameWithoutExtension(archivoPrecios),
                (archivo) => {
                    archivo = PathArchivo(archivo);
                    // Exact string comparison: an unchanged name returns false and nothing is
                    // moved.
                    if (archivoPrecios == archivo) return false;
                    if (File.Exists(archivo)) {
                        if (FormUtil.MensajePreguntaSiNo("Ya existe el archivo '"
                                + archivo + "'\r\n¿Desea reemplazarlo?",
                                "MenusPlus 8") == DialogResult.No) {
                            //Operación cancelada por el usuario
                            return false;
                        }
                        // The target is deleted first because File.Move does not overwrite an
                        // existing file.
                        File.Delete(archivo);
                    }
                    File.Move(archivoPrecios, archivo);
                    // The configured path is updated before the rebuild so the selection follows
                    // the renamed file.
                    Configuracion.ArchivoPrecios = archivo;
                    CargarListasPrecios();
                    return true;
                });
        }
        
        /// <summary>
        /// El procedimiento elimina la lista de precios actual
        /// </summary>
        public void EliminarListaPrecios() {
            if (ErrorAlimentosPersonalizados()) return;
            var archivoPrecios = Configuracion.ArchivoPrecios;
            if (!File.Exists(archivoPrecios)) {
                CargarPreciosDefecto();
                return;
            }
            if (FormUtil.MensajePreguntaSiNo("¿Desea eliminar la lista de precios'"
                + archivoPrecios + "'?", "MenusPlus 8") == DialogResult.No) return;
            File.Delete(archivoPrecios);
            // Clearing the path makes the rebuild select the custom-foods entry.
            CargarPreciosDefecto();
        }

        #endregion

        #region SeleccionarListaPrecios

        public void SeleccionarListaPrecios() {
            var precio = lboxPrecios.SelectedItem as ArchivoPlantilla;
            if (precio == null) return;
            var rutaPrecio = "";
            // The custom entry keeps an empty path, which makes CargarArchivoPrecios reset all
            // prices to null. Any other name must be a key of _plantillas.
            if (precio.Tipo != "ALIMENTOS") {
                var nombre = precio.Archivo;
                rutaPrecio = ObtenerRutaPlantilla(nombre);
            }
            CargarArchivoPrecios(rutaPrecio);
        } 
        #endregion

        #region ActualizarPreciosAlimentos

        /// <summary>
        /// Este procedimiento actualiza los precios de los alimentos
        /// </summary>
        public void ActualizarPreciosAlimentos(
            Func<CIAFuenteCQ, CIAAlimento> buscarPrecio) {
            // A callback result of null clears a food's price. Clients are synchronized only after
            // every food has its new price.
            foreach (CIAFuenteCQ fuente in MPUtil.TotalAlimentos()) {
                CIAAlimento precio = buscarPrecio(fuente);
                fuente.PrecioFuente = precio;
            }
            foreach (var cliente in MPUtil.TotalServidoresAlimentos()) {
                cliente.SincronizarClientes();
            }
            FormMenusPlus.Principal.ActualizarArboles(true);
        }
        
        #endregion

        #region CargarPrecios
        #region CargarArchivoPrecios

        private void CargarArchivoPrecios(string archivo) {
            // Set first because CargarPrecios reads the file path from Configuracion. The empty
            // path clears food prices without loading or emptying the server.
            Configuracion.ArchivoPrecios = archivo;
            if (archivo == "") {
                //Vuelve a cargar los cálculos de los precios por defecto
                ActualizarPreciosAlimentos((f) => null);
                return;
            }
            CargarActualizarPrecios();
        }

        #endregion

        #region CargarListasPrecios

        public void CargarListasPrecios() {
            List<ArchivoPlantilla> ConstruirListaPrecios(
                ArchivoPlantilla inicial) {
                var lista = new List<ArchivoPlantilla> {
                    inicial
                };
                // Every file becomes a "PRECIO" entry. The position of the custom entry depends
                // only on ComparacionArchivo.
                foreach (var key in _plantillas.Keys.ToArray()) {
                    var plantilla = new ArchivoPlantilla(
                        key, "PRECIO");
                    lista.Add(plantilla);
                }
                lista.Sort(ArchivoPlantilla.ComparacionArchivo);
                return lista;
            }
            void SeleccionarArchivoActual(ArchivoPlantilla inicial) {
                // Matching uses the name without extension. For example, ...\Precios\Carnes.est
                // matches the entry "Carnes", while an empty path matches nothing and selects the
                // custom entry.
                var nombreArchivo = Path.GetFileNameWithoutExtension(
                    Configuracion.ArchivoPrecios);
                var encontrado = lboxPrecios.Items
                    .Cast<ArchivoPlantilla>()
                    .FirstOrDefault((p) => p.Archivo == nombreArchivo);
                if (encontrado == null) {
                    lboxPrecios.SelectedItem = inicial;
                    Mp.cboxPrecios.SelectedItem = inicial;
                } else {
                    lboxPrecios.SelectedItem = encontrado;
                    Mp.cboxPrecios.SelectedItem = encontrado;
                }
            }
            lock (this) {
                try {
                    _plantillas = BuscarArchivosPrecios();
                    var alimentosPersonalizados = new ArchivoPlantilla(
                        "[ Alimentos personalizados ]", "ALIMENTOS");
                    var lista = ConstruirListaPrecios(alimentosPersonalizados);
                    // While updates are suspended, the list box's SelectedIndexChanged handler
                    // returns early, so the selections made below do not trigger a price reload.
                    lboxPrecios.BeginUpdate();
                    lboxPrecios.Items.Clear();
                    foreach (var precio in lista) {
                        lboxPrecios.Items.Add(precio);
                    }
                    Mp.cboxPrecios.SuspendLayout = true;
                    Mp.cboxPrecios.Items.Clear();
                    Mp.cboxPrecios.Items.AddRange(lista.ToArray());
                    SeleccionarArchivoActual(alimentosPersonalizados);
                } finally {
                    Mp.cboxPrecios.SuspendLayout = false;
                    lboxPrecios.EndUpdate();
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Clears the path and empties the server, sets every food price to null, then rebuilds the
        /// lists with the custom entry selected.
        /// </summary>
        public void CargarPreciosDefecto() {
            Configuracion.ArchivoPrecios = "";
            _servidor.Nuevo();
            ActualizarPreciosAlimentos((f) => null);
            CargarListasPrecios();
        }

        public string ObtenerRutaPlantilla(string plantilla) {
            // For a folder D and name "Carnes" the result is D\Carnes.est. A name missing from the
            // map throws KeyNotFoundException.
            var ruta = _plantillas[plantilla] + @"\" + plantilla + ".est";
            return ruta;
        }

        #endregion

        internal void CargarPrecios() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                using (Mp.CronometrarAccion("Cargar precios"))
                {
                    _servidor.Cargar(Configuracion.ArchivoPrecios);
                }
            } catch (Exception ex) {
                FormUtil.MensajeError(ex.AllMessages(), "Cargando precios");
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        #region Métodos auxiliares
        /// <summary>
        /// Builds the same path as ObtenerRutaPlantilla.
        /// </summary>
        public string ObtenerRuta(string plantilla) {
            var ruta = _plantillas[plantilla] + @"\" + plantilla + ".est";
            return ruta;
        }

        private bool ErrorAlimentosPersonalizados() {
            // Reads the ArchivoPrecios property, which may rebuild the lists if nothing is
            // selected. Callers stop when this returns true.
            if (EsPreciosAlimentosEstandarizados) {
                FormUtil.MensajeError(_errorAlimentosPersonalizados, "Error");
                return true;
            }
            return false;
        }

        #endregion

        #region Controles

        #region btnAgregar
        private void btnAgregar_Click(object sender, EventArgs e) {
            AgregarListaPrecios();
        }
        #endregion

        #region btnBorrar
        private void btnBorrar_Click(object sender, EventArgs e) {
            EliminarListaPrecios();
        }
        #endregion

        #region btnCambiarNombre
        private void btnCambiarNombre_Click(object sender, EventArgs e) {
            CambiarNombreListaPrecios();
        }
        #endregion

        #region btnCopiar
        private void btnDuplicar_Click(object sender, EventArgs e) {
            DuplicarListaPrecios();
        }
        #endregion

        #region btnMaximizar_Click
        private void btnMaximizar_Click(object sender, EventArgs e) {
            btnMaximizar.Checked = !btnMaximizar.Checked;
            // The button's checked state decides between filling the parent and keeping the
            // control's own size.
            Dock = btnMaximizar.Checked
                ? DockStyle.Fill
                : DockStyle.None;
        }
        #endregion

        #region btnModificar
        private void btnModificar_Click(object sender, EventArgs e) {
            ModificarListaPrecios();
        }
        #endregion

        #region cancelButton
        private void cancelButton_Click(object sender, EventArgs e) {
            CerrarPanel();
        }
        #endregion

        #region cboxPrecios
        /// <summary>
        /// Attached to the list box, not to the combo box. The reference check assigns the combo's
        /// selection only when it differs, then loads the chosen list.
        /// </summary>
        private void cboxPrecios_SelectedIndexChanged(object sender, EventArgs e) {
            if (lboxPrecios.IsUpdateSuspended) return;
            if (!ReferenceEquals(Mp.cboxPrecios.SelectedItem,
                                 lboxPrecios.SelectedItem)) {
                Mp.cboxPrecios.SelectedItem = lboxPrecios.SelectedItem;
            }
            SeleccionarListaPrecios();
        }
        #endregion
        
        public string PathArchivo(string archivo) {
            // Adds the .est extension and resolves the name through the main form under "Precios".
            return Mp.ArchivoSistema(archivo + ".est", "Precios");
        }

        private void btnCargarPrecios_Click(object sender, EventArgs e) {
            // Rebuilds both lists only. Selection changes during the rebuild are ignored by the
            // handler, so prices are not reloaded.
            CargarListasPrecios();
        }

        #region Error de alimentos personalizados

        /// <summary>
        /// Message shown when an edit, rename or delete is attempted on the custom-foods entry.
        /// </summary>
        private string _errorAlimentosPersonalizados =
            "Debe seleccionar un listado de precios diferente";

        #endregion

        #endregion
    }
}
