/*
 * Drives the custom form and typing helpers without real user input. A small form subclass ties a
 * title panel to dragging, and the helper Raton fires protected mouse handlers through reflection
 * while the test moves the system cursor. The typing-assistant tests count Idled raises across a
 * timed wait. The invocation tests pump the message loop by hand to show when deferred actions
 * run.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvleLia;
using EvleLia.Clases;
using Xunit;

namespace Tests.EvleLia
{
    public class FormularioTests
    {
        /// <summary>
        /// Test form whose only job is to expose a title panel already linked for dragging.
        /// </summary>
        private class Ventana : TitleMetroForm
        {
            public readonly Panel Titulo = new Panel();

            public Ventana()
            {
                // Manual placement makes the form keep the Location the test assigns.
                StartPosition = FormStartPosition.Manual;
                // After this call, mouse events on Titulo move the whole form.
                EnlazarPanelTitulo(Titulo);
            }
        }

        /// <summary>
        /// Calls the protected Control method named by evento (for example OnMouseDown) with a
        /// left-button event at (0, 0). Handlers that need a position must read it from
        /// Cursor.Position, so callers set the cursor first.
        /// </summary>
        private static void Raton(Control control, string evento)
        {
            typeof(Control).GetMethod(evento, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        // E7: dragging the title panel moves the form by the cursor's travel on screen.
        [Fact]
        public void E7_ArrastrarElTituloMueveLaVentana()
        {
            using (var ventana = new Ventana { Location = new Point(100, 100) })
            {
                // Setting Cursor.Position moves the real pointer, so this test needs an
                // interactive desktop.
                Cursor.Position = new Point(300, 300);
                Raton(ventana.Titulo, "OnMouseDown");
                Cursor.Position = new Point(340, 320);
                Raton(ventana.Titulo, "OnMouseMove");
                // The cursor moved by (40, 20) from where the drag started, so the form goes from
                // (100, 100) to (140, 120).
                Assert.Equal(new Point(140, 120), ventana.Location);

                // After the button is released, further moves must leave the form where it is.
                Raton(ventana.Titulo, "OnMouseUp");
                Cursor.Position = new Point(400, 400);
                Raton(ventana.Titulo, "OnMouseMove");
                Assert.Equal(new Point(140, 120), ventana.Location);
            }
        }

        // E8: several keystrokes in a row raise Idled once, after the wait.
        [Fact]
        public void E8_EsperaHastaQueSeDejaDeEscribir()
        {
            var asistente = new TypeAssistant(200);
            int veces = 0;
            // Interlocked keeps the count correct if Idled is raised on another thread.
            asistente.Idled += delegate { Interlocked.Increment(ref veces); };

            asistente.TextChanged();
            asistente.TextChanged();
            asistente.TextChanged();
            // The sleep is three times the 200 ms wait, so a delayed or repeated raise would still
            // be counted.
            Thread.Sleep(600);

            Assert.Equal(1, veces);
        }

        /// <summary>
        /// Cancelar, called inside the 300 ms wait, must stop the pending Idled. The 500 ms sleep
        /// goes past that wait.
        /// </summary>
        [Fact]
        public void CancelarEvitaElAviso()
        {
            var asistente = new TypeAssistant(300);
            int veces = 0;
            asistente.Idled += delegate { Interlocked.Increment(ref veces); };

            asistente.TextChanged();
            asistente.Cancelar();
            Thread.Sleep(500);

            Assert.Equal(0, veces);
        }

        // E11: InvocarAsinc waits for the control's message loop; InvokeDelayed runs once after its delay.
        [Fact]
        public void E11_InvocacionesDiferidas()
        {
            using (var control = new Control())
            {
                // Reading Handle creates the window handle, which makes InvocarAsinc queue the
                // action instead of running it at once.
                var handle = control.Handle;
                bool ejecutado = false;
                FormUtil.InvocarAsinc(control, () => ejecutado = true);
                Assert.False(ejecutado);
                // Pumping pending messages is what runs the queued action.
                Application.DoEvents();
                Assert.True(ejecutado);
            }

            int veces = 0;
            FormUtil.InvokeDelayed(() => veces++, 20);
            var limite = DateTime.Now.AddMilliseconds(300);
            // Pumps messages for 300 ms so that InvokeDelayed can run, and a second run would also
            // show up in the count.
            while (DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal(1, veces);
        }

        /// <summary>
        /// A Control whose handle was never created has no message loop to queue on, so
        /// InvocarAsinc runs the action synchronously.
        /// </summary>
        [Fact]
        public void SinVentanaCreadaLaAccionCorreEnseguida()
        {
            bool ejecutado = false;
            FormUtil.InvocarAsinc(new Control(), () => ejecutado = true);
            Assert.True(ejecutado);
        }
    }
}
