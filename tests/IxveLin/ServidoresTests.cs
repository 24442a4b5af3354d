/*
 * Exercises the IxveLin servers and helpers that save and analyse project data: custom foods and
 * recipes, the price list, favourites, copy and paste of tree items, statistics and named
 * variables. Each test starts from BaseIxveLin, which opens the shared food database and, through
 * NuevoProyecto, installs a fresh project in Configuracion.Proyecto. Because of that static state
 * the class runs in the "BaseDatos" collection. File round trips use uniquely named temporary
 * files. Expected totals come from PlanConAlmuerzo: 100 g of rice at 360 kcal plus 50 g of chicken
 * at 120 kcal per 100 g give 360 + 60 = 420 kcal.
 */
using System;
using System.IO;
using System.Linq;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.Repositorios;
using IxveLin.Servidores;
using VelvaTix;
using Xunit;

namespace Tests.IxveLin
{
    [Collection("BaseDatos")]
    public class ServidoresTests
    {
        /// <summary>
        /// Builds a custom food through the same Cargar path used when reading saved files. A fresh
        /// braced Guid as id makes each call a distinct food even under the same name.
        /// </summary>
        private static CIAAlimento Alimento(string nombre, decimal precio = 0m)
        {
            var datos = new CAttribParser();
            datos["id"] = "{" + Guid.NewGuid() + "}";
            datos["nombre"] = nombre;
            datos.SetValue("precio", precio);
            var alimento = new CIAAlimento();
            alimento.Cargar(datos);
            return alimento;
        }

        [Fact]
        public void I6_AlimentosYPreparacionesPersonalizadosSeGuardanYCargan()
        {
            BaseIxveLin.NuevoProyecto();
            var servidor = new CServidorFuentesCQ();
            var arepa = Alimento("Arepa casera");
            // Both the food and the recipe are attached to the server's collections so that
            // Guardar writes them to the file.
            servidor.Alimentos.Asociar(arepa);
            var sopa = new CIAPreparacion { Nombre = "Sopa de verduras" };
            servidor.Preparaciones.Asociar(sopa);
            var archivo = BaseIxveLin.ArchivoTemporal(".alm");
            servidor.Guardar(archivo);

            var cargado = new CServidorFuentesCQ();
            cargado.Cargar(archivo);
            // The loaded food keeps the saved id, so a lookup by the original arepa's ID finds it.
            Assert.Equal(arepa.ID, cargado.Alimentos.Alimento(0).ID);
            Assert.Equal("Arepa casera", cargado.BuscarFuentePorID(arepa.ID).Nombre);
            Assert.Equal(new[] { "Sopa de verduras" }, cargado.Preparaciones.Nodos.Select(n => n.Nombre));

            // Nuevo empties the server's foods.
            cargado.Nuevo();
            Assert.Empty(cargado.Alimentos.Nodos);
            File.Delete(archivo);
        }

        [Fact]
        public void I6_PreparacionDaSusNutrientesPorCienGramos()
        {
            BaseIxveLin.NuevoProyecto();
            var arroz = new CIAAlimento();
            arroz.SetID(Guid.NewGuid());
            arroz.SetFuenteAlimentos(0, "A001");
            var preparacion = new CIAPreparacion { Nombre = "Arroz" };
            // 200 g de arroz crudo (360 kcal por 100 g) en una preparación de 200 g.
            preparacion.Agregar(arroz, 200m);
            preparacion.AnalizarContenedor();
            // 200 g of rice carry 720 kcal; spread over the 200 g recipe that is 360 kcal per 100
            // g, the same as the rice alone.
            Assert.Equal(360m, preparacion.CantNutriente(LNutrientes.nut_calorias));
        }

        [Fact]
        public void I6_FuenteDeLaTablaCeroSeGuardaYCargaComoDeTabla()
        {
            // Only the database is opened here; no project is created for this test.
            BaseIxveLin.Abrir();
            var datos = new CAttribParser();
            new FuenteCodigo { IdFuente = 0, Codigo = "A001" }.Guardar(datos);
            var cargada = new FuenteCodigo();
            cargada.Cargar(datos);
            // A source from table id 0 must load back as a table source, not as a custom one.
            Assert.False(cargada.EsPersonalizado);
            Assert.Equal("Tabla de composición A", cargada.Fuente);
        }

