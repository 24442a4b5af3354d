/*
 * Lists the backup files of one kind (menus, standard foods, preparations or prices), lets the
 * user delete one or all of them, and records which backup to restore and where it should go. The
 * caller sets TipoBackup before the form is shown, because Load reads it to pick the title and to
 * choose the folder and extension that ObtenerBakups scans. Load then builds the grid columns and
 * fills a sorted binding list, and each button works on that list's current row. Restaurar only
 * fills Backup and RestoredFile and closes with OK; no file is copied here.
 */
using IxveLin.Modelos;
using EvleLia;
using EvleLia.Clases;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using IxveLin;
using IxveLin.Extensiones;

namespace TormeRa.ProyectoMenus
{
    public partial class DlgRestaurarCopiaSeguridad : TitleMetroForm
    {
        #region Variables miembro

        /// <summary>
        /// Must be set before the form is shown: Load and ObtenerBakups both switch on it.
        /// </summary>
        public TTipoArchivo TipoBackup;
        /// <summary>
        /// Full path of the chosen backup file. It is set before any confirmation, so it keeps the
        /// selection even when the user cancels; only DialogResult OK means a restore was chosen.
        /// </summary>
        public string Backup = "";
        /// <summary>
        /// Destination of the restore. For Menus it is the path picked in the save dialog; for the
        /// other types it is a configured data file.
        /// </summary>
        public string RestoredFile = "";

        #endregion Variables miembro

        #region Constructores

        public DlgRestaurarCopiaSeguridad()
        {
            InitializeComponent();
            // The toolbar close item has no handler in the designer, so it is wired here.
            btnCerrar2.Click += new System.EventHandler((object sender, EventArgs args) => { this.Close(); });

            EnlazarPanelTitulo(barTitulo);
        }
        #endregion Constructores
        #region Eventos
        #region Botones

