using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace EvleLia {
    /// <summary>
    /// Mensajes, diálogos e invocaciones en el hilo de la interfaz usados por todo el programa.
    /// </summary>
    public static class FormUtil {
        #region Mensajes

        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public static DialogResult MensajeError(string mensaje, string titulo = "Error") {
            return MessageBoxEx.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Mensaje de error de una excepción, con los mensajes de sus excepciones internas.
        /// </summary>
        public static DialogResult MensajeExepcion(Exception excepcion, string titulo) {
            var mensaje = excepcion.Message;
            for (var e = excepcion.InnerException; e != null; e = e.InnerException) {
                mensaje += Environment.NewLine + e.Message;
            }
            return MensajeError(mensaje, titulo);
        }

        /// <summary>
        /// Mensaje de advertencia.
        /// </summary>
        public static DialogResult MensajeAlerta(string mensaje, string titulo = "Alerta") {
            return MessageBoxEx.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Mensaje informativo con el botón Aceptar.
        /// </summary>
        public static DialogResult MensajeOK(string mensaje, string titulo = "Información") {
            return MessageBoxEx.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Pregunta con los botones Sí y No.
        /// </summary>
        public static DialogResult MensajePreguntaSiNo(string mensaje, string titulo = "Pregunta") {
            return MessageBoxEx.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Pregunta con los botones Sí, No y Cancelar.
        /// </summary>
        public static DialogResult MensajePreguntaSiNoCancel(string mensaje, string titulo = "Pregunta") {
            return MessageBoxEx.Show(mensaje, titulo, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Pregunta con los botones Aceptar y Cancelar.
        /// </summary>
        public static DialogResult MensajePreguntaOK(string mensaje, string titulo = "Pregunta") {
            return MessageBoxEx.Show(mensaje, titulo, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Aviso de error breve en la esquina de la pantalla, que se cierra solo.
        /// </summary>
        public static void MensajeErrorToast(string mensaje) {
            DesktopAlert.Show(mensaje, "\uF057", eSymbolSet.Awesome, Color.Empty, eDesktopAlertColor.Red,
                eAlertPosition.BottomRight, 5, 0, null, null, Form.ActiveForm);
        }

        /// <summary>
        /// Aviso de que no se ha seleccionado un resultado de la búsqueda.
        /// </summary>
        public static void MensajeSeleccionarResultado() {
            MensajeErrorToast("Por favor seleccione un resultado");
        }

        private static NotifyIcon _iconoTray;

        /// <summary>
        /// Globo de aviso en el área de notificación.
        /// </summary>
        public static void MensajeTray(string mensaje, string titulo, ToolTipIcon icono = ToolTipIcon.Info) {
            if (_iconoTray == null) {
                _iconoTray = new NotifyIcon { Icon = SystemIcons.Application };
                Application.ApplicationExit += delegate { _iconoTray.Dispose(); };
            }
            _iconoTray.Text = Application.ProductName;
            _iconoTray.Visible = true;
            _iconoTray.ShowBalloonTip(5000, titulo ?? Application.ProductName, mensaje, icono);
        }

        #endregion

        #region Diálogos

        /// <summary>
        /// Selecciona un archivo para abrir.
        /// </summary>
        /// <returns>Ruta del archivo, o cadena vacía si se cancela.</returns>
        public static string SeleccionarArchivo(string titulo, string filtro) {
            using (var dialogo = new OpenFileDialog { Title = titulo, Filter = filtro, CheckFileExists = true }) {
                return dialogo.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dialogo.FileName : "";
            }
        }

        /// <summary>
        /// Muestra un formulario como diálogo modal sobre la ventana activa.
        /// </summary>
        /// <param name="formulario">Formulario.</param>
        /// <param name="centrar">Centrar el diálogo sobre la ventana activa.</param>
        public static DialogResult MostrarDialogo(Form formulario, bool centrar = true) {
            var propietario = Form.ActiveForm;
            if (centrar && propietario != null) {
                formulario.StartPosition = FormStartPosition.CenterParent;
            }
            return propietario != null && propietario != formulario
                ? formulario.ShowDialog(propietario)
                : formulario.ShowDialog();
        }

        /// <summary>
        /// Maximiza el formulario sin borde (ocupando el área de trabajo) o lo restaura con borde.
        /// </summary>
        public static void MaximizarSinBorde(Form formulario, bool maximizar) {
            if (maximizar) {
                formulario.WindowState = FormWindowState.Normal;
                formulario.FormBorderStyle = FormBorderStyle.None;
                formulario.Bounds = Screen.FromControl(formulario).WorkingArea;
            } else {
                formulario.FormBorderStyle = FormBorderStyle.Sizable;
                formulario.WindowState = FormWindowState.Normal;
            }
        }

        #endregion

        #region Invocaciones

        /// <summary>
        /// Ejecuta la acción en el hilo del control, después de los mensajes pendientes.
        /// </summary>
        public static void InvocarAsinc(Control control, Action accion) {
            if (control.IsHandleCreated) {
                control.BeginInvoke(accion);
            } else {
                accion();
            }
        }

        /// <summary>
        /// Ejecuta la acción en el hilo del control y espera a que termine.
        /// </summary>
        public static void Invocar(Control control, Action accion) {
            if (control.InvokeRequired) {
                control.Invoke(accion);
            } else {
                accion();
            }
        }

        /// <summary>
        /// Ejecuta la acción en el hilo del control sin esperar a que termine, de modo que quien
        /// llama vuelve antes.
        /// </summary>
        public static void EjecutarAsincronico(Control control, Action accion) {
            InvocarAsinc(control, accion);
        }

        /// <summary>
        /// Ejecuta la acción en el hilo del control pasados los milisegundos indicados.
        /// </summary>
        public static void EjecutarRetrazado(Control control, Action accion, int milisegundos) {
            InvokeDelayed(() => Invocar(control, accion), milisegundos);
        }

        /// <summary>
        /// Ejecuta la acción una vez, pasados los milisegundos indicados, en el hilo que llama.
        /// </summary>
        public static void InvokeDelayed(MethodInvoker accion, int milisegundos = 100) {
            var timer = new Timer { Interval = Math.Max(1, milisegundos) };
            timer.Tick += delegate {
                timer.Stop();
                timer.Dispose();
                accion();
            };
            timer.Start();
        }

        #endregion
    }
}
