/*
 * Times an action from the constructor until disposal, so a using block wraps the work. If the
 * form is still alive, it then writes the elapsed seconds to the console through that form's
 * message loop.
 */
using System.Windows.Forms;

namespace MenusPlus.Domain.Utilidades
{
    public class TiempoAccion : System.IDisposable
    {
        public TiempoAccion(System.Windows.Forms.Form form, string nombreAccion)
        {
            this._form = form;
            this.NombreAccion = nombreAccion;
            this._stopwatch = System.Diagnostics.Stopwatch.StartNew();
        }

        public string NombreAccion { get; set; }

        public System.Windows.Forms.Form _form { get; set; }

        public void Dispose()
        {
            // The cast to decimal comes before the division, so 1500 ms gives 1.5 s rather than
            // integer 1.
            decimal tiempo = (decimal)this._stopwatch.ElapsedMilliseconds / 1000;
            this._stopwatch.Stop();

            // BeginInvoke needs a live window handle, so a disposed or absent form skips the log
            // entirely.
            if (_form == null || _form.IsDisposed)
                return;

            _form?.BeginInvoke(new System.Action(() =>
            {
                System.Console.WriteLine($"Completado \"{NombreAccion}\" en {tiempo} s");
            }));
        }

        private System.Diagnostics.Stopwatch _stopwatch;
    }
}
