/*
 * Covers the life of a menu project: saving and loading through a file and through a string,
 * resetting it, editing the tree (sorting, moving, deleting), and the nutrient and weight totals
 * that follow those edits. Every test starts from BaseIxveLin.NuevoProyecto. PlanConAlmuerzo gives
 * a Monday plan whose lunch holds 100 g of rice and 50 g of chicken, and most of the expected
 * numbers are worked out from those two foods. Loading always goes into a new project through the
 * Cargar helper.
 */
using System.IO;
using System.Linq;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.ItemArbol;
using Xunit;

namespace Tests.IxveLin
{
    [Collection("BaseDatos")]
    public class ProyectoTests
    {
        [Fact]
        public void I2_GuardarYCargarProyectoDaElMismoArbol()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            BaseIxveLin.PlanConAlmuerzo(proyecto, out _);
            proyecto.AgregarPlanAlimentacion("Martes");
            proyecto.Titulo = "Ciclo escolar";
            var archivo = BaseIxveLin.ArchivoTemporal(".mns");
            // The project is written to a file and also serialized to a string, and both copies
            // must load back into the same tree.
            proyecto.Guardar(archivo);
            string cadena = proyecto.GuardarEnCadena();

            foreach (var cargado in new[] { Cargar(archivo, false), Cargar(cadena, true) })
            {
                Assert.Equal("Ciclo escolar", cargado.Titulo);
                Assert.Equal(new[] { "Lunes", "Martes" }, cargado.Planes.Nodos.Select(n => n.Nombre));
                var almuerzo = (CIAContenedorDieta)((CIAPlanAlimentacion)cargado.Planes.Nodos[0]).Dieta.Nodos.Single();
                Assert.Equal("Almuerzo", almuerzo.Nombre);
                // Weights come back in the same order: rice (100 g), then chicken (50 g).
                Assert.Equal(new[] { 100m, 50m }, almuerzo.Nodos.Cast<CIACQuimica>().Select(c => c.PesoNeto));
            }
            File.Delete(archivo);
        }

