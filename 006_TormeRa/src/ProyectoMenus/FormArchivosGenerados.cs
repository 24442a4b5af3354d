using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using EvleLia;

namespace TormeRa.ProyectoMenus
{
    /// <summary>
    /// Ventana con los reportes generados en la sesión; cada uno se abre con un clic.
    /// </summary>
    internal class FormArchivosGenerados : MetroForm
    {
        internal ItemPanel panelReportes;

        public FormArchivosGenerados()
        {
            Text = "Archivos generados";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            panelReportes = new ItemPanel { Dock = DockStyle.Fill };
            Controls.Add(panelReportes);
        }

        /// <summary>
        /// El archivo más reciente queda primero; esExcel indica si es una hoja de cálculo o un PDF.
        /// </summary>
        internal void AgregarArchivo(string archivo, bool esExcel)
        {
            var boton = new ButtonItem
            {
                Text = $"{Path.GetFileName(archivo)}<br/><font color=\"Gray\">{(esExcel ? "Excel" : "PDF")} - {archivo}</font>",
                Tooltip = archivo,
                Tag = archivo,
                ButtonStyle = eButtonStyle.ImageAndText
            };
            boton.Click += (s, e) => Abrir(archivo);
            panelReportes.Items.Insert(0, boton);
        }

        private static void Abrir(string archivo)
        {
            try
            {
                Process.Start(archivo);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Abrir archivo generado");
            }
        }

        /// <summary>
        /// Cerrar solo oculta la ventana, que conserva la lista.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
