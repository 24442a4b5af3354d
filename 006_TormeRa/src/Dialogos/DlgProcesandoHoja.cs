using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace TormeRa.Dialogos
{
    /// <summary>
    /// Ventana de progreso de la lectura de una hoja de Excel: al mostrarse ejecuta la acción de
    /// importación, lista los menús que se van leyendo y los errores encontrados, y permite cancelar.
    /// Se cierra sola cuando la acción termina.
    /// </summary>
    public class DlgProcesandoHoja : MetroForm
    {
        private readonly ListBox lstMenus;
        private readonly TextBox txtErrores;
        private readonly Button btnCancelar;

        /// <summary>
        /// Acción que se ejecuta al mostrar la ventana.
        /// </summary>
        public Action Ejecutar { get; set; }

        /// <summary>
        /// Verdadero cuando el usuario pidió cancelar; los importadores lo consultan entre filas.
        /// </summary>
        public bool Cancelar { get; private set; }

        /// <summary>
        /// Errores informados durante la lectura.
        /// </summary>
        public List<string> Errores { get; } = new List<string>();

        /// <summary>
        /// Menús leídos.
        /// </summary>
        public List<string> Menus { get; } = new List<string>();

        public DlgProcesandoHoja()
        {
            Text = "Procesando hoja";
            lstMenus = new ListBox { Location = new Point(12, 12), Size = new Size(460, 150), IntegralHeight = false };
            txtErrores = new TextBox
            {
                Location = new Point(12, 170), Size = new Size(460, 120), Multiline = true,
                ReadOnly = true, ScrollBars = ScrollBars.Vertical
            };
            btnCancelar = new Button { Text = "Cancelar", Location = new Point(397, 298), Size = new Size(75, 23) };
            btnCancelar.Click += (s, e) => Cancelar = true;
            Controls.Add(lstMenus);
            Controls.Add(txtErrores);
            Controls.Add(btnCancelar);
            ClientSize = new Size(484, 333);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Shown += (s, e) =>
            {
                try
                {
                    Ejecutar?.Invoke();
                }
                finally
                {
                    Close();
                }
            };
        }

        public void AgregarMenu(string menu)
        {
            Menus.Add(menu);
            lstMenus.Items.Add(menu);
            lstMenus.TopIndex = lstMenus.Items.Count - 1;
            Application.DoEvents();
        }

        public void AgregarError(string error)
        {
            Errores.Add(error);
            txtErrores.AppendText(error + Environment.NewLine);
        }
    }
}
