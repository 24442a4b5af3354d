/*
 * Tests that TiempoAccion writes an action's elapsed time to the console, and when it does so.
 * Capturar swaps the process-wide Console.Out for a StringWriter, runs the action, puts the
 * previous writer back in a finally block, and returns the captured text. The "Consola" collection
 * keeps these tests from running in parallel with other tests that also replace Console.Out, which
 * could otherwise swallow or mix their output.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MenusPlus.Domain.Utilidades;
using Xunit;

namespace Tests.Domain
{
    [Collection("Consola")]
    public class TiempoAccionTests
    {
        private static string Capturar(Action<StringWriter> accion)
        {
            var anterior = Console.Out;
            var salida = new StringWriter();
            Console.SetOut(salida);
            try
            {
                accion(salida);
            }
            finally
            {
                Console.SetOut(anterior);
            }
            return salida.ToString();
        }

        // D4: the elapsed time reaches the console through the form's message loop.
        [Fact]
        public void D4_TiempoDeLaAccionSeEscribeAlProcesarMensajes()
        {
            string antesDeProcesar = null;
            var texto = Capturar(salida =>
            {
                using (var form = new Form())
                {
                    // Reading Handle creates the window handle, so the form can receive the
                    // message that DoEvents later pumps.
                    var handle = form.Handle;
                    using (new TiempoAccion(form, "Guardar"))
                    {
                        Thread.Sleep(30);
                    }
                    // This is captured after Dispose but before DoEvents, so an empty string shows
                    // that Dispose writes nothing by itself.
                    antesDeProcesar = salida.ToString();
                    Application.DoEvents();
                }
            });

            Assert.Equal("", antesDeProcesar);
            // "[.,]" accepts either decimal separator, because the current culture decides how the
            // seconds are formatted.
            Assert.Matches("Completado \"Guardar\" en \\d+([.,]\\d+)? s", texto);
        }

        [Fact]
        public void SinFormularioOFormularioCerradoNoSeEscribeNada()
        {
            var texto = Capturar(salida =>
            {
                // First case: no form at all.
                new TiempoAccion(null, "A").Dispose();
                // Second case: a form whose handle was created and then destroyed before
                // TiempoAccion is disposed.
                var form = new Form();
                var handle = form.Handle;
                form.Dispose();
                new TiempoAccion(form, "B").Dispose();
                Application.DoEvents();
            });

            // Only the two actions' times are checked: messages queued by other windows may also
            // run in this DoEvents.
            Assert.DoesNotContain("\"A\"", texto);
            Assert.DoesNotContain("\"B\"", texto);
        }
    }
}
