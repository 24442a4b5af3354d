using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using TormeRa;

namespace Tests.Programa
{
    /// <summary>
    /// Las pruebas que usan la ventana principal corren solas: otras pruebas de formularios en
    /// paralelo, en otros hilos, detienen su carga (que sigue tras un await).
    /// </summary>
    [Xunit.CollectionDefinition("VentanaPrincipal", DisableParallelization = true)]
    public class ColeccionVentanaPrincipal { }

    /// <summary>
    /// Abre la ventana principal como Main (Program.Iniciar y FormMenusPlus) y la deja lista con un
    /// proyecto nuevo. Los diálogos modales que aparezcan durante Responder se cierran con la
    /// respuesta dada.
    /// </summary>
    static class VentanaPrincipal
    {
        public static readonly List<string> Avisos = new List<string>();

        private static DialogResult Respuesta = DialogResult.Cancel;
        private static string Texto;

        private static Timer _cerrarModales;

        public static void Esperar(Func<bool> condicion, int segundos = 30)
        {
            var reloj = Stopwatch.StartNew();
            while (!condicion() && reloj.Elapsed < TimeSpan.FromSeconds(segundos))
                Application.DoEvents();
        }

        /// <summary>Ejecuta un comando de la ventana principal y espera a que termine.</summary>
        public static bool Ejecutar(MenusPlus.Domain.Tipos.AccionMenusPlus accion)
        {
            var ejecutado = FormMenusPlus.Principal.Acciones[accion].Ejecutar();
            Application.DoEvents();
            return ejecutado;
        }

        public static FormMenusPlus Abrir()
        {
            var mp = FormMenusPlus.Principal;
            if (mp == null || mp.IsDisposed)
            {
                Program.Iniciar();
                // La carga de la ventana sigue tras un await: se reanuda en este hilo, que es el
                // que atiende sus mensajes.
                var contexto = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try
                {
                    mp = new FormMenusPlus("");
                    var ventana = mp;
                    // Un aviso al iniciar (licencia de evaluación) se acepta.
                    Responder(DialogResult.OK, null, () =>
                    {
                        ventana.Show();
                        Esperar(() => !ventana.Iniciando && ventana.ManejadorMenus != null);
                    });
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(contexto);
                }
            }
            // No se guarda el proyecto anterior.
            Responder(DialogResult.No, null, () => mp.NuevoProyectoMenus(false));
            Application.DoEvents();
            return mp;
        }

        /// <summary>
        /// Ejecuta la acción cerrando cada 50 ms el diálogo modal abierto con la respuesta dada:
        /// anota su texto y pone el texto dado en su cuadro de texto, si lo tiene.
        /// </summary>
        public static void Responder(DialogResult respuesta, string texto, Action accion)
        {
            if (_cerrarModales == null)
            {
                _cerrarModales = new Timer { Interval = 50 };
                _cerrarModales.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!f.Modal) continue;
                        var aviso = f.Text;
                        foreach (Control c in f.Controls)
                        {
                            aviso += " | " + c.Text;
                            if (c is TextBox t && Texto != null) t.Text = Texto;
                        }
                        Avisos.Add(aviso);
                        f.DialogResult = Respuesta;
                        break;
                    }
                };
            }
            Respuesta = respuesta;
            Texto = texto;
            _cerrarModales.Start();
            try
            {
                accion();
            }
            finally
            {
                _cerrarModales.Stop();
            }
        }
    }
}

namespace Tests.Programa
{
    static class Campos
    {
        /// <summary>Control privado de una pantalla, por su nombre de campo.</summary>
        public static T Campo<T>(this object objeto, string nombre) =>
            (T)objeto.GetType().GetField(nombre, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(objeto);
    }
}