        /// <summary>
        /// Loads into a new project, so nothing from the source project carries over in memory.
        /// esDatos chooses between data and a path.
        /// </summary>
        private static CProyectoMenus Cargar(string origen, bool esDatos)
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            proyecto.Cargar(origen, esDatos);
            return proyecto;
        }

        [Fact]
        public void I2_ContenidoAdicionalComidasYNutrientesDelProyectoSobrevivenAlGuardar()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var plan = BaseIxveLin.PlanConAlmuerzo(proyecto, out _);
            // El contenido adicional usa su propia raíz ("A"), distinta de la del contenido ("0").
            plan.Adicional.Asociar(new CIAContenedorDieta { Nombre = "Merienda" });
            proyecto.Comidas[1].PorcentajeRec = 0.4;
            // The child's Padre is set by hand, because adding it to Hijos does not set it here.
            proyecto.Comidas[1].Hijos.Add(new global::IxveLin.Clases.Menus.Componente { Nombre = "Sopa", Padre = proyecto.Comidas[1] });
            var nutrientes = Configuracion.ConexionAQ.Nutrientes;
            proyecto.Nutrientes.Clear();
            // Replaces the project's nutrient list with two entries in a chosen order, and the
            // loaded project must keep that order.
            proyecto.Nutrientes.AddRange(new[] { nutrientes.Nutriente(LNutrientes.nut_proteinas), nutrientes.Nutriente(LNutrientes.nut_calorias) });

            var cargado = Cargar(proyecto.GuardarEnCadena(), true);
            var plan2 = (CIAPlanAlimentacion)cargado.Planes.Nodos[0];
            Assert.Equal(new[] { "Almuerzo" }, plan2.Dieta.Nodos.Select(n => n.Nombre));
            Assert.Equal(new[] { "Merienda" }, plan2.Adicional.Nodos.Select(n => n.Nombre));
            Assert.Equal(0.4, cargado.Comidas[1].PorcentajeRec);
            Assert.Equal(new[] { "Sopa" }, cargado.Comidas[1].Hijos.Select(h => h.Nombre));
            // After loading, the project reports a preparation level of 2.
            Assert.Equal(2, cargado.NivelPreparacion);
            Assert.Equal(new[] { LNutrientes.nut_proteinas, LNutrientes.nut_calorias }, cargado.Nutrientes.Select(n => n.Id));
        }

        [Fact]
        public void I2_NuevoDejaElProyectoVacioConUnGrupoYLasComidasPorDefecto()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            proyecto.AgregarPlanAlimentacion("Lunes");
            // Nuevo resets the project in place: plans are removed, one group and the three
            // default meals remain, and the modified flag is cleared.
            proyecto.Nuevo();
            Assert.Empty(proyecto.Planes.Nodos);
            Assert.Equal(1, proyecto.GruposCount);
            Assert.Equal(new[] { "DESAYUNO", "ALMUERZO", "CENA" }, proyecto.Comidas.Select(c => c.Nombre));
            Assert.False(proyecto.Modificado);
        }

        [Fact]
        public void I3_EditarArbolOrdenarMoverYBorrar()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var plan = proyecto.AgregarPlanAlimentacion("Lunes");
            var cena = new CIAContenedorDieta { Nombre = "Cena" };
            var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            plan.Dieta.Asociar(cena);
            plan.Dieta.Asociar(almuerzo);
            var postre = new CIAContenedorDieta { Nombre = "Postre" };
            almuerzo.Asociar(postre);

            // Sorting puts Almuerzo before Cena, whatever order they were added in.
            plan.Dieta.OrdenarPorNombre();
            Assert.Equal(new[] { "Almuerzo", "Cena" }, plan.Dieta.Nodos.Select(n => n.Nombre));

            // Moving updates the node's Contenedor and also removes it from its old parent.
            postre.MoverA(cena);
            Assert.Same(cena, postre.Contenedor);
            Assert.Empty(almuerzo.Nodos);
            // The search finds "Postre" from the lowercase text.
            Assert.Same(postre, cena.BuscarPorNombre("postre", true, true));

            // Borrar returns true and detaches the node, so its Contenedor becomes null.
            Assert.True(plan.Dieta.Borrar(almuerzo));
            Assert.Null(almuerzo.Contenedor);
            Assert.Equal(new[] { "Cena" }, plan.Dieta.Nodos.Select(n => n.Nombre));

            proyecto.AgregarPersona(new Persona { Nombres = "Ana", Apellidos = "Ruiz" });
            proyecto.AgregarSemana();
            // The plan, the person and the week each count as a menu, which gives 3.
            Assert.Equal(3, proyecto.NumeroMenus);
            Assert.Equal(1, proyecto.Planes.ContarTotalHijos<Persona>());
        }

        [Fact]
        public void I3_MoverDentroDelMismoPadreUsaElIndiceSinElElemento()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var plan = proyecto.AgregarPlanAlimentacion("Lunes");
            foreach (var nombre in new[] { "A", "B", "C" })
                plan.Dieta.Asociar(new CIAContenedorDieta { Nombre = nombre });
            // Index 2 refers to the list after A is removed (B, C), so A ends up last.
            plan.Dieta.Nodos[0].MoverA(plan.Dieta, 2);
            Assert.Equal(new[] { "B", "C", "A" }, plan.Dieta.Nodos.Select(n => n.Nombre));
        }

        [Fact]
        public void I4_NutrientesYPesosDeUnMenuConDosAlimentos()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var plan = BaseIxveLin.PlanConAlmuerzo(proyecto, out var almuerzo);
            // 100 g de arroz (360 kcal, 6,7 g) y 50 g de pollo (60 kcal, 11,25 g).
            Assert.Equal(420m, almuerzo.CantNutriente(LNutrientes.nut_calorias));
            Assert.Equal(17.95m, almuerzo.CantNutriente(LNutrientes.nut_proteinas));
            // The plan has only this meal, so its total equals the lunch total.
            Assert.Equal(420m, plan.CantNutriente(LNutrientes.nut_calorias));
            Assert.Equal(150m, almuerzo.PesoNeto);
            // For these two foods the gross weight equals the net weight: 150 g.
            Assert.Equal(150m, almuerzo.PesoBruto);
        }

        [Fact]
        public void I4_PesoServidoDeUnaComidaQueSoloTieneUnaAnotacion()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var plan = proyecto.AgregarPlanAlimentacion("Lunes");
            var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            plan.Dieta.Asociar(almuerzo);
            almuerzo.Asociar(new CIAAnotacion { Nombre = "Sin sal" });
            almuerzo.PesoCocidoDeseado = 100m;
            // A meal holding only a note weighs 0, even with a desired cooked weight set.
            Assert.Equal(0m, almuerzo.PesoNeto);
        }

        [Fact]
        public void I4_BorrarUnAlimentoLoQuitaDeSuServidorYRecalculaElTotal()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            BaseIxveLin.PlanConAlmuerzo(proyecto, out var almuerzo);
            var pollo = (CIACustomCliente)almuerzo.Nodos[1];
            Assert.True(almuerzo.Borrar(pollo));
            // Deleting a food also takes it out of its server's client list.
            Assert.Empty(pollo.Servidor.Clientes);
            // Only the rice is left: 360 kcal and 100 g.
            Assert.Equal(360m, almuerzo.CantNutriente(LNutrientes.nut_calorias));
            Assert.Equal(100m, almuerzo.PesoNeto);
        }

        [Fact]
        public void I5_CambiarFuenteReemplazaElAlimentoConservandoElPeso()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var plan = BaseIxveLin.PlanConAlmuerzo(proyecto, out var almuerzo);
            var arroz = (CIACustomCliente)almuerzo.Nodos[0];
            // Pan blanco: 266 kcal por 100 g; el pollo sigue con 60 kcal.
            plan.Alimentos.CambiarFuente(arroz, 0, "A002");
            // Totals are recomputed here before the new food is read.
            plan.AnalizarContenedor();
            var pan = (CIACustomCliente)almuerzo.Nodos[0];
            Assert.NotSame(arroz, pan);
            Assert.Equal("Pan blanco", pan.Nombre);
            Assert.Equal(100m, pan.PesoNeto);
            // 266 kcal of bread plus 60 kcal of chicken gives 326.
            Assert.Equal(326m, almuerzo.CantNutriente(LNutrientes.nut_calorias));
        }
    }
}