        private void btnRestaurar_Click(object sender, EventArgs e)
        {
            try
            {
                // Current is null when the list is empty, so this check also covers an empty grid.
                CopiaSeguridad backupSelected = bsCopiaSeguridad.Current as CopiaSeguridad;
                if (backupSelected == null)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar un registro para realizar la operación", "Restaurar copia de seguridad");
                    return;
                }
                
                Backup = backupSelected.Ubicacion;
                switch (TipoBackup)
                {
                    case TTipoArchivo.AlmEstandar:
                        if (FormUtil.MensajePreguntaOK($"¿Esta seguro de restaurar la copia de seguridad '{backupSelected.Nombre}'?{Environment.NewLine}Al realizar la acción perderá todos los cambios hechos después de la generación de la copia de seguridad.", "Atención") != DialogResult.OK)
                        {
                            return;
                        }
                        RestoredFile = IxveLin.AnalisisQuimico.Configuracion.ArchivoAlimentosEstandar;
                        break;
                    case TTipoArchivo.Precios:
                        if (FormUtil.MensajePreguntaOK($"¿Esta seguro de restaurar la copia de seguridad '{backupSelected.Nombre}'?{Environment.NewLine}Al realizar la acción perderá todos los cambios hechos después de la generación de la copia de seguridad.", "Atención") != DialogResult.OK)
                        {
                            return;
                        }
                        RestoredFile = IxveLin.AnalisisQuimico.Configuracion.ArchivoPrecios;
                        break;
                    case TTipoArchivo.Menus:
                        string filter = "Archivos mns (*.mns)|*.mns";

                        // For Menus the user picks a destination .mns file, starting in the
                        // Personal folder and pre-filled with the backup's display name, instead
                        // of confirming an overwrite.
                        SaveFileDialog fbd = new SaveFileDialog { Filter = filter, InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal), FileName = backupSelected.Nombre };
                        if (fbd.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        RestoredFile = fbd.FileName;
                        break;
                    case TTipoArchivo.Preparaciones:
                        // Unlike the other two confirmations, this one has no warning about losing
                        // later changes.
                        if (FormUtil.MensajePreguntaOK($"¿Esta seguro de restaurar la copia de seguridad '{backupSelected.Nombre}'?", "Atención") != DialogResult.OK)
                            return;
                        RestoredFile = IxveLin.AnalisisQuimico.Configuracion.ProyectoFavoritos.ArchivoFavoritos;
                        break;
                }
            }
            catch
            {
                // Any exception leaves DialogResult unset, and the early return keeps the form
                // open.
                FormUtil.MensajeError("Se ha presentado un error al intentar restaurar la copia de seguridad", "Restaurar copia de seguridad");
                return;
            }
            finally { Cursor.Current = Cursors.Default; }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                CopiaSeguridad backupSelected = bsCopiaSeguridad.Current as CopiaSeguridad;
                if (backupSelected == null)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar un registro para realizar la operación", "Eliminar copia de seguridad");
                    return;
                }
                if (FormUtil.MensajePreguntaOK("¿Desea borrar la copia de seguridad " + backupSelected.Nombre + " ?", "Atención") == DialogResult.OK)
                {
                    // The row is removed even when its file no longer exists on disk.
                    if (File.Exists(backupSelected.Ubicacion))
                    {
                        File.Delete(backupSelected.Ubicacion);
                    }
                    bsCopiaSeguridad.RemoveCurrent();
                    dgvCopiasSeguridad.Update();
                }
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al intentar eliminar la copia de seguridad seleccionada", "Error en Eliminar copia de seguridad");
            }
        }

        private void btnBorrarTodo_Click(object sender, EventArgs e)
        {
            if (FormUtil.MensajePreguntaOK("¿Esta seguro que desea eliminar todas las copias de seguridad?", "Atención") == DialogResult.OK)
            {
                EliminarTodo();
            }
        }

        private void DlgRestaurarCopiaSeguridad_Load(object sender, EventArgs e)
        {
            String titulo = "";
            // An unknown type closes the form, but the lines after the switch still run with an
            // empty title.
            switch (TipoBackup)
            {
                case TTipoArchivo.AlmEstandar:
                    titulo = "Restaurar alimentos personalizados";
                    break;
                case TTipoArchivo.Menus:
                    titulo = "Restaurar proyecto";
                    break;
                case TTipoArchivo.Preparaciones:
                    titulo = "Restaurar preparaciones personalizadas";
                    break;
                case TTipoArchivo.Precios:
                    titulo = "Restaurar lista precios";
                    break;
                default:
                    Close();
                    break;
            }
            barTitulo.Refresh();
            labelEncabezado.Text = titulo;
            TitleText = "<b>" + titulo + "</b>";
            ConfigurarGrilla();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion Botones
        #endregion Eventos

        #region Métodos
        /// <summary>
        /// Called once from Load; calling it again would add a second copy of the three columns.
        /// </summary>
        private void ConfigurarGrilla()
        {
            // With auto generation off, only these three columns appear. Each one binds by
            // DataPropertyName to a CopiaSeguridad property.
            dgvCopiasSeguridad.AutoGenerateColumns = false;
            dgvCopiasSeguridad.Columns.Add(new DataGridViewColumn() { HeaderText = "Nombre", CellTemplate = new DataGridViewTextBoxCell(), DataPropertyName = "Nombre", Width = 320, SortMode = DataGridViewColumnSortMode.Automatic });
            dgvCopiasSeguridad.Columns.Add(new DataGridViewColumn() { HeaderText = "Fecha", CellTemplate = new DataGridViewTextBoxCell(), DataPropertyName = "Fecha", Width = 150, SortMode = DataGridViewColumnSortMode.Automatic });
            dgvCopiasSeguridad.Columns.Add(new DataGridViewColumn() { HeaderText = "Tamaño (KB)", CellTemplate = new DataGridViewTextBoxCell(), DataPropertyName = "Tamano", Width = 100, SortMode = DataGridViewColumnSortMode.Automatic });

            CargarGrilla();
        }

        /// <summary>
        /// Carga las copias de seguridad.
        /// </summary>
        private void CargarGrilla()
        {
            List<CopiaSeguridad> copiasSeguridad = ObtenerBakups();

            // Rows start newest first by file creation time. The SortableBindingList is what the
            // columns' automatic sort mode works on when a header is clicked.
            bsCopiaSeguridad.DataSource = new SortableBindingList<CopiaSeguridad>(copiasSeguridad.OrderByDescending(o => o.Fecha).ToList());
            dgvCopiasSeguridad.DataSource = bsCopiaSeguridad;
        }

        /// <summary>
        /// Obtiene los backups existentes por el TipoBackup
        /// </summary>
        private List<CopiaSeguridad> ObtenerBakups()
        {
            List<CopiaSeguridad> result = new List<CopiaSeguridad>();

            string pathBackup = "";
            string filter = "";

            // Each type reads its own folder and extension. Menus and Preparaciones both use *.mns,
            // and AlmEstandar and Precios both use *.est, so only the folder keeps them apart.
            switch (TipoBackup)
            {
                case TTipoArchivo.Menus:
                    pathBackup = @"Backups\Menus";
                    filter = "*.mns";
                    break;
                case TTipoArchivo.AlmEstandar:
                    pathBackup = @"Backups\AlmEstandar";
                    filter = "*.est";
                    break;
                case TTipoArchivo.Preparaciones:
                    pathBackup = @"Backups\Preparaciones";
                    filter = "*.mns";
                    break;
                case TTipoArchivo.Precios:
                    pathBackup = @"Backups\Precios";
                    filter = "*.est";
                    break;
            }

            // The folder actually scanned is the path this call returns, not the relative path
            // above.
            pathBackup = MPUtil.ValidarDirectorioLocalUser(pathBackup);

            var info = new DirectoryInfo(pathBackup);
            // Only the top folder is searched, with the extension pattern chosen above.
            var files = info.GetFiles(filter);

            foreach (FileInfo file in files)
            {
                CopiaSeguridad cp = new CopiaSeguridad()
                {
                    Nombre = GetNombre(file.Name),
                    Fecha = file.CreationTime,
                    Tamano = Convert.ToInt64(file.Length / 1000),
                    Ubicacion = file.FullName
                };
                result.Add(cp);
            }
            return result;
        }

        /// <summary>
        /// Elimina todos los backups.
        /// </summary>
        private void EliminarTodo()
        {
            try
            {
                // Iterates the list the grid is bound to, so only the listed files are deleted.
                foreach (CopiaSeguridad computerInfo in bsCopiaSeguridad.DataSource as SortableBindingList<CopiaSeguridad>)
                {
                    if (File.Exists(computerInfo.Ubicacion))
                    {
                        File.Delete(computerInfo.Ubicacion);
                    }
                }
            }
            catch
            {
                // The first failure ends the loop, so later files stay on disk.
                FormUtil.MensajeError("Se ha presentado un error al intentar eliminar una de las copias de seguridad", "Eliminar todas las copias de seguridad");
            }

            // Reloads from disk whether or not deletion succeeded, so the grid shows whatever
            // files remain.
            CargarGrilla();
        }

        /// <summary>
        /// Drops the last underscore-separated segment of a file name. For "menu_semana_123.mns"
        /// the pieces are menu, semana and 123.mns; the rebuilt string is "menu_semana_123.mns_",
        /// 123.mns is found at index 12, and cutting at 11 leaves "menu_semana".
        /// </summary>
        private string GetNombre(string name)
        {
            string nombre = "";
            // The name must contain at least one underscore; with none, the index below is 0 and
            // Remove is called with -1.
            string[] name1 = name.Split('_');
            foreach (string s in name1)
            {
                nombre = nombre + s + "_";
            }
            string fecha1 = name1[name1.Count() - 1];
            // The minus one also drops the underscore in front of the last segment.
            nombre = nombre.Remove(nombre.IndexOf(fecha1) - 1);
            return nombre;
        }
        #endregion Métodos
    }
}
