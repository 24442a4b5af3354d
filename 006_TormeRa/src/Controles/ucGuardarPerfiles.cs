/*
 * Keeps a list of named profiles of type T in a file at Path and lets the user pick, save, delete
 * or rename them from a small combo-and-button bar. ObtenerPerfiles must run first: it loads the
 * file, puts the caller's current configuration at slot 0 and binds the list to cboPerfiles
 * through a BindingSource. Saving on slot 0 asks for a new name and hands it to AgregarPerfil,
 * while saving on any other slot hands that profile to ModificarPerfil. The options combo deletes
 * or renames the selected profile. Every save, delete or rename rewrites the file without slot 0.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using VelvaTix;
using TormeRa.Dialogos;
using EvleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public class ucGuardarPerfiles<T> : UserControl where T : IPerfilFile
    {
        #region Variables
        public delegate void EliminarPerfil();

        /// <summary>
        /// Slot 0 holds the caller's current configuration and is never written to the file; the
        /// remaining entries mirror the file.
        /// </summary>
        public List<T> LstPerfiles;
        /// <summary>
        /// The control does not add to LstPerfiles itself; it only passes the validated name and
        /// group to this callback.
        /// </summary>
        public Action<string, int> AgregarPerfil;
        public Action<T, int> ModificarPerfil;
        private BindingSource bs = new BindingSource();

        private IContainer components;
        private ComboBox cboPerfiles;
        private Button btnGuardar;
        private ComboBox cboOpciones;
        private GroupBox gbPerfiles;
        #endregion

        #region Propiedades
        public string Path { get; set; }
        /// <summary>
        /// Set while cboPerfiles is being rebound, so selection events raised by the binding are
        /// not reported to the host.
        /// </summary>
        private bool isLoad { get; set; }
        #endregion

        public ucGuardarPerfiles()
        {
            InitializeComponent();
        }

        public ucGuardarPerfiles(string path)
        {
            InitializeComponent();
            Path = path;
        }

        public void ObtenerPerfiles(T configuracionActual)
        {
            // A null result becomes an empty list, so the insert below always has a list to work
            // on.
            LstPerfiles = MPUtil.DeSerializeObject<List<T>>(Path) ?? new List<T>();
            // A file with 2 profiles gives a list of 3, with the current configuration at index 0.
            LstPerfiles.Insert(0, configuracionActual);
            CargarcboPerfiles();
        }

        public void GuardarPerfiles()
        {
            // Works on a copy so dropping slot 0 leaves the live list intact; 3 entries in memory
            // means 2 are written.
            var lstFiltrada = new List<T>(LstPerfiles);
            lstFiltrada.RemoveAt(0);
            MPUtil.SerializeObject(lstFiltrada, Path);
            // Refreshes the bound combo so removed or renamed entries show their new state.
            bs.ResetBindings(false);
        }

        private void ucGuardarPerfiles_Load(object sender, EventArgs e)
        {
            CargarOpciones();
        }

        private void CargarcboPerfiles()
        {
            // Assigning DataSource raises SelectedIndexChanged, so the flag must be set before
            // binding and cleared after it.
            isLoad = true;
            bs.DataSource = LstPerfiles;
            cboPerfiles.DataSource = bs;
            isLoad = false;
        }

        public Action<T, int> SelectedPerfilChanged;
        private void cboPerfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            object selectedItem = cboPerfiles.SelectedItem;
            if (selectedItem == null) return;
            var item = (T)selectedItem;
            var grupo = GetGrupoEtario();
            SelectedPerfilChanged?.Invoke(item, grupo);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            var grupo = GetGrupoEtario();

            // Index 0 is the unsaved current configuration, so saving it creates a named profile
            // instead of updating one.
            if (cboPerfiles.SelectedIndex == 0)
                AgregarNuevo(grupo);
            else
                GuardarCambios();

            // Runs after either branch, including when the name dialog was cancelled.
            GuardarPerfiles();
        }

        private void AgregarNuevo(int grupo)
        {
            using (var frm = new DlgAgregarGrupo())
            {
                frm.Text = "Nuevo";
                frm.OnValidar = GetFuncValidar(LstPerfiles);
                if (FormUtil.MostrarDialogo(frm) != DialogResult.OK) return;
                AgregarPerfil?.Invoke(frm.Nombre, grupo);
            }
        }
        private void GuardarCambios()
        {
            object selectedItem = cboPerfiles.SelectedItem;
            if (selectedItem == null) return;
            var item = (T)selectedItem;
            var grupo = GetGrupoEtario();
            ModificarPerfil?.Invoke(item, grupo);
        }

        /// <summary>
        /// The returned validator yields null for an accepted name or an error message otherwise.
        /// It captures lstT, so later changes to that list affect later checks.
        /// </summary>
        private Func<string, string> GetFuncValidar(List<T> lstT)
        {
            return nombre =>
            {
                if (string.IsNullOrWhiteSpace(nombre)) return "Debe ingresar un valor válido.";
                // Both names are compared after StrUtil.GetStringBase. Slot 0 is part of
                // LstPerfiles, so the current configuration's name also counts as taken.
                if (lstT.FirstOrDefault(i => StrUtil.GetStringBase(i.Nombre).Equals(StrUtil.GetStringBase(nombre))) == null) return null;
                return $"El nombre '{nombre}' ya existe. Por favor ingrese otro valor.";
            };
        }
        /// <summary>
        /// The declaration order fixes the keys at 0, 1 and 2. Opciones is the resting entry that
        /// cboOpciones returns to.
        /// </summary>
        enum enumOpciones
        {
            Opciones,
            Eliminar,
            Renombrar
        }
        private void CargarOpciones()
        {
            var lstOpciones = new List<KeyValuePair<int, string>>();
            void AgregarOpcion(int key, string value) => lstOpciones.Add(new KeyValuePair<int, string>(key, value));
            AgregarOpcion((int)enumOpciones.Opciones, nameof(enumOpciones.Opciones));
            AgregarOpcion((int)enumOpciones.Eliminar, nameof(enumOpciones.Eliminar));
            AgregarOpcion((int)enumOpciones.Renombrar, nameof(enumOpciones.Renombrar));
            cboOpciones.DisplayMember = nameof(KeyValuePair<int, string>.Value);
            cboOpciones.ValueMember = nameof(KeyValuePair<int, string>.Key);
            cboOpciones.DataSource = lstOpciones;
        }

        private void cboOpciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeyValuePair<int, string> item;
            object selectedOpciones = cboOpciones.SelectedItem;
            // Only a key/value pair from the bound list is acted on; any other selection leaves
            // the handler.
            if (selectedOpciones is KeyValuePair<int, string>)
                item = (KeyValuePair<int, string>)selectedOpciones;
            else return;
            // The resting entry does nothing, so resetting the combo at the end re-enters this
            // handler and stops here.
            if (item.Value.Equals(enumOpciones.Opciones.ToString())) return;

            object selectedPerfil = cboPerfiles.SelectedItem;
            if (selectedPerfil == null) return;
            T grupoLesion = (T)selectedPerfil;
            switch ((enumOpciones)item.Key)
            {
                case enumOpciones.Eliminar:
                    // Slot 0 cannot be deleted.
                    if (cboPerfiles.SelectedIndex == 0) return;
                    if (FormUtil.MensajePreguntaOK($"Desea eliminar el item seleccinado ({grupoLesion.Nombre})?", "Mensaje Sistema") != DialogResult.OK) return;
                    LstPerfiles.Remove(grupoLesion);
                    // Selecting slot 0 raises the profile selection event, so the host receives
                    // the current configuration.
                    cboPerfiles.SelectedIndex = 0;
                    break;
                case enumOpciones.Renombrar:
                    if (!Renombrar()) return;
                    break;
            }

            GuardarPerfiles();
            cboOpciones.SelectedIndex = 0;
        }

        private bool Renombrar()
        {
            object selectedPerfil = cboPerfiles.SelectedItem;
            if (selectedPerfil == null) return false;
            IPerfilFile currentItem = (IPerfilFile)selectedPerfil;

            // The item being renamed is left out by name, so confirming the same name passes
            // validation.
            List<T> lstPerfil = LstPerfiles.Where(i => !i.Nombre.Equals(currentItem.Nombre)).ToList();

            using (var frm = new DlgAgregarGrupo())
            {
                frm.Text = "Renombrar";
                frm.Nombre = currentItem.Nombre;
                frm.OnValidar = GetFuncValidar(lstPerfil);
                if (FormUtil.MostrarDialogo(frm) != DialogResult.OK) return false;
                // The object is renamed in place; the list holds the same instance, so the save
                // that follows writes the new name.
                currentItem.Nombre = frm.Nombre;
                return true;
            }
        }

        private int GetGrupoEtario()
        {
            _ = Configuracion.Proyecto.GruposEtarios.Select(g => g.Nombre).ToList().Count;
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboPerfiles = new ComboBox();
            this.btnGuardar = new Button();
            this.cboOpciones = new ComboBox();
            this.gbPerfiles = new GroupBox();
            this.gbPerfiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboPerfiles
            // 
            this.cboPerfiles.FormattingEnabled = true;
            this.cboPerfiles.Location = new Point(6, 19);
            this.cboPerfiles.Name = "cboPerfiles";
            this.cboPerfiles.Size = new Size(256, 21);
            this.cboPerfiles.TabIndex = 0;
            this.cboPerfiles.SelectedIndexChanged += new EventHandler(this.cboPerfiles_SelectedIndexChanged);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(268, 17);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(75, 23);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // cboOpciones
            // 
            this.cboOpciones.FormattingEnabled = true;
            this.cboOpciones.Location = new Point(349, 19);
            this.cboOpciones.Name = "cboOpciones";
            this.cboOpciones.Size = new Size(84, 21);
            this.cboOpciones.TabIndex = 2;
            this.cboOpciones.SelectedIndexChanged += new EventHandler(this.cboOpciones_SelectedIndexChanged);
            // 
            // gbPerfiles
            // 
            this.gbPerfiles.Controls.Add(this.cboPerfiles);
            this.gbPerfiles.Controls.Add(this.cboOpciones);
            this.gbPerfiles.Controls.Add(this.btnGuardar);
            this.gbPerfiles.Dock = DockStyle.Fill;
            this.gbPerfiles.Location = new Point(0, 0);
            this.gbPerfiles.Name = "gbPerfiles";
            this.gbPerfiles.Size = new Size(592, 54);
            this.gbPerfiles.TabIndex = 3;
            this.gbPerfiles.TabStop = false;
            this.gbPerfiles.Text = "Guardar/Cargar Recomendaciones por grupo etario";
            // 
            // ucGuardarPerfiles
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.gbPerfiles);
            this.Name = "ucGuardarPerfiles";
            this.Size = new Size(592, 54);
            this.Load += new EventHandler(this.ucGuardarPerfiles_Load);
            this.gbPerfiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
