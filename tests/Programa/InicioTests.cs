using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.Extensiones;
using TormeRa;
using Xunit;

namespace Tests.Programa
{
    [Collection("VentanaPrincipal")]
    public class InicioTests
    {
        private static void Esperar(Func<bool> condicion)
        {
            var reloj = Stopwatch.StartNew();
            while (!condicion() && reloj.Elapsed < TimeSpan.FromSeconds(20))
                Application.DoEvents();
        }

        // T1: la preparación de Main y la ventana principal: base de alimentos cargada, página de
        // inicio a la vista y, sin licencia, versión de evaluación que rechaza pasar del límite de menús.
        [Fact]
        public void T1_ElProgramaAbreLaVentanaPrincipalEnEvaluacion()
        {
            Program.Iniciar();
            var conexion = (ConexionDBase)Configuracion.ConexionAQ;
            Assert.Equal(108, conexion.Nutrientes.Count);
            Assert.NotNull(conexion.GruposAlimentos.BuscarPorId(100));

            using (var mp = new FormMenusPlus(""))
            {
                mp.Show();
                Esperar(() => !mp.Iniciando && mp.controlInicio.Visible && mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ != null);
                // La carga terminó (CargarFase1 llega hasta la barra de búsqueda).
                Assert.NotNull(mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ);
                Assert.True(mp.controlInicio.Visible);
                Assert.True(mp.metroAppButton.Expanded);
                Assert.True(FormMenusPlus.Validar.EsTrial);

                // El aviso del límite es modal: se cierra en cuanto aparece.
                var cerrarAviso = new Timer { Interval = 100 };
                string aviso = null;
                cerrarAviso.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) { aviso = f.Text; f.Close(); cerrarAviso.Stop(); break; }
                };
                cerrarAviso.Start();
                Assert.False(FormMenusPlus.Validar.EsMaximoMenusTrial(FormMenusPlus.Validar._maximosMenusTrial + 1));
                cerrarAviso.Dispose();
                Assert.Equal("CyteTro - Evaluación", aviso);

                mp.EsCerrarPrograma = true;
                mp.Close();
            }
        }
    }
}