        [Fact]
        public void I7_ListaDePreciosSeGuardaCargaYBuscaPorNombre()
        {
            BaseIxveLin.NuevoProyecto();
            var precios = new ServidorListaPrecios();
            precios.Nuevo();
            precios.Alimentos.Asociar(Alimento("Arroz blanco, crudo", 2500m));
            var archivo = BaseIxveLin.ArchivoTemporal(".pre");
            precios.Guardar(archivo);

            var cargada = new ServidorListaPrecios();
            cargada.Cargar(archivo);
            // The probe is a new food with another Guid and no price, yet it still finds 2500, so
            // BuscarPrice matches by name rather than by id.
            Assert.Equal(2500m, cargada.BuscarPrecio(Alimento("Arroz blanco, crudo")).Precio);
            // Sin coincidencia se devuelve un alimento sin precio, o null si se incluyen personalizados.
            Assert.Equal(0m, cargada.BuscarPrecio(Alimento("Pan blanco")).Precio);
            cargada.IncluirPersonalizados = true;
            Assert.Null(cargada.BuscarPrecio(Alimento("Pan blanco")));
            File.Delete(archivo);
        }

        [Fact]
        public void I8_FavoritosSeGuardanYCargan()
        {
            // ProyectoFavoritos is static; it is saved here and put back in finally so later tests
            // keep the favourites project they had.
            var anterior = Configuracion.ProyectoFavoritos;
            try
            {
                BaseIxveLin.NuevoProyecto();
                // The favourites file is redirected to a temporary path before IniciarFavoritos
                // and GuardarFavoritos use it.
                CProyectoMenus._ArchivoFavoritos = BaseIxveLin.ArchivoTemporal(".fav");
                var favoritos = new CProyectoMenus { EsFavoritos = true };
                Configuracion.ProyectoFavoritos = favoritos;
                favoritos.IniciarFavoritos();
                favoritos.Favoritos.Dieta.Asociar(new CIAContenedorDieta { Nombre = "Arroz con pollo" });
                favoritos.GuardarFavoritos();

                var cargados = new CProyectoMenus { EsFavoritos = true };
                Configuracion.ProyectoFavoritos = cargados;
                cargados.CargarFavoritos();
                // A fresh project loads the saved tree, named "Favoritos" and holding the one dish
                // added above.
                Assert.Equal("Favoritos", cargados.Favoritos.Nombre);
                Assert.Equal(new[] { "Arroz con pollo" }, cargados.Favoritos.Dieta.Nodos.Select(n => n.Nombre));
                File.Delete(CProyectoMenus._ArchivoFavoritos);
            }
            finally
            {
                Configuracion.ProyectoFavoritos = anterior;
            }
        }

        [Fact]
        public void I9_CopiarYPegarUnSubarbolEnOtroPlan()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            BaseIxveLin.PlanConAlmuerzo(proyecto, out var almuerzo);
            var martes = proyecto.AgregarPlanAlimentacion("Martes");

            var cadena = MPUtil.CopiarEnCadena(new System.Collections.Generic.List<global::IxveLin.ItemArbol.CIAItemArbol> { almuerzo });
            MPUtil.PegarDesdeCadena(martes.Dieta, cadena, -1);
            // Martes is analysed so the pasted copy gets its nutrient totals.
            martes.AnalizarContenedor();

            var copia = (CIAContenedorDieta)martes.Dieta.Nodos.Single();
            Assert.NotSame(almuerzo, copia);
            Assert.Equal("Almuerzo", copia.Nombre);
            // A distinct object with the same name and 420 kcal shows the copy carries the foods
            // and their quantities, not just the empty container.
            Assert.Equal(420m, copia.CantNutriente(LNutrientes.nut_calorias));
        }

        [Fact]
        public void I17_EstadisticasCuentanMenusYAlimentos()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            BaseIxveLin.PlanConAlmuerzo(proyecto, out _);
            // One person is added so the person count is 1.
            proyecto.AgregarPersona();
            var estadisticas = new Estadisticas();
            // Both foods of the lunch come from the database tables, so both count as table foods
            // and none as custom.
            estadisticas.Contar(proyecto.Planes);
            Assert.Equal(1, estadisticas.menus);
            Assert.Equal(1, estadisticas.personas);
            Assert.Equal(2, estadisticas.alimentos);
            Assert.Equal(2, estadisticas.alimentosTablas);
            Assert.Equal(0, estadisticas.personalizados);
        }

        [Fact]
        public void I18_VariablesDeNutrientesYDePeso()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            BaseIxveLin.PlanConAlmuerzo(proyecto, out var almuerzo);
            Assert.Contains("PROTEINAS", Variables.ListaVariablesTodas.Cast<string>());
            Assert.Contains("PESO_NETO", Variables.ListaVariablesTodas.Cast<string>());
            Assert.Equal("Proteínas", Variables.VariableDescription("PROTEINAS"));
            // Variables are evaluated on a tree item: CALORIAS on the lunch gives 420, and
            // PESO_NETO gives 100 + 50 = 150 g.
            Assert.Equal(420m, "CALORIAS".VariableAsCurrency(almuerzo));
            Assert.Equal(150m, Convert.ToDecimal("PESO_NETO".VariableAsVariant(almuerzo)));
        }
    }
}
