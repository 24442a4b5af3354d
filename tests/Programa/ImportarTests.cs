/*
 * Runs the menu importers that DlgImportarCicloMenu offers over sample workbooks in Programa/Datos
 * or over workbooks built on the fly. The checks cover the tree of menus, meal times, preparations
 * and foods, and the list of foods not found. Each test starts from freshly created project and
 * favourites projects. Procesar runs an importer and asserts that it succeeded. ResolverConflictos
 * then moves the imported menus into Configuracion.Proyecto and returns a text summary of what it
 * added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.XlsAdapter;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa;
using TormeRa.Clases.Importar;
using TormeRa.Dialogos;
using TormeRa.Importar.Menus;
using TormeRa.ProyectoMenus;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// T25: los importadores que elige DlgImportarCicloMenu para cada formato, con los libros de
    /// tests/Programa/Datos, y el paso final que lleva los menús al proyecto (ResolverConflictos).
    /// </summary>
    [Collection("BaseDatos")]
    public class ImportarTests
    {
        /// <summary>
        /// Static, so Program.Iniciar runs once per process even though xUnit creates an instance
        /// for each test.
        /// </summary>
        private static bool _iniciado;

        public ImportarTests()
        {
            if (!_iniciado)
            {
                Program.Iniciar();
                _iniciado = true;
            }
            // Lo mismo que deja la ventana principal al cargar: proyecto y preparaciones personalizadas.
            Configuracion.Proyecto = new CProyectoMenus();
            // New projects for every test, so menus imported by one test do not reach the next.
            Configuracion.ProyectoFavoritos = new CProyectoMenus { EsFavoritos = true };
            MPUtil.AsignarComidasPorDefecto(Configuracion.Proyecto.Comidas);
            Configuracion.ProyectoFavoritos.IniciarFavoritos();
        }

        /// <summary>
        /// Walks three folders up from the test output folder to the sources' Programa/Datos, so it
        /// depends on that folder layout.
        /// </summary>
        private static string Libro(string nombre) =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Programa", "Datos", nombre));

        /// <summary>
        /// With a group-weight list, the listing overload is used; otherwise the overload without
        /// it. Both report success through ok, which must be true. The progress dialog is disposed
        /// once processing ends.
        /// </summary>
        private static ProyectoExtraido Procesar(ImportarArchivoExcel importador, object info, List<GrupoTemp> pesosGrupos = null)
        {
            var ok = false;
            using (var dlg = new DlgProcesandoHoja())
            {
                var extraido = pesosGrupos != null
                    ? importador.ProcesarArchivo(info, pesosGrupos, ref ok, TipoPeso.PesoNeto, dlg)
                    : importador.ProcesarArchivo(info, ref ok, TipoPeso.PesoNeto, dlg);
                Assert.True(ok);
                return extraido;
            }
        }

        /// <summary>
        /// Column numbers count from 1 and follow EncabezadoListado: menu, meal time, preparation,
        /// food, code, table and amount.
        /// </summary>
        private static InfoArchivoListadoMenus InfoListado() => new InfoArchivoListadoMenus
        {
            RutaArchivo = Libro("ListadoMenus.xlsx"),
            Hoja = "Hoja1",
            Columnas = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>("Menu", 1),
                new KeyValuePair<string, int>("TiempoComida", 2),
                new KeyValuePair<string, int>("Preparacion", 3),
                new KeyValuePair<string, int>("Alimento", 4),
            },
            ColumnaTiempoComida = 2,
            ColumnaCodigo = 5,
            ColumnaFuente = 6,
            ColumnaPesoNeto = 7,
            TablaPorDefecto = "- NO APLICA -",
            OmitirHojas = "",
            TextoTotal = "Total",
            ColsNutrientes = new List<KeyValuePair<global::IxveLin.Basicas.Nutriente, int>>(),
            TipoPeso = TipoPeso.PesoNeto,
        };

        /// <summary>
        /// Flattens nested containers depth-first into their leaves; an item that is not a
        /// container is its own leaf.
        /// </summary>
        private static List<CIAItemArbol> Hojas(CIAItemArbol item) =>
            item is CIAContenedorDieta c ? c.Nodos.SelectMany(Hojas).ToList() : new List<CIAItemArbol> { item };

        /// <summary>
        /// Guarda en un archivo temporal un libro con una hoja por entrada, con sus filas desde la
        /// fila 1 (null deja la celda vacía). La primera hoja queda como la activa.
        /// </summary>
        private static string LibroTemporal(params (string Hoja, object[][] Filas)[] hojas)
        {
            var ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            var libro = new XlsFile();
            // NewFile creates one sheet per entry, and the sheets are numbered from 1.
            libro.NewFile(hojas.Length);
            for (int h = 0; h < hojas.Length; h++)
            {
                libro.ActiveSheet = h + 1;
                libro.SheetName = hojas[h].Hoja;
                for (int f = 0; f < hojas[h].Filas.Length; f++)
                    for (int c = 0; c < hojas[h].Filas[f].Length; c++)
                        if (hojas[h].Filas[f][c] != null)
                            libro.SetCellValue(f + 1, c + 1, hojas[h].Filas[f][c]);
            }
            // Making the first sheet active lets a test put the sheet to import somewhere else.
            libro.ActiveSheet = 1;
            libro.Save(ruta);
            return ruta;
        }

        /// <summary>
        /// Header row for generated listings, in the column order that InfoListado maps.
        /// </summary>
        private static readonly object[] EncabezadoListado = { "Menú", "Tiempo de comida", "Preparación", "Alimento", "Código", "Tabla", "Cantidad" };

        [Fact]
        public void T25_ListadoDeMenusLlegaAlProyectoConElAlimentoNoEncontradoComoConflicto()
        {
            var importador = new ImportarListadoMenusGE();
            var extraido = Procesar(importador, InfoListado(), new List<GrupoTemp>());

            Assert.Equal(new[] { "Menú 1", "Menú 2" }, extraido.ProyectoImp.Planes.Nodos.Select(n => n.Nombre));
            // The one row without a table becomes the only food not found.
            var conflicto = Assert.Single(extraido.lstAlmNoExistentes);
            Assert.Equal("Alimento sin tabla", conflicto.Nombre);
            // Cada alimento queda dentro de su preparación: Menú 1 > Desayuno > Huevos pericos.
            var desayuno = (CIAContenedorDieta)((CIAPlanAlimentacion)extraido.ProyectoImp.Planes.Nodos[0]).Dieta.Nodos[0];
            Assert.Equal(new[] { "Huevos pericos", "Avena" }, desayuno.Nodos.Select(n => n.Nombre));
            Assert.Equal(new[] { "Huevo entero, crudo" }, ((CIAContenedorDieta)desayuno.Nodos[0]).Nodos.Select(n => n.Nombre));

            var proyecto = Configuracion.Proyecto;
            var inicial = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count;
            // The starting food count is passed in, so the summary can report how many custom
            // foods were added.
            var resultado = importador.ResolverConflictos(proyecto, true, inicial, TipoPeso.PesoNeto);

            Assert.Contains("Se importaron 2 menús.", resultado);
            // The unmatched food is added as a custom food, so the count grows by one.
            Assert.Contains("Se agregó un total de 1 alimentos personalizados.", resultado);
            var menu1 = (CIAPlanAlimentacion)proyecto.Planes.Nodos.First(n => n.Nombre == "Menú 1");
            var alimentos = Hojas(menu1.Dieta).OfType<CIACustomCliente>().ToList();
            Assert.Equal(2, alimentos.Count);
            // The weight comes from the amount column, read as net weight.
            Assert.Equal(50m, alimentos.Single(a => a.Codigo == "1003").PesoNeto);
        }

        [Fact]
        public void T25_ListadoDeMenusLeeTodaLaHojaElegidaAunqueNoSeaLaActiva()
        {
            var info = InfoListado();
            // The sheet to import is the second one while the summary sheet stays active, and both
            // menus must still be read.
            info.RutaArchivo = LibroTemporal(
                ("Resumen", new[] { new object[] { "Resumen" } }),
                ("Hoja1", new[]
                {
                    EncabezadoListado,
                    new object[] { "Menú 1", "Desayuno", "Huevos pericos", "Huevo entero, crudo", "1003", "Anexo ICBF 1978", 50 },
                    new object[] { "Menú 2", "Almuerzo", "Fríjoles", "Fríjol rojo, crudo", "1004", "Anexo ICBF 1978", 60 },
                }));
            var extraido = Procesar(new ImportarListadoMenusGE(), info, new List<GrupoTemp>());

            Assert.Equal(new[] { "Menú 1", "Menú 2" }, extraido.ProyectoImp.Planes.Nodos.Select(n => n.Nombre));
        }

        [Fact]
        public void T25_ListadoDeMenusConLaMismaPreparacionOElMismoAlimentoEnFilasSeguidas()
        {
            var info = InfoListado();
            // La fruta cierra el desayuno y abre el almuerzo; el mango cierra la fruta y abre la
            // ensalada.
            info.RutaArchivo = LibroTemporal(("Hoja1", new[]
            {
                EncabezadoListado,
                new object[] { "Menú 1", "Desayuno", "Fruta", "Banano", null, null, 80 },
                new object[] { "Menú 1", "Almuerzo", "Fruta", "Mango", null, null, 80 },
                new object[] { "Menú 1", "Almuerzo", "Ensalada", "Mango", null, null, 40 },
            }));
            var extraido = Procesar(new ImportarListadoMenusGE(), info, new List<GrupoTemp>());

            // All rows share one menu, so there is exactly one plan.
            var tiempos = ((CIAPlanAlimentacion)extraido.ProyectoImp.Planes.Nodos.Single()).Dieta.Nodos.Cast<CIAContenedorDieta>().ToList();
            Assert.Equal(new[] { "Desayuno", "Almuerzo" }, tiempos.Select(t => t.Nombre));
            Assert.Equal(new[] { "Banano" }, Hojas(tiempos[0]).Select(h => h.Nombre));
            var almuerzo = tiempos[1].Nodos.Cast<CIAContenedorDieta>().ToList();
            Assert.Equal(new[] { "Fruta", "Ensalada" }, almuerzo.Select(p => p.Nombre));
            Assert.Equal(new[] { "Mango" }, Hojas(almuerzo[0]).Select(h => h.Nombre));
            // The same food in two consecutive rows stays as two separate leaves under different
            // preparations.
            Assert.Equal(new[] { "Mango" }, Hojas(almuerzo[1]).Select(h => h.Nombre));
        }

        [Fact]
        public void T25_AlimentosNoEncontradosIgnoradosSeBorranDelMenu()
        {
            var importador = new ImportarListadoMenusGE();
            var extraido = Procesar(importador, InfoListado(), new List<GrupoTemp>());
            // Marked as Ignorar before resolving, so the food is not added and its leaf is removed
            // from the menu.
            extraido.lstAlmNoExistentes.Single().Accion = enumAccionAlimentoNE.Ignorar;
            var inicial = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.Count;

            var resultado = importador.ResolverConflictos(Configuracion.Proyecto, true, inicial, TipoPeso.PesoNeto);

            Assert.Contains("Se agregó un total de 0 alimentos personalizados.", resultado);
            var menu2 = (CIAPlanAlimentacion)Configuracion.Proyecto.Planes.Nodos.First(n => n.Nombre == "Menú 2");
            Assert.DoesNotContain(Hojas(menu2.Dieta), h => h.Nombre == "Alimento sin tabla");
            // Only the matched food remains in that menu.
            Assert.Single(Hojas(menu2.Dieta).OfType<CIACustomCliente>());
        }

        [Fact]
        public void T25_CicloSemanalDaUnMenuPorDiaConSusTiemposYPreparaciones()
        {
            // These are the week, day and meal-time labels to look for in the sheet; false means
            // no component level.
            var importador = new ImportarCicloMenus(new List<string> { "Semana" }, new List<string> { "Lunes", "Martes" },
                new List<string> { "Desayuno", "Almuerzo" }, false);
            var extraido = Procesar(importador, new InfoArchivoListadoMenus { RutaArchivo = Libro("CicloSemanal.xlsx"), Hoja = "Hoja1" });

            var planes = extraido.ProyectoImp.Planes.Nodos.Cast<CIAPlanAlimentacion>().ToList();
            Assert.Equal(new[] { "Lunes", "Martes" }, planes.Select(p => p.Nombre));
            Assert.Equal("Semana 1", planes[0].NombreSemana);
            // GetContenedor gives the container under the plan's diet whose children are the meal
            // times.
            var martes = ArbolUtil.GetContenedor(planes[1].Dieta).Nodos.Cast<CIACustomContenedor>().ToList();
            Assert.Equal(new[] { "Desayuno", "Almuerzo" }, martes.Select(t => t.Nombre));
            Assert.Equal(new[] { "Arepa con queso" }, martes[0].Nodos.Select(p => p.Nombre));
            Assert.Equal(new[] { "Arroz con pollo" }, martes[1].Nodos.Select(p => p.Nombre));
            Assert.Empty(extraido.lstAlmNoExistentes);
        }

        [Fact]
        public void T25_CicloConComponentesPoneLasPreparacionesBajoSuComponente()
        {
            // true adds a component level between the meal time and its preparations.
            var importador = new ImportarCicloMenus(new List<string> { "Semana" }, new List<string> { "Lunes", "Martes" },
                new List<string> { "Almuerzo" }, true);
            var extraido = Procesar(importador, new InfoArchivoListadoMenus { RutaArchivo = Libro("CicloComponentes.xlsx"), Hoja = "Hoja1" });

            var lunes = (CIAPlanAlimentacion)extraido.ProyectoImp.Planes.Nodos[0];
            var almuerzo = (CIACustomContenedor)ArbolUtil.GetContenedor(lunes.Dieta).Nodos.Single();
            var componentes = almuerzo.Nodos.Cast<CIACustomContenedor>().ToList();
            Assert.Equal(new[] { "Sopa", "Plato fuerte" }, componentes.Select(c => c.Nombre));
            Assert.Equal(new[] { "Sopa de verduras" }, componentes[0].Nodos.Select(p => p.Nombre));
            Assert.Equal(new[] { "Arroz con pollo" }, componentes[1].Nodos.Select(p => p.Nombre));
        }

        [Fact]
        public void T25_FormatoFFQConCodigosDeContratistaDesconocidosLosDejaComoConflictos()
        {
            var importador = new ImportarFormatoFFQ();
            var ruta = Libro("FormatoFFQ.xlsx");
            // The file must pass validation before processing, and this importer takes the path
            // itself as its info.
            Assert.True(importador.ValidarArchivo(ruta));
            var extraido = Procesar(importador, ruta);

            Assert.NotEmpty(extraido.ProyectoImp.Planes.Nodos);
            // Sorted because only the set of unknown foods is checked, not their order.
            Assert.Equal(new[] { "Huevo entero, crudo", "Avena en hojuelas" }.OrderBy(n => n),
                extraido.lstAlmNoExistentes.Select(a => a.Nombre).OrderBy(n => n));
        }

        [Fact]
        public void T25_FrecuenciaDiariaDaUnMenuPorColumnaConLasPorcionesPorFrecuencia()
        {
            // Foods and portion weights are in columns 1 and 2. Menus start at column 3, with
            // their names in row 1 and foods from row 2.
            var config = new ConfigImportarFCGeneral
            {
                RutaArchivo = Libro("FrecuenciaDiaria.xlsx"), ColAlimento = 1, ColPesoPorcion = 2, ColPrimerMenu = 3,
                FilaMenus = 1, FilaPrimerAlimento = 2, IncluirAlimentosPesoCero = false,
            };
            var extraido = Procesar(new ImportarFCDGeneral(), config);

            Assert.Equal(new[] { "Día 1", "Día 2" }, extraido.ProyectoImp.Planes.Nodos.Select(n => n.Nombre));
            // Alimentos sin código: quedan como no encontrados. La avena tiene frecuencia 0 el día 2
            // y los alimentos con peso cero no se incluyen.
            Assert.Equal(2, extraido.lstAlmNoExistentes.Count);
            var dia2 = (CIAPlanAlimentacion)extraido.ProyectoImp.Planes.Nodos[1];
            Assert.Equal(new[] { "Huevo entero, crudo" }, Hojas(dia2.Dieta).Select(h => h.Nombre));
        }

        [Fact]
        public void T25_CumpliminutaDaUnMenuPorHojaConLosAlimentosDeLaTabla()
        {
            var importador = new ImportarCumpliminuta();
            var ruta = Libro("Cumpliminuta.xlsx");
            // The workbook must be accepted by validation before it is processed.
            Assert.True(importador.ValidarArchivo(ruta));
            var extraido = Procesar(importador, new InfoArchivoListadoMenus { RutaArchivo = ruta, Posfijo = "" });

            // Un menú por hoja y grupo etario (4A, pesos de la columna K); el código va a la
            // descripción, así que los alimentos se buscan por nombre entre los personalizados.
            Assert.Equal(new[] { "DESAYUNO_4A", "ALMUERZO_4A" }, extraido.ProyectoImp.Planes.Nodos.Select(n => n.Nombre));
            // Sorted, since only which foods were not found matters here.
            Assert.Equal(new[] { "Avena en hojuelas", "Fríjol rojo, crudo", "Huevo entero, crudo" },
                extraido.lstAlmNoExistentes.Select(a => a.Nombre).OrderBy(n => n));
        }

        [Fact]
        public void T25_CumpliminutaLeeTodasLasFilasDeUnaHojaMasLargaQueLaActiva()
        {
            // The header for the 4A group sits in the tenth column; the amounts read for that
            // group sit in the next column.
            var encabezado = new object[] { null, null, null, null, null, null, null, null, null, "CANTIDAD REAL 4A" };
            // DESAYUNO is active and has one food row, while ALMUERZO has two. A reader limited to
            // the active sheet's row count would drop the second food.
            var ruta = LibroTemporal(
                ("DESAYUNO", new[]
                {
                    new object[0], encabezado,
                    new object[] { "Huevos pericos", "Huevo entero, crudo", "1003", null, null, null, null, null, null, null, 50 },
                }),
                ("ALMUERZO", new[]
                {
                    new object[0], encabezado,
                    new object[] { "Fríjoles", "Fríjol rojo, crudo", "1004", null, null, null, null, null, null, null, 60 },
                    new object[] { "Postre", "Avena en hojuelas", "1001", null, null, null, null, null, null, null, 30 },
                }));
            var extraido = Procesar(new ImportarCumpliminuta(), new InfoArchivoListadoMenus { RutaArchivo = ruta, Posfijo = "" });

            var almuerzo = (CIAPlanAlimentacion)extraido.ProyectoImp.Planes.Nodos.Single(n => n.Nombre == "ALMUERZO_4A");
            // Both foods of the longer sheet appear, in sheet order.
            Assert.Equal(new[] { "Fríjol rojo, crudo", "Avena en hojuelas" }, Hojas(almuerzo.Dieta).Select(h => h.Nombre));
        }
    }
}
