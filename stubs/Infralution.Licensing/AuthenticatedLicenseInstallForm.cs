// Stand-in for the Infralution.Licensing library, written from this program's callers: its licence server always refuses.
using System.Drawing;
using System.Windows.Forms;

namespace Infralution.Licensing.Forms
{
    /// <summary>
    /// Asks for a licence key and installs it through the provider; the dialog closes with a
    /// licence only when the server accepts it.
    /// </summary>
    public class AuthenticatedLicenseInstallForm : Form
    {
        private readonly TextBox txtClave = new TextBox();
        private readonly Label lblEstado = new Label();
        private AuthenticatedLicenseProvider proveedor;
        private AuthenticatedLicense licencia;

        public AuthenticatedLicenseInstallForm()
        {
            Text = "Instalar licencia";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 130);
            var lblClave = new Label { Text = "Clave de licencia:", Location = new Point(12, 15), AutoSize = true };
            txtClave.SetBounds(12, 35, 396, 23);
            lblEstado.SetBounds(12, 65, 396, 30);
            var btnInstalar = new Button { Text = "Instalar", Location = new Point(252, 96) };
            var btnCancelar = new Button { Text = "Cancelar", Location = new Point(333, 96), DialogResult = DialogResult.Cancel };
            btnInstalar.Click += (s, e) => Instalar();
            AcceptButton = btnInstalar;
            CancelButton = btnCancelar;
            Controls.AddRange(new Control[] { lblClave, txtClave, lblEstado, btnInstalar, btnCancelar });
        }

        /// <summary>The installed licence, or the one given when the dialog is cancelled.</summary>
        public AuthenticatedLicense ShowDialog(string productName, AuthenticatedLicenseProvider provider, AuthenticatedLicense license)
        {
            Text = "Instalar licencia - " + productName;
            proveedor = provider;
            licencia = license;
            txtClave.Text = license?.LicenseKey ?? "";
            return ShowDialog() == DialogResult.OK ? licencia : license;
        }

        private void Instalar()
        {
            AuthenticatedLicense nueva = proveedor.InstallLicense(txtClave.Text.Trim());
            if (nueva.Status == AuthenticatedLicenseStatus.Valid)
            {
                licencia = nueva;
                DialogResult = DialogResult.OK;
                return;
            }
            lblEstado.Text = nueva.Status == AuthenticatedLicenseStatus.Invalid
                ? "La clave no es válida."
                : "El servidor de licencias no autenticó la clave.";
        }
    }
}
