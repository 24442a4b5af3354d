/*
 * Modal dialog that asks for a container name. OK closes it with DialogResult.OK only when the
 * text box holds some non-whitespace text; otherwise it shows an alert and stays open. Cancel
 * closes it, and the button's DialogResult is set to Cancel. Callers read Nombre after the dialog
 * closes.
 */
using IxveLin.AnalisisQuimico;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TormeRa
{
	public class DlgAgregarContenedor : MetroForm
	{
		public CIAContenedorDieta Contenedor { get; set; }

		private System.ComponentModel.IContainer components = null;
		private Button btnOK;
		private Button btnCancel;
		public TextBox txtNombre;

		public DlgAgregarContenedor()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Whitespace-only input such as "   " counts as empty here, so the dialog stays open
			// until a real name is typed.
			if (string.IsNullOrWhiteSpace(Nombre))
			{
				FormUtil.MensajeAlerta("Debe ingresar un valor válido.", "Mensaje Sistema");
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}


		public string Nombre
		{
			get
			{
				return txtNombre.Text;
			}
		}

		public Label Titulo;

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
			this.Titulo = new Label();
			this.txtNombre = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// Titulo
			// 
			this.Titulo.AutoSize = true;
			this.Titulo.BackColor = Color.White;
			this.Titulo.ForeColor = Color.Black;
			this.Titulo.Location = new Point(12, 9);
			this.Titulo.Name = "Titulo";
			this.Titulo.Size = new Size(166, 13);
			this.Titulo.TabIndex = 0;
			this.Titulo.Text = "Escriba el nombre del Contenedor";
			// 
			// txtNombre
			// 
			this.txtNombre.BackColor = Color.White;
			this.txtNombre.ForeColor = Color.Black;
			this.txtNombre.Location = new Point(15, 25);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new Size(270, 20);
			this.txtNombre.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = Color.White;
			this.btnOK.ForeColor = Color.Black;
			this.btnOK.Location = new Point(129, 51);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = Color.White;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.ForeColor = Color.Black;
			this.btnCancel.Location = new Point(210, 51);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// DlgAgregarContenedor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(319, 114);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.Titulo);
			this.DoubleBuffered = true;
			this.Name = "DlgAgregarContenedor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Nuevo Contenedor";
			this.TitleText = "<b>Nuevo Contenedor</b>";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
