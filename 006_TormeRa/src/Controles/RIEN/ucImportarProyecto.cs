/*
 * Lets the user pick a project, either the open one or a .mns file, and extracts per-person data
 * from it with ImportarAntroIngesta2. A summary is shown in a read-only grid. The result, keyed by
 * person with decimal values by integer id, is kept in _datos. The host calls Validar and then
 * ObtenerDatos, and loading another project replaces the previous result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;

namespace TormeRa.Controles.RIEN
{
    /// <summary>
    /// Toma la antropometría y la ingesta de las personas de un proyecto (el actual o un archivo
    /// .mns): la última valoración de cada persona con el promedio de sus menús.
    /// </summary>
    public class ucImportarProyecto : UserControl
    {
        private readonly Label lblArchivo;
        private readonly DataGridView dgvResumen;
        /// <summary>
        /// Null until a project is loaded, and empty when the project yielded no persons. Validar
        /// reports each case with its own message.
        /// </summary>
        private Dictionary<ControlPersona, Dictionary<int, decimal>> _datos;

        public ucImportarProyecto()
        {
            var btnActual = new Button { Text = "Proyecto actual", Location = new Point(6, 6), Size = new Size(120, 25) };
            var btnArchivo = new Button { Text = "Abrir proyecto...", Location = new Point(132, 6), Size = new Size(120, 25) };
            lblArchivo = new Label { Location = new Point(260, 11), AutoSize = true };
            dgvResumen = new DataGridView
            {
                Location = new Point(6, 37),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false
            };
            dgvResumen.AddColumnGrid("Nombre", "Persona", 250);
            dgvResumen.AddColumnGrid("Menus", "Menús", 400);
            btnActual.Click += (s, e) => Cargar(Configuracion.Proyecto, "Proyecto actual");
            btnArchivo.Click += BtnArchivo_Click;
            Controls.AddRange(new Control[] { btnActual, btnArchivo, lblArchivo, dgvResumen });
            Size = new Size(889, 170);
            // The grid is anchored on all four sides, so sizing it once to the control minus
            // margins makes it follow later resizes. An 889×170 control gives a 877×127 grid.
            dgvResumen.Size = new Size(Width - 12, Height - 43);
        }

        private void BtnArchivo_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Proyectos (*.mns)|*.mns", Title = "Importar datos de un proyecto" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // The file is loaded into its own CProyectoMenus, so Configuracion.Proyecto is not
                // replaced by the imported project.
                var proyecto = new CProyectoMenus(false);
                proyecto.Cargar(dlg.FileName, false);
                Cargar(proyecto, dlg.FileName);
            }
        }

        private void Cargar(CProyectoMenus proyecto, string origen)
        {
            lblArchivo.Text = origen;
            var resumen = new List<ResumenImport>();
            // resumen is handed to ExtraerDatos and then bound to the grid. A null project leaves
            // the grid empty and _datos null, so Validar asks for a project again.
            _datos = proyecto == null ? null : new ImportarAntroIngesta2().ExtraerDatos(proyecto, resumen);
            dgvResumen.DataSource = resumen;
        }

        public KeyValuePair<bool, string> Validar()
        {
            if (_datos == null)
                return new KeyValuePair<bool, string>(false, "Debe seleccionar el proyecto del que se importan los datos.");
            if (_datos.Count == 0)
                return new KeyValuePair<bool, string>(false, "El proyecto no tiene personas con valoración y menús de ingesta.");
            // The message is empty on success, so callers check Key before showing Value.
            return new KeyValuePair<bool, string>(true, "");
        }

        public Dictionary<ControlPersona, Dictionary<int, decimal>> ObtenerDatos() => _datos;
    }
}
