/*
 * Lists the files in a folder that match a name pattern and lets the user delete one, delete all
 * of them, or pick one. The constructor stores the folder and the pattern. Load sets the title and
 * calls ConfigurarGrilla, which adds the columns and then calls CargarGrilla. CargarGrilla turns
 * each file into a CopiaSeguridad record via ObtenerPlantillas and binds the records, newest
 * first, through bsCopiaSeguridad. The Cargar button and a double-click both go through
 * CargarPlantilla, which publishes the chosen path in Plantilla and closes with DialogResult.OK.
 */
using IxveLin;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using TormeRa.ProyectoMenus;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvleLia;
using System.Collections.Generic;
using MPDalc;
using DevComponents.DotNetBar;
using EvleLia.Clases;

namespace TormeRa.Importar
{
    public partial class DlgCargarOpcionesImportar : TitleMetroForm
    {
        string _tipoArchivo;
        public string Plantilla { get; private set; }
        public string Ruta { get; }
        public string TipoArchivo { get { return _tipoArchivo; } }
        public string RestoredFile = "";

        /// <summary>
        /// The default pattern "*.json" is passed straight to DirectoryInfo.GetFiles, so it is a
        /// wildcard pattern, not a bare extension.
        /// </summary>
        public DlgCargarOpcionesImportar(string path, string tipoArchivo = "*.json")
        {
            InitializeComponent();
            // The title-bar close item only closes the form and leaves Plantilla unset, so a
            // caller sees no selection.
            btnCerrar2.Click += (sender, args) =>
            {
                this.Close();
            };
            Ruta = path;
            _tipoArchivo = tipoArchivo;

            EnlazarPanelTitulo(barTitulo);
        }

        void CargarGrilla()
        {
            var files = ObtenerPlantillas();
            // Records are sorted by creation time, descending, before binding: a file created on
            // Tuesday is listed above one created on Monday. The SortableBindingList still lets
            // column headers re-sort later.
            bsCopiaSeguridad.DataSource = new SortableBindingList<CopiaSeguridad>(files.OrderByDescending(o => o.Fecha).ToList());
            dgvPlantillas.DataSource = bsCopiaSeguridad;
        }

        void ConfigurarGrilla()
        {
            // This must run before CargarGrilla binds the data, so only the two columns added here
            // appear and Tamano and Ubicacion stay hidden.
            dgvPlantillas.AutoGenerateColumns = false;

            dgvPlantillas.Columns.Add(new DataGridViewColumn()
            {
                HeaderText = "Nombre",
                CellTemplate = new DataGridViewTextBoxCell(),
                DataPropertyName = "Nombre",
                Width = 320,
                SortMode = DataGridViewColumnSortMode.Automatic
            });

            dgvPlantillas.Columns.Add(new DataGridViewColumn()
            {
                HeaderText = "Fecha",
                CellTemplate = new DataGridViewTextBoxCell(),
                DataPropertyName = "Fecha",
                Width = 150,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            CargarGrilla();
        }

        /// <summary>
        /// Deletes every file in the currently bound list. An exception stops the loop at that
        /// file, and the remaining files are kept. The grid is then rescanned from disk either way,
        /// so it shows whatever is left.
        /// </summary>
        void EliminarTodo()
        {
            try
            {
                if (bsCopiaSeguridad.DataSource is SortableBindingList<CopiaSeguridad> elementos)
                {
                    foreach (var item in elementos)
                    {
                        if (File.Exists(item.Ubicacion))
                        {
                            File.Delete(item.Ubicacion);
                        }
                    }
                }
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al intentar eliminar uno de los archivos", "Eliminar todos los archivos de opciones");
            }
            CargarGrilla();
        }

        string GetNombre(string name)
        {
            return Path.GetFileNameWithoutExtension(name);
        }

        List<CopiaSeguridad> ObtenerPlantillas()
        {
            var plantillas = new List<CopiaSeguridad>();
            var ext = TipoArchivo;
            // The folder scanned is the string that ValidarDirectorioLocalUser returns for Ruta,
            // not Ruta itself.
            DirectoryInfo dir = new DirectoryInfo(Ruta.ValidarDirectorioLocalUser());
            // Tamano uses integer division by 1000, so 2500 bytes gives 2 and anything under 1000
            // bytes gives 0.
            foreach (FileInfo file in dir.GetFiles(ext))
            {
                var copia = new CopiaSeguridad
                {
                    Nombre = GetNombre(file.Name),
                    Fecha = file.CreationTime,
                    Tamano = Convert.ToInt64(file.Length / 1000),
                    Ubicacion = file.FullName
                };
                plantillas.Add(copia);
            }
            return plantillas;
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                // Current is null when the list is empty, which the check below turns into a
                // warning instead of an exception.
                var row = bsCopiaSeguridad.Current as CopiaSeguridad;
                if (row is null)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar un registro para realizar la operación", "Eliminar archivo de opciones");
                    return;
                }
                if (FormUtil.MensajePreguntaOK($"¿Desea borrar el archivo '{row.Nombre}' ?", "Atención") == DialogResult.OK)
                {
                    if (File.Exists(row.Ubicacion))
                    {
                        File.Delete(row.Ubicacion);
                    }
                    // Only the bound list is updated here; the folder is not rescanned, unlike
                    // EliminarTodo.
                    bsCopiaSeguridad.RemoveCurrent();
                    dgvPlantillas.Update();
                }
            }
            catch
            {
                FormUtil.MensajeError($"Error: Se ha presentado un error al intentar eliminar el archivo", "Eliminar archivo de opciones");
            }
        }

        private void btnBorrarTodo_Click(object sender, EventArgs e)
        {
            if (FormUtil.MensajePreguntaOK("¿Esta seguro que desea eliminar todos los archivos?", "Atención") == DialogResult.OK)
            {
                EliminarTodo();
            }

        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCargar_Click(object sender, EventArgs e)
        {
            CargarPlantilla();
        }

        void CargarPlantilla()
        {
            try
            {
                var row = bsCopiaSeguridad.Current as CopiaSeguridad;
                if (row is null)
                {
                    FormUtil.MensajeAlerta("Debe seleccionar un registro para realizar la operación", "Cargar archivo de opciones");
                    return;
                }
                // Plantilla must be set before closing, because the caller reads it after the
                // dialog reports OK.
                Plantilla = row.Ubicacion;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                FormUtil.MensajeError("Se ha presentado un error al intentar cargar el archivo", "Cargar archivo de opciones");
                return;
            }
            finally
            {
                // Restores the default cursor, which a caller may have set to a wait cursor.
                Cursor.Current = Cursors.Default;
            }
        }

        private void DlgRestaurarCopiaSeguridad_Load(object sender, EventArgs e)
        {
            var titulo = "";
            titulo = "Cargar archivo de opciones";
            barTitulo.Refresh();
            labelEncabezado.Text = titulo;
            TitleText = "<b>" + titulo + "</b>";
            ConfigurarGrilla();
        }

        private void dgvCopiasSeguridad_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CargarPlantilla();
        }
    }
}
