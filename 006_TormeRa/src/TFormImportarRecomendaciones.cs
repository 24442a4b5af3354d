/*
 * Lets the user pick an age group and a recommendation source, lists that source's recommendation
 * rows in a grid, and turns the chosen row's nutrient amounts into a dictionary of minimum targets
 * keyed by nutrient index. On Load, CargarDatos fills both combos and reads the whole
 * recommendations table into lstRecomendaciones once. From then on, RecomendacionesPorFuente
 * filters that in-memory list for the grid whenever the source changes. Both action buttons go
 * through ObtenerRecomendacion, which validates the combos, searches the table again for the
 * selected row, and closes the form with OK. The caller then reads Recomendaciones and EsAgregar.
 * Grupos must be assigned before the form loads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using EvleLia;
using System.Runtime.CompilerServices;

namespace TormeRa
{
    /// <summary>
    /// Formulario para importar recomendaciones de diversas guías
    /// </summary>
    public class TFormImportarRecomendaciones : Form
    {
        /// <summary>
        /// Recomendaciones obtenidas
        /// </summary>
        public Dictionary<int, Objetivo> Recomendaciones
        {
            get
                {
                    // Hands out the same dictionary instance that ObtenerRecomendacion fills, so
                    // it is only meaningful after the form has closed with DialogResult.OK.
                    return this._Recomendaciones;
                }
        }

        /// <summary>
        /// Arreglo con las cantidades de los nutrientes, ordenados segun lo aparece en la Base de datos
        /// </summary>
        public decimal[] CantNutriente = new decimal[Configuracion.NUM_NUTRIENTES()];
        /// <summary>
        /// Recomendados
        /// </summary>
        private readonly List<Recomendacion> lstRecomendaciones = new List<Recomendacion>();
        /// <summary>
        /// Recomendaciones obtenidas
        /// </summary>
        private Dictionary<int, Objetivo> _Recomendaciones = new Dictionary<int, Objetivo>();
        /// <summary>
        /// Indica si debe agregar una recomendación a la existente. Caso contrario, simplemente la reemplaza
        /// </summary>
        private bool _EsAgregar;

        private IContainer components;
        private Panel panel2;
        private Button btnCancelar;
        private Button btnAgregar;
        private Button btnCopiar;
        private ComboBox cboFuente;
        private BindingSource bsFuentesRecomendaciones;
        private BindingSource bsRecomendaciones;
        private DataGridView dgvDatos;
        private ComboBox cboGrupoEtario;
        private Panel panel3;

        /// <summary>
        /// Grupos etarios
        /// </summary>
        public List<string> Grupos { get; set; }

        /// <summary>
        /// Identificador del grupo etario seleccionado
        /// </summary>
        public int GrupoEtario
        {
            get
            {
                // Returns -1 while the "-Seleccione-" placeholder is chosen; otherwise it returns
                // the zero-based position of the group in Grupos.
                return Convert.ToInt32(cboGrupoEtario.SelectedValue);
            }
        }

        /// <summary>
        /// Indica si debe agregar una recomendación a la existente. En caso de no serlo, se genera una nueva.
        /// </summary>
        public bool EsAgregar
        {
            get
            {
                // Set by ObtenerRecomendacion only after validation passes: true from btnAgregar,
                // false from btnCopiar.
                return this._EsAgregar;
            }
        }
        
        #region Métodos y funciones

        /// <summary>
        /// Constructor
        /// </summary>
        public TFormImportarRecomendaciones()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Ejecutado al iniciar la carga del formulario
        /// </summary>
        private void TFormImportarRecomendaciones_Load(object sender, EventArgs e)
        {
            // Carga datos en ventana
            CargarDatos();
            // Runs after CargarDatos, so the grid columns are rebuilt last. The grid's data source
            // is reset to null here until RecomendacionesPorFuente binds it again.
            ConfigurarCamposGrilla();
        }

        /// <summary>
        /// Carga los grupos etarios
        /// </summary>
        private void CargarCboGrupoEtario()
        {
            // The counter is captured by the lambda, and ToList runs it at once, so keys come out
            // as 0, 1, 2… For example, Grupos ["Niños", "Adultos"] yields (-1, "-Seleccione-"),
            // (0, "Niños"), (1, "Adultos"). A null Grupos makes Select throw.
            int index = 0;
            var opciones = Grupos
                .Select(g => new KeyValuePair<int, string>(index++, g))
                .ToList();
            opciones.Insert(0, new KeyValuePair<int, string>(-1, "-Seleccione-"));

            cboGrupoEtario.DataSource = opciones;
            cboGrupoEtario.DisplayMember = "Value";
            cboGrupoEtario.ValueMember = "Key";
        }

        /// <summary>
        /// Carga los datos de las recomendaciones
        /// </summary>
        public void CargarDatos()
        {
            string EsAñosFunc(string s)
            {
                // Only the exact code "a" means years; any other value, including an empty one, is
                // shown as months.
                return s == "a" ? "años" : "meses";
            }

            CargarCboGrupoEtario();

            TDataSet fuentesRecomendaciones = Configuracion.ConexionAQ.FuentesRecomendacionesTb;
            TDataSet recomendaciones = Configuracion.ConexionAQ.RecomendacionesTb;

            this.bsRecomendaciones.DataSource = recomendaciones;
            this.bsFuentesRecomendaciones.DataSource = fuentesRecomendaciones;

            // Crea lista de Fuentes
            List<KeyValuePair<int, string>> lstFuentes = new List<KeyValuePair<int, string>>();
            fuentesRecomendaciones.First();
            while (fuentesRecomendaciones.Eof)
            {
                lstFuentes.Add(new KeyValuePair<int, string>(fuentesRecomendaciones.FieldByName("ID_F_REC").AsInteger, fuentesRecomendaciones.FieldByName("NOMBRE").AsString));
                fuentesRecomendaciones.Next();
            }
            lstFuentes.RemoveAt(lstFuentes.Count - 1);
            lstFuentes.Insert(0, new KeyValuePair<int, string>(-1, "-Seleccione-"));
            // Display and value members are set before the data source. The SelectedIndexChanged
            // raised by binding then already sees Key as SelectedValue when
            // cboFuente_SelectedIndexChanged converts it to an integer.
            this.cboFuente.DisplayMember = "Value";
            this.cboFuente.ValueMember = "Key";
            this.cboFuente.DataSource = lstFuentes;
            
            // Crea lista de Recomendaciones, las asocia a la Fuente correspondiente
            recomendaciones.First();
            while(recomendaciones.Eof)
            {
                try
                {
                    // Each table row becomes one Recomendacion holding only identifying data;
                    // nutrient amounts are not copied here and are read from the table later in
                    // ObtenerRecomendacion.
                    var recomendacion = new Recomendacion
                    {
                        id_F_Rec = recomendaciones.FieldByName("ID_F_REC").AsInteger,
                        grupo = recomendaciones.FieldByName("GRUPO").AsString,
                        anios = EsAñosFunc(recomendaciones.FieldByName("ES_ANNOS").AsString),
                        edadMinima = recomendaciones.FieldByName("MIN_EDAD").AsDecimal,
                        edadMaxima = recomendaciones.FieldByName("MAX_EDAD").AsDecimal,
                    };
                    lstRecomendaciones.Add(recomendacion);

                    recomendaciones.Next();
                } catch
                {
                    // Any failure while reading a row stops the loading but keeps the rows already
                    // added.
                    break;
                }
            }

            // Elige la primera fuente de recomendación
            if (lstFuentes.Count > 0)
            {
                // lstFuentes always holds at least the placeholder, so this runs with key -1 and
                // shows only recommendations whose id_F_Rec is -1.
                RecomendacionesPorFuente(lstFuentes[0].Key);
            }
        }

        #region Eventos

        /// <summary>
        /// Evento que se ejecuta tras seleccionar una fuente de recomendación
        /// </summary>
        private void cboFuente_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // Selecting the placeholder passes -1, which filters the grid the same way as the
            // initial load.
            RecomendacionesPorFuente(Convert.ToInt32(combo.SelectedValue));
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acciones en botón cancelar
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // btnCancelar carries DialogResult.Cancel, so the caller sees Cancel and should ignore
            // Recomendaciones.
            Close();
        }

        #endregion

        /// <summary>
        /// Devuelve si la recomendación está seleccionada, conforme a la tabla
        /// </summary>
        private bool EsRecomendacionSeleccionada(Recomendacion recomendacion, TDataSet recomendaciones)
        {
            // A table row matches on source id, group name, and exact minimum and maximum age; the
            // years-or-months flag is not compared, so rows that differ only in it are
            // indistinguishable.
            return (recomendacion.id_F_Rec == recomendaciones.FieldByName("ID_F_REC").AsInteger &&
                recomendacion.grupo == recomendaciones.FieldByName("GRUPO").AsString &&
                recomendacion.edadMinima == recomendaciones.FieldByName("MIN_EDAD").AsDecimal &&
                recomendacion.edadMaxima == recomendaciones.FieldByName("MAX_EDAD").AsDecimal
                );
        }

        /// <summary>
        /// Obtiene los valores de recomendaciones para las guías elegidas
        /// </summary>
        private void ObtenerRecomendacion(bool esAgregar = false)
        {
            // Revisa si ha seleccionado una guia de la tabla
            if (!this.EsValido())
            {
                return;
            }

            this._EsAgregar = esAgregar;
            
            // The grid is bound to bsRecomendaciones, so Current is the highlighted row. It is
            // null when the filtered list is empty, and then the form stays open.
            Recomendacion recomendacion = this.bsRecomendaciones.Current as Recomendacion;
            
            if (recomendacion == null)
            {
                return;
            }
            
            int indiceSeleccionado = this.bsRecomendaciones.Position;

            int indice = 0;

            TDataSet recomendacionTb = Configuracion.ConexionAQ.RecomendacionesTb;

            recomendacionTb.First();
            while (recomendacionTb.Eof)
            {
                try
                {
                    // The table is scanned from the start for the first row equal to the
                    // selection, because Recomendacion objects keep no link to their table row.
                    if (this.EsRecomendacionSeleccionada(recomendacion, recomendacionTb))
                    {
                        for (int i = 0, num = Configuracion.NUM_NUTRIENTES(); i < num; i++)
                        {
                            // Nutrient columns are named N0 … N(n-1), matching positions in the
                            // nutrient arrays. A field that FieldByName returns as null counts as
                            // 0.
                            decimal cantidad = recomendacionTb.FieldByName("N" + i)?.AsDecimal ?? 0;
                            if (cantidad > 0)
                            {
                                // Only positive amounts become targets, stored as a minimum; for
                                // example, N3 = 12.5 gives key 3 with Minimo 12.5.
                                // _Recomendaciones is never cleared here, so a key already present
                                // makes Add throw, and the catch below turns that into the end of
                                // the search.
                                this._Recomendaciones.Add(i, new Objetivo{Minimo = cantidad });
                            }
                        }
                        break;
                    } else
                    {
                        indice++;
                        recomendacionTb.Next();
                    }
                } catch
                {
                    break;
                }
            }

            // The form closes with OK even when no row matched, in which case Recomendaciones
            // stays empty.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With the grid focused, Tab moves focus straight to btnCopiar. Any other key, or Tab
            // elsewhere, gets the base handling.
            if (dgvDatos.Focused  && keyData == Keys.Tab)
            {
                this.btnCopiar.Focus();
                return false;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            // Replaces the current targets: EsAgregar becomes false.
            this.ObtenerRecomendacion();
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // Obtiene por agregado
            this.ObtenerRecomendacion(true);
        }

        private bool EsValido()
        {
            // Index 0 of each combo is the "-Seleccione-" placeholder. The age group is checked
            // first, so only one message is shown at a time.
            if (cboGrupoEtario.SelectedIndex == 0)
            {
                FormUtil.MensajeError("Debe seleccionar un grupo etario", "Importar recomendaciones");
                return false;
            }
            if (cboFuente.SelectedIndex == 0)
            {
                FormUtil.MensajeError("Debe seleccionar una fuente de recomendación", "Importar recomendaciones");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Agrega un campo genérico a la grilla
        /// </summary>
        private DataGridViewColumn AddColumnGrid(string name, string headerText, int width, bool visible = true, bool readOnly = true) =>
            GridUtil.AddColumnGrid(dgvDatos, name, headerText, width, visible, readOnly);

        /// <summary>
        /// Inicializa los campos de la grilla
        /// </summary>
        private void ConfigurarCamposGrilla()
        {
            // With automatic columns off, only the five columns added below appear. Their names
            // match the Recomendacion fields filled in CargarDatos.
            dgvDatos.DataSource = null;
            dgvDatos.AutoGenerateColumns = false;
            dgvDatos.Columns.Clear();

            // Title widths
            AddColumnGrid("id_F_Rec", "F", 100, visible: false);
            AddColumnGrid("grupo", "Grupo etario", 220);
            AddColumnGrid("anios", "Años o meses", 100);
            // The age columns are numeric, so they are right-aligned.
            AddColumnGrid("edadMinima", "Edad mínima", 100).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            AddColumnGrid("edadMaxima", "Edad máxima", 100).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Llena la grilla con los datos de las recomendaciones, conforme a la fuente de recomendación elegida
        /// </summary>
        public void RecomendacionesPorFuente(int idFuente)
        {
            object datos = null;
            // Builds a new filtered copy on each call, leaving lstRecomendaciones untouched; an id
            // with no rows gives an empty grid.
            datos = this.lstRecomendaciones.Where(i => i.id_F_Rec == idFuente).ToList();
            this.bsRecomendaciones.DataSource = datos;
            // Rebinding the grid to the binding source keeps bsRecomendaciones.Current in step
            // with the grid selection that ObtenerRecomendacion reads.
            this.dgvDatos.DataSource = bsRecomendaciones;
        }

        /// <summary>
        /// Libera los recursos utilizados
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns both binding sources, so disposing it releases them too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.cboFuente = new ComboBox();
            this.panel2 = new Panel();
            this.btnCancelar = new Button();
            this.btnAgregar = new Button();
            this.btnCopiar = new Button();
            this.dgvDatos = new DataGridView();
            this.bsFuentesRecomendaciones = new BindingSource(this.components);
            this.bsRecomendaciones = new BindingSource(this.components);
            this.cboGrupoEtario = new ComboBox();
            this.panel3 = new Panel();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dgvDatos).BeginInit();
            ((ISupportInitialize)this.bsFuentesRecomendaciones).BeginInit();
            ((ISupportInitialize)this.bsRecomendaciones).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboFuente
            // 
            this.cboFuente.Dock = DockStyle.Top;
            this.cboFuente.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFuente.FormattingEnabled = true;
            this.cboFuente.Location = new Point(0, 21);
            this.cboFuente.Name = "cboFuente";
            this.cboFuente.Size = new Size(654, 21);
            this.cboFuente.TabIndex = 0;
            this.cboFuente.SelectedIndexChanged += new EventHandler(this.cboFuente_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancelar);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 364);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(654, 46);
            this.panel2.TabIndex = 2;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(533, 11);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(114, 23);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new Point(6, 59);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new Size(114, 39);
            this.btnAgregar.TabIndex = 1;
            this.btnAgregar.Text = "Añadir\r\nRecomendaciones";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new EventHandler(this.btnAgregar_Click);
            // 
            // btnCopiar
            // 
            this.btnCopiar.Location = new Point(6, 15);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new Size(114, 38);
            this.btnCopiar.TabIndex = 0;
            this.btnCopiar.Text = "Asignar\r\nRecomendaciones";
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.Click += new EventHandler(this.btnCopiar_Click);
            // 
            // dgvDatos
            // 
            this.dgvDatos.AllowUserToAddRows = false;
            this.dgvDatos.AllowUserToDeleteRows = false;
            this.dgvDatos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDatos.Dock = DockStyle.Fill;
            this.dgvDatos.Location = new Point(0, 42);
            this.dgvDatos.MultiSelect = false;
            this.dgvDatos.Name = "dgvDatos";
            this.dgvDatos.ReadOnly = true;
            this.dgvDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatos.Size = new Size(654, 322);
            this.dgvDatos.TabIndex = 1;
            // 
            // cboGrupoEtario
            // 
            this.cboGrupoEtario.Dock = DockStyle.Top;
            this.cboGrupoEtario.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGrupoEtario.FormattingEnabled = true;
            this.cboGrupoEtario.Location = new Point(0, 0);
            this.cboGrupoEtario.Name = "cboGrupoEtario";
            this.cboGrupoEtario.Size = new Size(654, 21);
            this.cboGrupoEtario.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCopiar);
            this.panel3.Controls.Add(this.btnAgregar);
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(654, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(127, 410);
            this.panel3.TabIndex = 9;
            // 
            // TFormImportarRecomendaciones
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(781, 410);
            this.Controls.Add(this.dgvDatos);
            this.Controls.Add(this.cboFuente);
            this.Controls.Add(this.cboGrupoEtario);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "TFormImportarRecomendaciones";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Importar recomendaciones de tabla";
            this.Load += new EventHandler(this.TFormImportarRecomendaciones_Load);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.dgvDatos).EndInit();
            ((ISupportInitialize)this.bsFuentesRecomendaciones).EndInit();
            ((ISupportInitialize)this.bsRecomendaciones).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
