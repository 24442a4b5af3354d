/*
 * Tests project configuration: age groups, people and the per-group recommendations. These are
 * edited through the configuration page or the recommendations control. The project is reached
 * through the static Configuracion.Proyecto after Abrir. The tests check that edits stay in the
 * editing controls until accepted or saved. The project changes only when Aceptar is confirmed
 * with Yes, when GuardarRecomendacionesProyecto runs, or when the page closes through
 * PuedoCerrarModuloActual. Group order and group data are checked together, since DatosGrupos
 * entries follow the position of their group.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Extensiones;
using MenusPlus.Domain.Tipos;
using TormeRa;
using TormeRa.Controles;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Configuración del proyecto: grupos de personas, personas y recomendaciones por grupo.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class ConfiguracionTests
    {
        [Fact]
        public void T15_RecomendacionesCopiadasAOtroGrupo()
        {
            VentanaPrincipal.Abrir();
            // The project gets two groups and two empty DatosGrupo entries, so the data array
            // matches the group list one to one.
            var proyecto = Configuracion.Proyecto;
            var grupos = proyecto.GruposEtarios;
            grupos.Clear();
            grupos.Add(new GrupoEtario { Nombre = "Niños" });
            grupos.Add(new GrupoEtario { Nombre = "Adultos" });
            proyecto.DatosGrupos = new[] { new DatosGrupo(), new DatosGrupo() };
            // The control is hosted in a shown form, as it is on screen. The using blocks dispose
            // both the control and the form when the test ends.
            using (var form = new Form())
            using (var recomendaciones = new ucRecomendaciones { GruposEtarios = grupos })
            {
                form.Controls.Add(recomendaciones);
                form.Show();
                recomendaciones.CargarRecomendaciones(proyecto.DatosGrupos);
                // 1800 a 2200 kcal para el primer grupo.
                recomendaciones.SetCantidadNutriente(0, 1, 1800);
                // The first index is the group and the second the nutrient. Group 1 still reads 0
                // until the copy.
                recomendaciones.SetCantidadNutrienteMax(0, 1, 2200);
                Assert.Equal(0m, recomendaciones.CantNutriente(1, 1));

                // Copiar: el diálogo propone del primer grupo al segundo.
                // El botón está en un panel oculto de la pantalla: se ejecuta su manejador.
                var copiar = typeof(ucRecomendaciones).GetMethod("btnCopiar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // OK accepts the copy dialog with its proposed source and target groups.
                VentanaPrincipal.Responder(DialogResult.OK, null, () => copiar.Invoke(recomendaciones, new object[] { null, System.EventArgs.Empty }));
                Assert.Equal(1800m, recomendaciones.CantNutriente(1, 1));
                Assert.Equal(2200m, recomendaciones.CantNutrienteMax(1, 1));

                // Al guardar llegan al proyecto; antes el proyecto no cambia.
                Assert.Equal(0m, proyecto.DatosGrupos[1].Objetivo(1).Minimo);
                // Saving is the step that moves the control's values into proyecto.DatosGrupos.
                recomendaciones.GuardarRecomendacionesProyecto();
                Assert.Equal(1800m, proyecto.DatosGrupos[1].Objetivo(1).Minimo);
                form.Close();
            }
        }

        /// <summary>El botón Grupos de la cinta abre la página de grupos y personas.</summary>
        private static PageConfiguracion AbrirGrupos(FormMenusPlus mp)
        {
            ((BaseItem)mp.Acciones[AccionMenusPlus.MostrarInformacionPersonas].Boton1).RaiseClick();
            Application.DoEvents();
            return Assert.IsType<PageConfiguracion>(mp.ModuloActual);
        }

        /// <summary>
        /// Buttons are fetched by field name, so the strings must match the control's field names
        /// exactly.
        /// </summary>
        private static void Clic(ucGruposEtarios grupos, string boton) =>
            grupos.Campo<ButtonItem>(boton).RaiseClick();

        [Fact]
        public void T15_GrupoAgregadoLlegaAlProyectoAlAceptar()
        {
            var mp = VentanaPrincipal.Abrir();
            var proyecto = Configuracion.Proyecto;
            var grupos = AbrirGrupos(mp).Campo<ucGruposEtarios>("controlGrupos");

            // Adultos is the text answer for the name prompt. The new group joins the editor after
            // the default Normal group, but it is not yet in the project.
            VentanaPrincipal.Responder(DialogResult.OK, "Adultos", () => Clic(grupos, "btnAgregarComidas"));
            Assert.Equal(new[] { "Normal", "Adultos" }, grupos.EditorGrupoEtario.Grupos.Select(g => g.Nombre));
            Assert.Single(proyecto.GruposEtarios);

            // Sin confirmar, el proyecto no cambia.
            VentanaPrincipal.Responder(DialogResult.No, null, () => Clic(grupos, "btnAceptar"));
            Assert.Single(proyecto.GruposEtarios);

            // Yes confirms the change. The groups, the DatosGrupos array, the Configuracion.Grupos
            // list and the Modificado flag all update together.
            VentanaPrincipal.Responder(DialogResult.Yes, null, () => Clic(grupos, "btnAceptar"));
            Assert.Equal(new[] { "Normal", "Adultos" }, proyecto.GruposEtarios.Select(g => g.Nombre));
            Assert.Equal(2, proyecto.DatosGrupos.Length);
            Assert.Contains("Adultos", Configuracion.Grupos);
            Assert.True(proyecto.Modificado);
        }

        [Fact]
        public void T15_GrupoAgregadoConUnMenuConAlimentos()
        {
            var mp = VentanaPrincipal.Abrir();
            var proyecto = Configuracion.Proyecto;
            // Un menú con 100 g de arroz y 50 g de otro alimento en el almuerzo.
            var plan = proyecto.AgregarPlanAlimentacion("Lunes");
            var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            plan.Dieta.Asociar(almuerzo);
            var arroz = MPUtil.CrearAlimentoDummy(almuerzo, out _, 1, "A001", 100m, true);
            MPUtil.CrearAlimentoDummy(almuerzo, out _, 1, "E001", 50m, true);
            // The analysis runs before any group is added, so the checks below cover how foods
            // that already exist grow when groups are added.
            plan.AnalizarContenedor();
            mp.RecargarArboles();
            var grupos = AbrirGrupos(mp).Campo<ucGruposEtarios>("controlGrupos");

            VentanaPrincipal.Responder(DialogResult.OK, "Adultos", () => Clic(grupos, "btnAgregarComidas"));
            VentanaPrincipal.Responder(DialogResult.OK, "Niños", () => Clic(grupos, "btnAgregarComidas"));
            VentanaPrincipal.Responder(DialogResult.Yes, null, () => Clic(grupos, "btnAceptar"));

            // Los grupos, sus datos y los pesos del alimento por grupo quedan de acuerdo.
            Assert.Equal(new[] { "Normal", "Adultos", "Niños" }, proyecto.GruposEtarios.Select(g => g.Nombre));
            Assert.Equal(3, proyecto.DatosGrupos.Length);
            // The existing group keeps its 100 and the two new groups start at 0. The lunch's
            // first-group weight is 100 + 50 = 150, and the menu's own recommendations also grow
            // to three groups.
            Assert.Equal(new[] { 100m, 0m, 0m }, arroz.PesoNetoGrupos);
            Assert.Equal(150m, almuerzo.GetPesoNetoGrupo(0));
            Assert.Equal(3, plan.Recomendaciones.DatosGrupos.Length);
        }

        [Fact]
        public void T15_GrupoSubidoSeLlevaSusRecomendaciones()
        {
            var mp = VentanaPrincipal.Abrir();
            var proyecto = Configuracion.Proyecto;
            proyecto.GruposEtarios.Add(new GrupoEtario { Nombre = "Adultos" });
            // ConstruirRecomedacionesGrupo sizes DatosGrupos to the two groups. Adultos, at index
            // 1, then gets a minimum of 2000 for nutrient 1.
            proyecto.ConstruirRecomedacionesGrupo();
            proyecto.DatosGrupos[1].Objetivos[1] = new Objetivo { Minimo = 2000 };
            var grupos = AbrirGrupos(mp).Campo<ucGruposEtarios>("controlGrupos");

            var editor = grupos.EditorGrupoEtario;
            // Moving Adultos up swaps it with Normal. On accept, its 2000 must follow it to index
            // 0, while Normal's empty data moves to index 1.
            editor.SubirGrupo(editor.Grupos[1]);
            VentanaPrincipal.Responder(DialogResult.Yes, null, () => Clic(grupos, "btnAceptar"));

            Assert.Equal(new[] { "Adultos", "Normal" }, proyecto.GruposEtarios.Select(g => g.Nombre));
            Assert.Equal(2000m, proyecto.DatosGrupos[0].Objetivo(1).Minimo);
            Assert.Equal(0m, proyecto.DatosGrupos[1].Objetivo(1).Minimo);
        }

        [Fact]
        public void T15_LaInterpretacionDeUnGrupoNoPasaAlSiguienteAlGuardar()
        {
            VentanaPrincipal.Abrir();
            var proyecto = Configuracion.Proyecto;
            proyecto.GruposEtarios.Add(new GrupoEtario { Nombre = "Adultos" });
            var grupos = new[] { new DatosGrupo(), new DatosGrupo() };
            // Only the first group has an interpretation text, so the round trip can show whether
            // that text reaches the second group.
            grupos[0].Objetivos[1] = new Objetivo { Minimo = 1800, Interpretacion = "Reducir azúcares" };
            grupos[1].Objetivos[1] = new Objetivo { Minimo = 2200 };
            var datos = new global::VelvaTix.CAttribParser();
            // The groups are saved into a CAttribParser and then loaded into fresh arrays: a full
            // round trip through Guardar and Cargar.
            grupos.Guardar(datos);

            var leidos = new[] { new DatosGrupo(), new DatosGrupo() };
            leidos.Cargar(datos);
            Assert.Equal("Reducir azúcares", leidos[0].Objetivo(1).Interpretacion);
            // The second group reads null, not the first group's text.
            Assert.Null(leidos[1].Objetivo(1).Interpretacion);
        }

        [Fact]
        public void T15_PersonaAgregadaLlegaAlProyecto()
        {
            var mp = VentanaPrincipal.Abrir();
            var personas = AbrirGrupos(mp).Campo<ucPersonas>("controlPersonas");

            personas.Campo<Button>("btnAgregar").PerformClick();
            // Adding a person leaves the project's people unchanged while the page is still open.
            Assert.Empty(MPUtil.Personas());

            // Al cerrar la página la persona pasa al proyecto, con su primer control.
            Assert.True(mp.PuedoCerrarModuloActual());
            // Single fails on zero people or on duplicates, so closing the page must add exactly
            // one person, with the default name and one ControlPersona.
            var persona = Assert.Single(MPUtil.Personas());
            Assert.Equal("- Nombres - ", persona.Nombres);
            Assert.Single(persona.Nodos.OfType<ControlPersona>());
            Assert.True(mp.Proyecto.Modificado);
        }

        [Fact]
        public void T15_PropiedadesDelProyectoSeGuardanAlCerrar()
        {
            var mp = VentanaPrincipal.Abrir();
            ((BaseItem)mp.Acciones[AccionMenusPlus.OpcionesProyecto].Boton1).RaiseClick();
            Application.DoEvents();
            // Opening the options page must not set Modificado, so the true at the end can only
            // come from the edits.
            var pagina = Assert.IsType<PageConfiguracion>(mp.ModuloActual);
            // Cargar la página no modifica el proyecto.
            Assert.False(mp.Proyecto.Modificado);

            pagina.Campo<TextBox>("txtTitulo").Text = "Comedor escolar";
            // Two lines separated by a CRLF become two comment entries in the project.
            pagina.Campo<TextBox>("txtComentarios").Text = "Ciclo 1\r\nCiclo 2";
            Assert.True(mp.PuedoCerrarModuloActual());

            Assert.Equal("Comedor escolar", mp.Proyecto.Titulo);
            Assert.Equal(2, mp.Proyecto.Comentarios.Count);
            Assert.True(mp.Proyecto.Modificado);
        }
    }
}
