using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using IxveLin;
using IxveLin.AnalisisQuimico;
using EvleLia;

namespace TormeRa
{
    /// <summary>
    /// Frame que muestra el árbol de los grupos de alimentos
    /// </summary>
    public class TFrameGruposAlimentos : Form
    {
        /// <summary>
        /// Identificador del grupo de alimentos seleccionado
        /// </summary>
        private int FIdGrupo;

        private IContainer components;

        public TreeListView tlvArbolGrupos;

        /// <summary>
        /// Setting rebuilds the whole tree and then selects the group with this id.
        /// </summary>
        public int IdGrupo
        {
            get
            {
                return FIdGrupo;
            }
            set
            {
                this.SetIdGrupo(value);
            }
        }

        /// <summary>
        /// Reading this has side effects: it can show a message box and it stores the selected id
        /// in FIdGrupo.
        /// </summary>
        public bool EsValido
        {
            get
            {
                return GetEsValido();
            }
        }

        public TypedObjectListView<CGrupoAlimentos> arbol;

        // Constructor
        public TFrameGruposAlimentos()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // -1 means no group selected; ActualizarGrupoAlimentos ignores negative ids.
            this.FIdGrupo = -1;
        }

        private void TFrameGruposAlimentos_Load(object sender, EventArgs e)
        {
            // Keeps the selected node highlighted when the tree loses focus.
            this.tlvArbolGrupos.HideSelection = false;
            // arbol is only assigned here. GetEsValido dereferences it, so it needs Load to have
            // run first.
            this.arbol = new TypedObjectListView<CGrupoAlimentos>(this.tlvArbolGrupos);

            this.InicializarArbolGrupos();
        }

        /// <summary>
        /// Construye el arbol de los grupos de alimentos
        /// </summary>
        public void ConstruirArbolGrupos()
        {
            // Borramos todos los elementos del arbol
            this.tlvArbolGrupos.Items.Clear();

            // Establecemos la raiz del arbol de grupos (ACTUALMENTE NO SE MUESTRA, BASTARIA CON LOS HIJOS QUE CUELGAN DE ESTA RAIZ)
            this.tlvArbolGrupos.Roots = Configuracion.ConexionAQ.GrupoRaiz.Grupos;
            // Expanding everything puts every node in Items, which ActualizarGrupoAlimentos scans
            // by index; nodes under collapsed branches would not be found.
            this.tlvArbolGrupos.ExpandAll();
        }

        /// <summary>
        /// Inicializa el arbol
        /// </summary>
        public void InicializarArbolGrupos()
        {
            // Inicializamos las columnas, en este caso sólo cabe 1 campo, que toma el nombre del grupo
            OLVColumn col;
            col = new OLVColumn()
            {
                AspectName = "",
                Text = "",
                ShowTextInHeader = false,
                Width = 480,
                AspectGetter = x => (x as CGrupoAlimentos)?.Nombre ?? "",
            };
            // Añadimos la columna al arbol de grupos
            this.tlvArbolGrupos.AllColumns.Add(col);
            this.tlvArbolGrupos.Columns.Add(col);

            this.tlvArbolGrupos.AllowColumnReorder = true;
            this.tlvArbolGrupos.IsSimpleDragSource = true;
            this.tlvArbolGrupos.IsSimpleDropSink = true;

            // Decimos si se puede expandir un nodo o no
            this.tlvArbolGrupos.CanExpandGetter =
                x => (x as CGrupoAlimentos)?.Grupos.Count > 0;

            // Decimos los hijos de un nodo
            this.tlvArbolGrupos.ChildrenGetter =
                x => (x as CGrupoAlimentos)?.Grupos;
        }

