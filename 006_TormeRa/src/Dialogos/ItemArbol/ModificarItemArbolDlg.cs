/*
 * A dialog that edits a working copy of a tree item in a property grid. The original is written to
 * only when GuardarCambios is called. Assigning Item makes the copy, binds it to the grid and
 * picks which properties stay hidden. Each edit the grid reports is recorded by name in
 * modificados, so GuardarCambios copies only those properties back, plus the item's MedidaCasera
 * or CalidadSensorial. Item must be assigned before the form loads, because the Load handler
 * builds the title from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using IxveLin.ItemArbol;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using VelvaTix;
using System.Collections.Generic;
using System.Linq;
using TormeRa.Controles;

namespace TormeRa.Dialogos.ItemArbol
{
    public class ModificarItemArbolDlg : BaseModificarItemArbolDlg
    {
        private CIAItemArbol _item, _copia;
        private System.ComponentModel.IContainer components = null;
        private MetroToolbar barTitulo;
        private LabelItem lblTitulo;
        private LabelItem lblPorcion;
        private PanelEx panelEx3;
        private ButtonX saveButton;
        private ButtonX cancelButton;
        private ucPropiedades Propiedades;
        private PanelEx panelEx1;
        private LabelX labelElemento;

        protected override ucPropiedades controlPropiedades => Propiedades;

        protected override CIAItemArbol itemBase => _item;

        /// <summary>
        /// Keeps the original in _item and gives the grid only _copia, flagged as a temporary
        /// object. Edits therefore never reach the original directly.
        /// </summary>
        public CIAItemArbol Item
        {
            get { return _item; }
            set
            {
                _item = value;
                _copia = CopiarElemento(_item);
                Propiedades.EsObjectoTemporal = true;
                Propiedades.ItemArbol = _copia;
                labelElemento.Text = _item.Nombre;
                ActualizarPorcion();
                ActualizarPropiedades();
            }
        }

        /// <summary>
        /// The first case that matches the runtime type wins. Other types hide nothing, so an empty
        /// array clears any earlier hidden list.
        /// </summary>
        private void ActualizarPropiedades()
        {
            List<string> ignorar = new List<string>();
            switch (Item)
            {
                case CIACustomCliente _:
                    ignorar.Add("Nombre");
                    break;
                case CIAPlanAlimentacion _:
                    ignorar.Add("PesoBruto");
                    ignorar.Add("PesoNeto");
                    ignorar.Add("PesoCocido");
                    break;
                case CIAContenedorDieta c:
                    // Meal times and components keep their name and all three weights hidden.
                    if (c.EsTiempoComida(true) || c.EsComponente(true))
                    {
                        ignorar.Add("Nombre");
                        ignorar.Add("PesoBruto");
                        ignorar.Add("PesoNeto");
                        ignorar.Add("PesoCocido");
                    }
                    break;
            }

            Propiedades.GrillaPropiedades.IgnoredProperties = ignorar.ToArray();
        }

        /// <summary>
        /// The names of edited properties. Because this is a set, a property edited several times
        /// is copied only once.
        /// </summary>
        private HashSet<string> modificados = new HashSet<string>();
        private object semaforo = new object();

        public ModificarItemArbolDlg()
        {
            InitializeComponent();
            Propiedades.OnActualizarItemArbol += DoActualizarItemArbol;
            Propiedades.GrillaPropiedades.ValidatePropertyValue += GrillaPropiedadesOnValidatePropertyValue;
        }

        /// <summary>
        /// For a meal-time or component container, an unchanged name returns at once and a changed
        /// one is rejected. The blank check then runs for every item. For example, clearing
        /// "Almuerzo" on a meal time first sets the rename message and then overwrites it with the
        /// empty-value message.
        /// </summary>
        private void GrillaPropiedadesOnValidatePropertyValue(object sender, ValidatePropertyValueEventArgs e)
        {
            if (e.PropertyName == "Nombre")
            {
                if (Item is CIAContenedorDieta c &&
                    (c.EsTiempoComida(true) || c.EsComponente(true)))
                {
                    if (Equals(e.NewValue, c.Nombre))
                    {
                        return;
                    }
                    else
                    {
                        e.Message = "No se puede cambiar el nombre. Utilice la opción \"Tiempos de comida y grupos de alimentos\"";
                        e.Cancel = true;
                    }
                }
                if (string.IsNullOrWhiteSpace(e.NewValue as string))
                {
                    e.Message = "Debe ingresar un valor en la propiedad nombre";
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Records the name that GuardarCambios must copy. On a custom client, PesoBruto or
        /// PesoCocido is stored as PesoNeto. On a diet container, PesoCocido is stored as
        /// FactorPesoServido. Other names, including Nombre and EsMinutaPatron, are stored as they
        /// are.
        /// </summary>
        private void DoActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            switch (propiedad)
            {
                case "Nombre":
                    labelElemento.Text = itemarbol.Nombre;
                    break;
                case "EsMinutaPatron":
                    ActualizarTipo();
                    break;
                case "PesoBruto":
                    if (Item is CIACustomCliente) propiedad = "PesoNeto";
                    break;
                case "PesoCocido":
                    if (Item is CIACustomCliente) propiedad = "PesoNeto";
                    if (Item is CIAContenedorDieta) propiedad = "FactorPesoServido";
                    break;
            }

            modificados.Add(propiedad);
        }

        /// <summary>
        /// Only the names in modificados are copied from the copy to the original. The nested
        /// MedidaCasera or CalidadSensorial is copied whether or not it was edited, which relies on
        /// the copy having the same type as Item.
        /// </summary>
        public override void GuardarCambios()
        {
            _copia.CopyPropertiesTo(Item, modificados.ToArray());

            switch (Item)
            {
                case CIACustomCliente c:
                    c.MedidaCasera.Copiar((_copia as CIACustomCliente).MedidaCasera);
                    break;
                case CIAContenedorDieta c:
                    c.CalidadSensorial.Copiar((_copia as CIAContenedorDieta).CalidadSensorial);
                    break;
            }
        }

        private void ModificarItemArbolDlg_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RecalcLayout makes the toolbar lay out again for the new title text. The title changes
        /// on load and whenever EsMinutaPatron is edited.
        /// </summary>
        private void ActualizarTipo()
        {
            TitleText = "<b>Modificar " + _item.GetTipo() + "</b>";
            barTitulo.RecalcLayout();
        }

        /// <summary>
        /// Only closes with OK. This handler does not write the changes to the item.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs on every close, including Cancel, so a custom client's copy is always passed to
        /// EliminarAlimentoTemp.
        /// </summary>
        private void ModificarItemArbolDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_copia is CIACustomCliente c)
            {
                EliminarAlimentoTemp(c);
            }
        }

        private void ModificarItemArbolDlg_Load(object sender, EventArgs e)
        {
            ActualizarTipo();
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
            this.barTitulo = new MetroToolbar();
            this.lblTitulo = new LabelItem();
            this.lblPorcion = new LabelItem();
            this.panelEx3 = new PanelEx();
            this.saveButton = new ButtonX();
            this.cancelButton = new ButtonX();
            this.Propiedades = new ucPropiedades();
            this.panelEx1 = new PanelEx();
            this.labelElemento = new LabelX();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barTitulo
            // 
            this.barTitulo.BackColor = Color.White;
            this.barTitulo.BackgroundStyle.CornerType = eCornerType.Square;
            this.barTitulo.ContainerControlProcessDialogKey = true;
            this.barTitulo.Dock = DockStyle.Top;
            this.barTitulo.DragDropSupport = true;
            this.barTitulo.ExpandButtonVisible = false;
            this.barTitulo.Font = new Font("Segoe UI", 14.25F);
            this.barTitulo.ForeColor = Color.Black;
            this.barTitulo.Items.AddRange(new BaseItem[] {
            this.lblTitulo,
            this.lblPorcion});
            this.barTitulo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barTitulo.Location = new Point(0, 0);
            this.barTitulo.Name = "barTitulo";
            this.barTitulo.Size = new Size(492, 38);
            this.barTitulo.TabIndex = 100;
            this.barTitulo.Visible = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.FontBold = true;
            this.lblTitulo.ImageTextSpacing = 16;
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Symbol = "\uF040";
            this.lblTitulo.Text = "Modificar elemento";
            // 
            // lblPorcion
            // 
            this.lblPorcion.ItemAlignment = eItemAlignment.Far;
            this.lblPorcion.Name = "lblPorcion";
            // 
            // panelEx3
            // 
            this.panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.saveButton);
            this.panelEx3.Controls.Add(this.cancelButton);
            this.panelEx3.DisabledBackColor = Color.Empty;
            this.panelEx3.Dock = DockStyle.Bottom;
            this.panelEx3.Location = new Point(0, 405);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(492, 56);
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.None;
            this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 104;
            // 
            // saveButton
            // 
            this.saveButton.AccessibleRole = AccessibleRole.PushButton;
            this.saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.saveButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.saveButton.Location = new Point(294, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(88, 29);
            this.saveButton.Style = eDotNetBarStyle.StyleManagerControlled;
            this.saveButton.TabIndex = 35;
            this.saveButton.Text = "Guardar";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(388, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(88, 29);
            this.cancelButton.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cancelButton.TabIndex = 34;
            this.cancelButton.Text = "Cerrar";
            // 
            // Propiedades
            // 
            this.Propiedades.BackColor = Color.White;
            this.Propiedades.Dock = DockStyle.Fill;
            this.Propiedades.EsObjectoTemporal = false;
            this.Propiedades.ForeColor = Color.Black;
            this.Propiedades.GrillaPropiedadesActiva = true;
            this.Propiedades.ItemArbol = null;
            this.Propiedades.ListadoItemArbol = null;
            this.Propiedades.Location = new Point(0, 23);
            this.Propiedades.Name = "Propiedades";
            this.Propiedades.Size = new Size(492, 344);
            this.Propiedades.TabIndex = 150;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.Propiedades);
            this.panelEx1.Controls.Add(this.labelElemento);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 38);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(492, 367);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 162;
            this.panelEx1.Text = "panelEx1";
            // 
            // labelElemento
            // 
            this.labelElemento.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelElemento.Dock = DockStyle.Top;
            this.labelElemento.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelElemento.FontBold = true;
            this.labelElemento.Location = new Point(0, 0);
            this.labelElemento.Name = "labelElemento";
            this.labelElemento.Size = new Size(492, 23);
            this.labelElemento.TabIndex = 156;
            this.labelElemento.Text = "labelElemento";
            this.labelElemento.TextAlignment = StringAlignment.Center;
            // 
            // ModificarItemArbolDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(492, 461);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.barTitulo);
            this.DoubleBuffered = true;
            this.Name = "ModificarItemArbolDlg";
            this.ShowIcon = false;
            this.Text = "Modificar elemento";
            this.FormClosed += new FormClosedEventHandler(this.ModificarItemArbolDlg_FormClosed);
            this.Load += new EventHandler(this.ModificarItemArbolDlg_Load);
            this.Shown += new EventHandler(this.ModificarItemArbolDlg_Shown);
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
