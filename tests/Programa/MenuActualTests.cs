using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Ciclo;
using TormeRa.Controles;
using Tests.IxveLin;
using MenusPlus.Domain.Tipos;
using Xunit;
using Xunit.Abstractions;

namespace Tests.Programa
{
    /// <summary>
    /// Paneles del menú actual en la ventana principal: adecuación, estadísticas del ciclo y
    /// problemas de diseño.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class MenuActualTests
    {
        private readonly ITestOutputHelper o;
        public MenuActualTests(ITestOutputHelper o) { this.o = o; }

        [Fact]
        public void T23_AdecuacionDelMenuActual()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out var almuerzo);
            plan.Recomendaciones.SetCantNutriente(1, 840);
            var control = mp.controlMenuActual;

            // Desde un componente se muestra la adecuación de su menú: 420 de 840 kcal.
            control.Cargar(almuerzo);
            Assert.Equal("Aportes por: Lunes", control.Campo<LabelX>("labelElemento").Text);
            Assert.Same(plan, control.ManArbol.Adecuacion);
            Assert.Equal(50m, control.ManArbol.Adecuacion.Adecuacion.CantNutriente(1));
            // Distribución calórica: proteína (6,7 + 11,25 g) × 4 / 420 kcal = 17,1 %.
            var vct = control.Campo<MicroChartItem>("chartVCT");
            Assert.Equal(3, vct.DataPoints.Count);
            Assert.StartsWith($"P {17.1m:N1}%", vct.Text);

            // Un elemento fuera de los menús no tiene recomendación.
            control.Cargar(new CIAContenedorDieta { Nombre = "Suelto" });
            Assert.Equal("Seleccione un menú o semana", control.Campo<LabelX>("labelElemento").Text);
            Assert.Null(control.ManArbol.Adecuacion);
        }

        [Fact]
        public void T24_EstadisticasDeAlimentosDelCiclo()
        {
            VentanaPrincipal.Abrir();
            BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out _);
            BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out _);
            using (var form = new Form())
            using (var estadisticas = new ucEstadisticasCiclo { Dock = DockStyle.Fill, EsPreparacion = false })
            {
                form.Controls.Add(estadisticas);
                form.Show();
                var resultado = estadisticas.Campo<LabelItem>("lbResultado");
                var utilizados = estadisticas.Campo<List<CIAResultado>>("_utilizados");

                // El filtro corre cuando el asistente de búsqueda queda inactivo tras escribir.
                var buscar = estadisticas.Campo<DevComponents.DotNetBar.Controls.TextBoxDropDown>("textBuscar");
                var inactivo = typeof(ucEstadisticasCiclo).GetMethod("asistenteBuscar_Idled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                void Buscar(string texto)
                {
                    buscar.Text = texto;
                    inactivo.Invoke(estadisticas, new object[] { null, System.EventArgs.Empty });
                    Application.DoEvents();
                }

                // Cada alimento agrupa sus usos en todos los menús.
                Buscar("");
                Assert.Equal(new[] { "Arroz blanco, crudo:2", "Pollo, pechuga sin piel:2" }, utilizados.Select(u => u.Nombre + ":" + u.Nodos.Count));
                Assert.Equal("2 resultados", resultado.Text.Trim());
                // La fila de cada grupo muestra su nombre y sus usos.
                var arbol = estadisticas.Campo<Infralution.Controls.VirtualTree.VirtualTree>("ArbolElementos");
                var columna = estadisticas.Campo<Infralution.Controls.VirtualTree.Column>("colPreview");
                Assert.Equal("Arroz blanco, crudo (2)", arbol.GetCellDataFor(arbol.RootRow.ChildRows[0], columna).Text);

                // La búsqueda escrita deja sólo los alimentos con todas sus palabras.
                Buscar("pechuga pollo");
                Assert.Equal("Pollo, pechuga sin piel", utilizados.Single().Nombre);
                form.Close();
            }
        }

        [Fact]
        public void T24_TiemposDeComidaQueFaltanSeCreanYSeDevuelveElPrimero()
        {
            VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out _);
            var cena = new Comida { Nombre = "Cena" };
            cena.Hijos.Add(new Componente { Padre = cena, Nombre = "Sopa" });

            // La cena (con su sopa) se crea en el menú, y se devuelve la cena para elegirla.
            var nuevo = CicloMenus.AgregarComidasComponentes(new ListaComidas { cena });
            Assert.Same(plan.Dieta.BuscarPorNombre("Cena"), nuevo);
            Assert.Equal("Sopa", nuevo.Nodos.Single().Nombre);
        }

        [Fact]
        public void T10_ProblemasDeDiseñoSiguienteYAnterior()
        {
            var mp = VentanaPrincipal.Abrir();
            // Dos menús con el mismo nombre en la misma semana son un problema de diseño.
            var lunes1 = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            var lunes2 = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            VentanaPrincipal.Ejecutar(AccionMenusPlus.VerificaProblemas);
            var errores = (List<CIAItemArbol>)mp.Trabajo.controlErrores.arbolErrores.DataSource;
            Assert.Equal(new CIAItemArbol[] { lunes1, lunes2 }, errores);
            Assert.StartsWith("Error por duplicado", lunes1.Problemas());

            VentanaPrincipal.Ejecutar(AccionMenusPlus.SiguienteProblema);
            Assert.Same(lunes1, mp.errorActual);
            VentanaPrincipal.Ejecutar(AccionMenusPlus.SiguienteProblema);
            Assert.Same(lunes2, mp.errorActual);
            // Después del último sigue el primero, y antes del primero el último.
            VentanaPrincipal.Ejecutar(AccionMenusPlus.SiguienteProblema);
            Assert.Same(lunes1, mp.errorActual);
            VentanaPrincipal.Ejecutar(AccionMenusPlus.AnteriorProblema);
            Assert.Same(lunes2, mp.errorActual);

            // Con otro nombre el problema desaparece de la lista.
            lunes2.Nombre = "Martes";
            VentanaPrincipal.Ejecutar(AccionMenusPlus.VerificaProblemas);
            Assert.Empty(errores);
            Assert.Null(mp.errorActual);

            // Dentro del menú: un tiempo de comida con otro nombre que el del proyecto (DESAYUNO) y
            // un alimento repetido en una preparación.
            var desayuno = new CIAContenedorDieta { Nombre = "Desayuno" };
            lunes1.Dieta.Asociar(desayuno);
            var huevos = new CIAContenedorDieta { Nombre = "Huevos" };
            desayuno.Asociar(huevos);
            var huevo1 = MPUtil.CrearAlimentoDummy(huevos, out _, 2, "1003", 50m, true);
            var huevo2 = MPUtil.CrearAlimentoDummy(huevos, out _, 2, "1003", 50m, true);
            VentanaPrincipal.Ejecutar(AccionMenusPlus.VerificaProblemas);
            Assert.Equal(new CIAItemArbol[] { desayuno, huevo1, huevo2 }, errores);
        }
    }
}
