/*
 * A modal dialog that so far has only a bottom bar with two buttons. Guardar sets the result to OK
 * in code and closes the form. Cerrar closes it with Cancel through its DialogResult property.
 */
using System.Drawing;
using System.Windows.Forms;
using VelvaTix;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using IxveLin.ItemArbol;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;

namespace TormeRa.Dialogos.ItemArbol
{
    public class EditorPorcionDialog : MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private PanelEx panelEx3;
        private ButtonX saveButton;
        private ButtonX cancelButton;

        public EditorPorcionDialog()
        {
            InitializeComponent();
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            // The result must be set before Close so that ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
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
            this.panelEx3 = new PanelEx();
            this.saveButton = new ButtonX();
            this.cancelButton = new ButtonX();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx3
            // 
            this.panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.saveButton);
            this.panelEx3.Controls.Add(this.cancelButton);
            this.panelEx3.DisabledBackColor = Color.Empty;
            this.panelEx3.Dock = DockStyle.Bottom;
            this.panelEx3.Location = new Point(0, 359);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(501, 56);
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.None;
            this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 98;
            // 
            // saveButton
            // 
            this.saveButton.AccessibleRole = AccessibleRole.PushButton;
            this.saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.saveButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.saveButton.Location = new Point(303, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(88, 29);
            this.saveButton.Style = eDotNetBarStyle.StyleManagerControlled;
            this.saveButton.TabIndex = 35;
            this.saveButton.Text = "Guardar";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(397, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(88, 29);
            this.cancelButton.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cancelButton.TabIndex = 34;
            this.cancelButton.Text = "Cerrar";
            // 
            // EditorPorcionDialog
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(501, 415);
            this.Controls.Add(this.panelEx3);
            this.DoubleBuffered = true;
            this.Name = "EditorPorcionDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modificar porción";
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