        /// <summary>
        /// Verifica si fue seleccionado correctamente un grupo de la lista
        /// </summary>
        /// <returns></returns>
        public bool GetEsValido()
        {
            bool Result = false;
            if (this.tlvArbolGrupos.SelectedObject != null)
            {
                CGrupoAlimentos g = this.arbol.SelectedObject;
                // The typed accessor yields null when the selected object is not a
                // CGrupoAlimentos.
                if(g != null)
                {
                    // Only leaf groups are accepted; a group with children is rejected.
                    if (g.Grupos.Count > 0)
                    {
                        FormUtil.MensajeAlerta("El grupo seleccionado no es terminal", "MenusPlus");
                    }
                    else
                    {
                        this.FIdGrupo = g.Id;
                        Result = true;
                    }
                } else
                {
                    FormUtil.MensajeAlerta("No ha seleccionado un grupo", "MenusPlus");
                }
            }
            else
            {
                FormUtil.MensajeAlerta("Seleccione un grupo", "MenusPlus");
            }

            return Result;
        }
        
        /// <summary>
        /// Actualiza el grupo de alimentos seleccionado, por ejemplo cuando el usuario escoge uno de la lista
        /// </summary>
        public void ActualizarGrupoAlimentos()
        {
            if (this.IdGrupo < 0)
            {
                return;
            }
            // Obtenemos el grupo de alimentos
            CGrupoAlimentos g;
            g = Configuracion.ConexionAQ.GruposAlimentos.BuscarPorId(this.IdGrupo);
            
            // Iteramos los nodos
            int n = this.tlvArbolGrupos.Items.Count;
            CGrupoAlimentos gActual;
            for (int i = 0; i < n; i++)
            {
                gActual = this.tlvArbolGrupos.GetModelObject(i) as CGrupoAlimentos;
                // Reference comparison: the instance from BuscarPorId must be the same object held
                // in the tree, so an equal-id copy does not match. If nothing matches, the
                // selection is left unchanged.
                if((object)g == (object)gActual)
                {
                    this.tlvArbolGrupos.EnsureVisible(i);
                    this.tlvArbolGrupos.FocusedItem = this.tlvArbolGrupos.Items[i];
                    this.tlvArbolGrupos.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Establece el identificador del grupo de alimentos seleccionado, tambien actualiza el arbol de grupos
        /// </summary>
        /// <param name="val"></param>
        public void SetIdGrupo(int val)
        {
            this.FIdGrupo = val;
            // The tree is rebuilt before the lookup so the scan sees every group fully expanded.
            this.ConstruirArbolGrupos();
            this.ActualizarGrupoAlimentos();
        }

        /// <summary>
        /// Libera los recursos utilizados
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.tlvArbolGrupos = new TreeListView();
            ((ISupportInitialize)this.tlvArbolGrupos).BeginInit();
            this.SuspendLayout();
            // 
            // tlvArbolGrupos
            // 
            this.tlvArbolGrupos.Dock = DockStyle.Fill;
            this.tlvArbolGrupos.FullRowSelect = true;
            this.tlvArbolGrupos.HeaderStyle = ColumnHeaderStyle.None;
            this.tlvArbolGrupos.Location = new Point(0, 0);
            this.tlvArbolGrupos.Name = "tlvArbolGrupos";
            this.tlvArbolGrupos.OwnerDraw = true;
            this.tlvArbolGrupos.ShowGroups = false;
            this.tlvArbolGrupos.Size = new Size(348, 283);
            this.tlvArbolGrupos.TabIndex = 0;
            this.tlvArbolGrupos.UnfocusedSelectedBackColor = SystemColors.Highlight;
            this.tlvArbolGrupos.UnfocusedSelectedForeColor = Color.White;
            this.tlvArbolGrupos.UseCompatibleStateImageBehavior = false;
            this.tlvArbolGrupos.View = View.Details;
            this.tlvArbolGrupos.VirtualMode = true;
            // 
            // TFrameGruposAlimentos
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(348, 283);
            this.Controls.Add(this.tlvArbolGrupos);
            this.Name = "TFrameGruposAlimentos";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TFrameGruposAlimentos";
            this.Load += new EventHandler(this.TFrameGruposAlimentos_Load);
            ((ISupportInitialize)this.tlvArbolGrupos).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
