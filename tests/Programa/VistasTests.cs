/*
 * Drives the shared main window returned by VentanaPrincipal.Abrir, which starts each test on a
 * new project. Each test builds data on Configuracion.Proyecto, reloads the trees, and presses
 * real buttons through RaiseClick. Views and cycles load after a pause, so the tests poll with
 * VentanaPrincipal.Esperar and then assert on column captions, cell text or chart points. Private
 * controls are reached with the reflection helper Campo. Dialogs, formats and charts that outlive
 * a test are closed or restored in finally blocks, because every test in the "VentanaPrincipal"
 * collection reuses the same window one after another.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using IxveLin.AnalisisQuimico;
using IxveLin.Ciclo;
using IxveLin.Modelos;
using Infralution.Controls.VirtualTree;
using MenusPlus.Domain.Tipos;
using TormeRa;
using Tests.IxveLin;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Vistas de la ventana principal (detalles, ciclo, columnas, formato de número, semana del
    /// ciclo), intercambios de alimentos (FormGABA) y gráfico nutricional, desde sus botones.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class VistasTests
    {
        /// <summary>
        /// Raises Click on the action's first button, so the same handler as a user click runs,
        /// unlike VentanaPrincipal.Ejecutar, which calls the action directly.
        /// </summary>
        private static void Clic(FormMenusPlus mp, AccionMenusPlus accion) =>
            ((BaseItem)mp.Acciones[accion].Boton1).RaiseClick();

        private static VirtualTree Arbol(FormMenusPlus mp) => mp.Trabajo.ControlMenus.ManArbol.Arbol;

        /// <summary>
        /// Only active columns count, by caption; captions can hold a line break, as in "Peso
        /// bruto\n(g)".
        /// </summary>
        private static string[] Columnas(FormMenusPlus mp) =>
            Arbol(mp).Columns.Cast<Column>().Where(c => c.Active).Select(c => c.Caption).ToArray();

        private static string[] ColumnasCiclo(FormMenusPlus mp) =>
            mp.ControlCiclo.ManArbol.Arbol.Columns.Cast<Column>().Where(c => c.Active).Select(c => c.Caption).ToArray();

        /// <summary>Texto de la celda del elemento en la columna del título dado.</summary>
        private static string Celda(FormMenusPlus mp, object item, string columna)
        {
            var arbol = Arbol(mp);
            // Rows are updated first so FindRow and the cell text see what the test changed just
            // before the call.
            arbol.UpdateRows();
            // First throws InvalidOperationException when no column has that caption, so a missing
            // column fails the test here.
            return arbol.GetCellDataFor(arbol.FindRow(item), arbol.Columns.Cast<Column>().First(c => c.Caption == columna)).Text;
        }

        [Fact]
        public void T8_VistaCicloYColumnaPesoBrutoDesdeSusBotones()
        {
            var mp = VentanaPrincipal.Abrir();
            // The plan is added after Abrir, so the trees must be reloaded before they show it.
            BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out _);
            mp.RecargarArboles();
            var split = mp.Trabajo.Campo<CollapsibleSplitContainer>("splitVista");

            Clic(mp, AccionMenusPlus.MostrarCiclo);
            // Esperar returns silently when time runs out, so the assertion after each wait is
            // what reports a timeout.
            VentanaPrincipal.Esperar(() => mp.Trabajo.EsCicloActivo, 5);
            Assert.True(split.Panel2Collapsed && !split.Panel1Collapsed);
            // El ciclo (que se carga tras una pausa) muestra una columna por menú.
            var columnas = new[] { "Elemento", "Lunes" };
            // Order matters in SequenceEqual: the menu column must follow "Elemento".
            VentanaPrincipal.Esperar(() => ColumnasCiclo(mp).SequenceEqual(columnas), 5);
            Assert.Equal(columnas, ColumnasCiclo(mp));

            Clic(mp, AccionMenusPlus.MostrarDobleVista);
            // The double view opens the second panel while the cycle stays active, which the next
            // assertion checks.
            VentanaPrincipal.Esperar(() => !split.Panel2Collapsed, 5);
            Assert.True(mp.Trabajo.EsCicloActivo);

            Clic(mp, AccionMenusPlus.MostrarDetalle);
            VentanaPrincipal.Esperar(() => !mp.Trabajo.EsCicloActivo, 5);
            Assert.False(split.Panel2Collapsed);
            Assert.True(mp.Acciones[AccionMenusPlus.MostrarDetalle].Checked);

            // "Más detalles > Peso Bruto" quita y vuelve a poner la columna del árbol.
            var conPesoBruto = mp.Proyecto.VerPesoBruto.Checked;
            // The expected state comes from the project's current VerPesoBruto, so the test holds
            // whichever way it starts; two clicks bring it back.
            mp.chkPesoBruto.RaiseClick();
            Assert.Equal(!conPesoBruto, Columnas(mp).Contains("Peso bruto\n(g)"));
            mp.chkPesoBruto.RaiseClick();
            Assert.Equal(conPesoBruto, Columnas(mp).Contains("Peso bruto\n(g)"));
            // Even after two clicks the project counts as modified.
            Assert.True(mp.Proyecto.Modificado);
        }

        [Fact]
        public void T8_CicloSeQuedaHastaQueSeEligeUnMenuEnEl()
        {
            var mp = VentanaPrincipal.Abrir();
            Clic(mp, AccionMenusPlus.AgregarMenu);
            // AgregarMenu may finish after the click returns, so the test waits for the plan node
            // before reading it.
            VentanaPrincipal.Esperar(() => mp.Proyecto.Planes.Nodos.Count > 0, 5);
            var comidas = ((CIAPlanAlimentacion)mp.Proyecto.Planes.Nodos[0]).Dieta.Nodos;
            // A meal is selected before the cycle opens; the cycle then marks that meal.
            mp.ItemArbol = comidas[0];

            // El ciclo se carga tras una pausa y marca la comida elegida: la vista no cambia.
            Clic(mp, AccionMenusPlus.MostrarCiclo);
            VentanaPrincipal.Esperar(() => mp.Trabajo.EsCicloActivo, 5);
            // This wait is expected to run the full 3 seconds: the cycle must stay active, and the
            // next line checks that it did.
            VentanaPrincipal.Esperar(() => !mp.Trabajo.EsCicloActivo, 3);
            Assert.True(mp.Trabajo.EsCicloActivo);
            Assert.True(mp.comboCiclos.Enabled);

            // Elegir otra comida del menú en el ciclo la abre en los detalles.
            var arbol = mp.ControlCiclo.ManArbol.Arbol;
            // BuscarElemento gives the cycle tree's own element for the second meal; selecting it
            // must switch back to the details view.
            arbol.SelectedItem = mp.ControlCiclo.BuscarElemento(comidas[1]);
            VentanaPrincipal.Esperar(() => !mp.Trabajo.EsCicloActivo, 5);
            Assert.True(mp.Acciones[AccionMenusPlus.MostrarDetalle].Checked);
            Assert.Same(comidas[1], mp.ItemArbol);
        }

        [Fact]
        public void T8_ColumnasDePersonaSoloConUnaPersonaElegida()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out _);
            var persona = Configuracion.Proyecto.AgregarPersona();
            mp.RecargarArboles();
            // Las columnas que se muestran (las que se imprimen).
            string[] Visibles() => new VirtualTreePrintDocument(Arbol(mp)).Columns.Select(c => c.Caption).ToArray();

            // Con el menú elegido en el árbol no hay columnas de persona; con la persona, sí.
            Arbol(mp).SelectedItem = plan;
            // With the plan selected only nutrient columns print; selecting the person adds person
            // columns such as "Apellidos".
            Assert.DoesNotContain("Apellidos", Visibles());
            Assert.Contains("Proteínas", Visibles());
            Arbol(mp).SelectedItem = persona;
            Assert.Contains("Apellidos", Visibles());
        }

        [Fact]
        public void T8_CompararGruposDeEdadPorPesoNeto()
        {
            var mp = VentanaPrincipal.Abrir();
            BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out var almuerzo);
            mp.RecargarArboles();
            // The comparison column caption is the first age group's name, a line break and "Peso
            // neto".
            var columna = mp.Proyecto.GruposEtarios[0].Nombre + "\nPeso neto";

            // "Columnas por grupo": una columna por grupo de personas con el peso de cada alimento.
            mp.cboxCompararGrupos.SelectedIndex = 1;
            Assert.Contains(columna, Columnas(mp));
            // "100" is the net weight of the first food under the lunch.
            Assert.Equal("100", Celda(mp, almuerzo.Nodos[0], columna));

            // Index 0 turns the comparison off and removes the group columns.
            mp.cboxCompararGrupos.SelectedIndex = 0;
            Assert.DoesNotContain(columna, Columnas(mp));
        }

        [Fact]
        public void T8_ColumnaGrupoMuestraElGrupoDeAlimentos()
        {
            VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out var almuerzo);
            almuerzo.GrupoAlimentos = "Cereales";
            Configuracion.Proyecto.VerGrupo = true;
            // Both tree managers are tested without the main window, each on its own tree that the
            // using block disposes.
            foreach (var manejador in new ManArbolInfra[] { new ManArbolMenus(), new ManArbolMenusGrupos() })
            using (var arbol = new VirtualTree())
            {
                // Los manejadores toman del árbol sus editores de texto, universal y decimal.
                for (var i = 0; i < 3; i++) arbol.Editors.Add(new CellEditor());
                // SetArbol must come before AsignarRaiz, since the managers take their editors
                // from the tree they are given.
                manejador.SetArbol(arbol);
                manejador.AsignarRaiz(plan.Dieta);
                // Single fails if the "Grupo" column is missing or appears twice.
                var grupo = arbol.Columns.Cast<Column>().Single(c => c.Caption == "Grupo");
                Assert.Equal("Cereales", arbol.GetCellDataFor(arbol.FindRow(almuerzo), grupo).Text);
                manejador.DisposeArbol();
            }
        }

        [Fact]
        public void T8_FormatoDeNumeroRedondeaOTruncaLoMostrado()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out _);
            mp.RecargarArboles();
            var redondear = mp.Campo<ComboBoxItem>("cboxRedondear");
            var truncar = mp.Campo<ComboBoxItem>("cboxTruncar");
            // Los combos muestran el formato en uso desde que abre la ventana.
            Assert.Equal("2", redondear.SelectedItem?.ToString());
            Assert.Equal("3", truncar.SelectedItem?.ToString());
            try
            {
                // Proteína: 6,7 g (arroz) + 11,25 g (pollo).
                Assert.Equal(17.95m.ToString(), Celda(mp, plan, "Proteínas"));
                redondear.SelectedIndex = 0;
                // Index 0 shows 17.95 as 18; expected values use decimal.ToString so the separator
                // follows the current culture.
                Assert.Equal(18m.ToString(), Celda(mp, plan, "Proteínas"));
                redondear.SelectedIndex = 2;
                truncar.SelectedIndex = 1;
                // Rounding back at index 2 with truncation at index 1 cuts 17.95 to 17.9 instead
                // of rounding it.
                Assert.Equal(17.9m.ToString(), Celda(mp, plan, "Proteínas"));
            }
            finally
            {
                // Restores the shared window's format so later tests see 2 and 3 again.
                redondear.SelectedIndex = 2;
                truncar.SelectedIndex = 3;
            }
        }

        [Fact]
        public void T8_ProyectoAbiertoMuestraSuFormatoDeNumeroSinModificarse()
        {
            var mp = VentanaPrincipal.Abrir();
            var archivo = BaseIxveLin.ArchivoTemporal(".mns");
            // The file is saved with 3 digits and the global then set to 2, so only loading the
            // file can bring back 3.
            global::MathUtil.DisplayDigits = 3;
            mp.Proyecto.Guardar(archivo);
            global::MathUtil.DisplayDigits = 2;
            try
            {
                mp.CargarProyecto(archivo);
                Assert.Equal(3, global::MathUtil.DisplayDigits);
                Assert.Equal("3", mp.Campo<ComboBoxItem>("cboxRedondear").SelectedItem?.ToString());
                // Applying the loaded format must not mark the project as modified.
                Assert.False(mp.Proyecto.Modificado);
            }
            finally
            {
                // Un proyecto nuevo vuelve al formato por defecto.
                VentanaPrincipal.Abrir();
                // Abrir runs before the file is deleted, so the new project has already reset the
                // format.
                System.IO.File.Delete(archivo);
            }
            Assert.Equal("2", mp.Campo<ComboBoxItem>("cboxRedondear").SelectedItem?.ToString());
        }

        [Fact]
        public void T8_SemanaDelCicloEnSuCombo()
        {
            var mp = VentanaPrincipal.Abrir();
            var combo = mp.comboCiclos;
            // A new project lists only "Todas".
            Assert.Equal(new object[] { "Todas" }, combo.Items.Cast<object>());

            Clic(mp, AccionMenusPlus.AgregarSemana);
            // The week appears in the combo after the click, so the test waits for a second item.
            VentanaPrincipal.Esperar(() => combo.Items.Count == 2, 5);
            var semana = mp.Proyecto.Planes.Nodos.OfType<Semana>().Single();
            // Martes goes inside the week; Lunes, added next, belongs only to the project.
            semana.Asociar(new CIAPlanAlimentacion { Nombre = "Martes" });
            mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            // The combo holds the Semana object itself, not its name.
            Assert.Same(semana, combo.Items[1]);

            // Se elige en la vista de ciclo: la semana limita el ciclo a sus menús; "Todas" vuelve
            // a todos los del proyecto.
            Clic(mp, AccionMenusPlus.MostrarCiclo);
            // The combo is enabled only in the cycle view.
            VentanaPrincipal.Esperar(() => combo.Enabled, 5);
            combo.SelectedIndex = 1;
            // The cycle container changes at once, while its columns load later and need the wait
            // below.
            Assert.Same(semana, mp.ControlCiclo.ManArbol.ContenedorCiclo);
            VentanaPrincipal.Esperar(() => ColumnasCiclo(mp).SequenceEqual(new[] { "Elemento", "Martes" }), 5);
            Assert.Equal(new[] { "Elemento", "Martes" }, ColumnasCiclo(mp));
            combo.SelectedIndex = 0;
            Assert.Same(mp.Proyecto.Planes, mp.ControlCiclo.ManArbol.ContenedorCiclo);
            // "Todas" shows every plan in the project, Martes first and then Lunes, three columns
            // with "Elemento".
            VentanaPrincipal.Esperar(() => ColumnasCiclo(mp).Length == 3, 5);
            Assert.Equal(new[] { "Elemento", "Martes", "Lunes" }, ColumnasCiclo(mp));
            Clic(mp, AccionMenusPlus.MostrarDetalle);
            // Leaving the cycle view disables the combo again.
            VentanaPrincipal.Esperar(() => !combo.Enabled, 5);
            Assert.False(combo.Enabled);
        }

        [Fact]
        public void T14_IntercambiosDelAlimentoSeleccionado()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            var manzana = global::IxveLin.Extensiones.MPUtil.CrearAlimentoDummy(plan, out _, 0, "B001", 150m, true);
            mp.RecargarArboles();
            Application.DoEvents();
            // El alimento elegido en el árbol al abrir la ventana.
            Arbol(mp).SelectedItem = manzana;
            // DoEvents lets the selection handlers run before the selection is checked.
            Application.DoEvents();
            Assert.Same(manzana, Arbol(mp).SelectedItem);
            try
            {
                Clic(mp, AccionMenusPlus.Intercambios);
                // The exchange dialog opens without blocking, so the test waits until it is
                // visible.
                VentanaPrincipal.Esperar(() => mp.dlgIntercambios.Visible, 5);
                // Una fruta muestra la lista de intercambio de las frutas, con su medida.
                var origen = mp.dlgIntercambios.Campo<ListView>("arbolOrigen");
                // Order matters: Banano then Naranja, the first with its measure in the second
                // column.
                Assert.Equal(new[] { "Banano", "Naranja" }, origen.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("1/2 unidad (88g)", origen.Items[0].SubItems[1].Text);

                // Elegir un grupo en el paso 1 muestra los intercambios del grupo.
                var grupos = mp.dlgIntercambios.Campo<CrumbBar>("barGrupoAlimentos");
                // The crumb bar must have exactly one root whose children are the food groups;
                // Single throws otherwise.
                grupos.SelectedItem = grupos.Items.OfType<CrumbBarItem>().Single().SubItems.OfType<CrumbBarItem>().Single(g => g.Text == "Leche y productos lácteos");
                Assert.Equal(new[] { "Leche entera" }, origen.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
            finally
            {
                // Closing in finally keeps the dialog from staying open for later tests.
                mp.dlgIntercambios.Close();
            }
        }

        [Fact]
        public void T30_GraficoNutricionalDelMenuSeleccionado()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out var almuerzo);
            mp.RecargarArboles();
            // Un gráfico definido por el usuario: variable=etiqueta.
            var graficos = Configuracion.XmlGraficos;
            graficos.AgregarGrafico("Macronutrientes");
            // Each entry is variable=label; the labels become the chart's axis labels.
            graficos.AgregarVariables(new List<string> { "PROTEINAS=Proteínas", "GRASAS=Grasas" }, "Macronutrientes");
            var dlg = mp.dlgGraficoNutricional;
            try
            {
                Arbol(mp).SelectedItem = plan;
                Application.DoEvents();
                // The chart button is a private field, so it is reached with Campo.
                mp.Campo<ButtonItem>("btnGraficoNutricional").RaiseClick();
                VentanaPrincipal.Esperar(() => dlg.Visible, 5);
                // Lo que hace "Agregar" tras definir el gráfico: lo elige en su lista.
                dlg.GraficoNutricional.ActualizarGrafico("Macronutrientes");
                var grafico = dlg.GraficoNutricional.Campo<Chart>("chatGraficoNutricional");
                Assert.Equal("Lunes", grafico.Titles[0].Text);
                // The expected text uses a comma decimal separator, so it matches only under a
                // culture that formats doubles that way.
                Assert.Equal(new[] { "Proteínas:17,95", "Grasas:1,9" }, grafico.Series[0].Points.Select(p => p.AxisLabel + ":" + p.YValues[0]));

                // El gráfico sigue al elemento que se elige en el árbol.
                Arbol(mp).SelectedItem = almuerzo;
                // The chart title follows the tree selection, so after DoEvents it shows the
                // lunch.
                Application.DoEvents();
                Assert.Equal("Almuerzo", grafico.Titles[0].Text);
            }
            finally
            {
                dlg.Close();
                // The chart is stored in the global Configuracion.XmlGraficos, so it is removed by
                // its id after the test.
                graficos.BorrarGrafico(graficos.ObtenerIdentificadorGrafico("Macronutrientes"));
            }
        }

        [Fact]
        public void T30_IndiceSinCurvasSeGraficaPorEdadEnLaHistoria()
        {
            var mp = VentanaPrincipal.Abrir();
            // Dos visitas, a los 10 y a los 12 años, con 20 y 22 cm de circunferencia del brazo.
            var persona = Configuracion.Proyecto.AgregarPersona();
            // Born twelve years ago today, the person is 10 at a visit two years back.
            persona.FechaNacimiento = System.DateTime.Today.AddYears(-12);
            var visitas = new[] { persona.AgregarControl(), persona.AgregarControl() };
            // Only the first visit's date is set; the expected points place the second at age 12.
            visitas[0].Fecha = System.DateTime.Today.AddYears(-2);
            visitas[0].ValoracionAntro.Perimetros.Brazo = 20;
            visitas[1].ValoracionAntro.Perimetros.Brazo = 22;
            // VerHistoriaNutricional opens the history of the item set in ItemArbol.
            mp.ItemArbol = persona;
            mp.VerHistoriaNutricional();
            try
            {
                // El índice que se elige en la valoración antropométrica.
                var valoracion = mp.historiaNutricional.valoracionAntro;
                // All rows are expanded so the index rows exist before one is selected.
                valoracion.ManArbol.Arbol.RootRow.ExpandChildren(true);
                // Selecting the arm circumference of the second visit draws that index for every
                // visit.
                valoracion.ManArbol.Arbol.SelectedItem = visitas[1].DatosIndices.Buscar(global::IxveLin.Antro.Indices.Indice.CircunferenciaBrazo);
                // The OxyPlot view is the private field "gSurface"; its Model holds the series.
                var modelo = valoracion.Grafico.Campo<OxyPlot.WindowsForms.PlotView>("gSurface").Model;
                var serie = (OxyPlot.Series.LineSeries)modelo.Series.Single();
                // Single requires exactly one line; each point is age in years against
                // centimetres.
                Assert.Equal(new[] { "10:20", "12:22" }, serie.Points.Select(p => p.X + ":" + p.Y));
            }
            finally
            {
                // Closes the history panel so later tests start from the main views.
                mp.historiaNutricional.CerrarPanel();
            }
        }
    }
}
