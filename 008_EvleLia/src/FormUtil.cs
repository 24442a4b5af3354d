using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;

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
        public static void MensajeTray(string mensaje, string titulo = null, ToolTipIcon icono = ToolTipIcon.Info) {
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
        public static DialogResult MostrarDialogo(this Form formulario, bool centrar = true) {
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
        public static void EjecutarAsincronico(this Control control, Action accion) {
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

        #region Gráficos

        /// <summary>
        /// Muestra en un gráfico de pastel la distribución del valor calórico entre proteínas,
        /// grasas y carbohidratos, en ese orden.
        /// </summary>
        /// <param name="grafico">Gráfico.</param>
        /// <param name="elemento">Elemento con análisis químico.</param>
        /// <param name="color">Color de la porción de las proteínas.</param>
        public static void GraficoMacronutrientes(MicroChartItem grafico, CIACQuimica elemento, Color color) {
            var vct = elemento.ValorCaloricoAmdr();
            grafico.DataPoints.Clear();
            grafico.DataPointTooltips.Clear();
            grafico.PieChartStyle.SliceColors[0] = color;
            Agregar(grafico, vct.Proteinas, "Proteínas");
            Agregar(grafico, vct.Grasas, "Grasas");
            Agregar(grafico, vct.CHO, "CHO");
            grafico.Text = $"P {vct.Proteinas:N1}% | G {vct.Grasas:N1}% | CHO {vct.CHO:N1}%";
            grafico.Refresh();
        }

        private static void Agregar(MicroChartItem grafico, decimal porcentaje, string nombre) {
            grafico.DataPoints.Add((double)porcentaje);
            grafico.DataPointTooltips.Add($"{nombre}: {porcentaje:N1}%");
        }

        /// <summary>
        /// Muestra en una barra de 100% la adecuación del nutriente del elemento: su cantidad
        /// frente a la recomendada, hasta 100.
        /// </summary>
        /// <param name="grafico">Gráfico.</param>
        /// <param name="elemento">Elemento con análisis químico.</param>
        /// <param name="nutriente">Índice del nutriente.</param>
        /// <param name="titulo">Nombre del nutriente en la ayuda.</param>
        public static void GraficoNutrienteEx(MicroChartItem grafico, CIACQuimica elemento, int nutriente, string titulo) {
            var cantidad = elemento.CantNutriente(nutriente);
            var recomendado = elemento.GetIAdecuacion()?.Recomendaciones?.CantNutriente(nutriente) ?? 0;
            var adecuacion = recomendado == 0 ? 0 : cantidad * 100 / recomendado;
            var cubierto = Math.Min(100, adecuacion);
            grafico.DataPoints.Clear();
            grafico.DataPointTooltips.Clear();
            grafico.DataPoints.Add((double)cubierto);
            grafico.DataPoints.Add((double)(100 - cubierto));
            grafico.DataPointTooltips.Add($"{titulo}: {cantidad:N1} de {recomendado:N1}");
            grafico.DataPointTooltips.Add("");
            grafico.Text = $"{adecuacion:N0}%";
            grafico.Refresh();
        }

        /// <summary>
        /// Muestra un diálogo de tarea.
        /// </summary>
        public static eTaskDialogResult MostrarTaskDialog(TaskDialogInfo info) {
            return TaskDialog.Show(info);
        }

        #endregion
    }
}
