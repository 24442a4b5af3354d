/*
 * Tests group planning in two ways: the first class calls SubGrupoPlaneacion and
 * PlaneacionGruposUtil directly on a subgroup built by Subgrupo, whose iron analysis comes from a
 * fixed probability table, while the second class drives the planning wizards of the open main
 * window. Conducir clicks a command button, waits on a Windows Forms timer for the modal dialog of
 * type T, runs the driving delegate once through BeginInvoke, and treats any other modal dialog as
 * a failure. Inside the delegate, Siguiente moves the wizard forward page by page. Values are
 * captured into locals there and asserted only after Conducir sees the dialog closed.
 */
using System.Collections.Generic;
using System.Linq;
using TormeRa.Controles;
using TormeRa.Controles.RIEN;
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using TormeRa;
using TormeRa.ModuloMenuActual.RIEN;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Planeación por grupos: inadecuación de un subgrupo por el método de probabilidad y por el
    /// corte EAR, y su paso a los nodos de evaluación del árbol.
    /// </summary>
    public class PlaneacionGruposTests
    {
        /// <summary>
        /// Nutrient ids used as keys into a subgroup's analyses; the same ids pick the
        /// NutrientePlaneacion nodes in LaEvaluacionLlegaALosNodosDelArbol.
        /// </summary>
        private const int Hierro = 15;     // método de probabilidad
        private const int VitaminaC = 32;  // corte EAR

        /// <summary>
        /// Builds women aged 19 to 30 with the given number of placeholder entries and no
        /// recommendations; only the count of entries feeds the probability result.
        /// </summary>
        private static SubGrupoPlaneacion Subgrupo(int personas)
        {
            // Sólo cuenta cuántas personas hay; sus valoraciones no intervienen.
            var info = Enumerable.Range(0, personas)
                .Select(i => new KeyValuePair<ControlPersona, Dictionary<int, decimal>>(null, new Dictionary<int, decimal>()))
                .ToList();
            // The entries are a list of pairs rather than a dictionary, so the same null key can
            // repeat; the subgroup's IdSubGrupo is the key the tests later pass to GetAnalisis.
            var sg = new SubGrupoPlaneacion(19, 30, Genero.Mujer, info, new List<RecomendacionRIEN>(), "a");
            // Tres personas con ingesta 8 (probabilidad 0.5) y una con 12 (0.2): 1.7 esperadas.
            var detalle = new List<MetProbabilidad>
            {
                new MetProbabilidad { NivelIngesta = 8, NroIndividuos = 3, ProbInadecuacion = 0.5m },
                new MetProbabilidad { NivelIngesta = 12, NroIndividuos = 1, ProbInadecuacion = 0.2m }
            };
            // The same detail list fills both list arguments, so whichever one a lookup reads sees
            // identical data.
            sg.SetAnalisisMP(Hierro, detalle, detalle);
            return sg;
        }

        [Fact]
        public void T17_InadecuacionPorProbabilidad()
        {
            // Four persons: 3 × 0.5 + 1 × 0.2 = 1.7 expected inadequate intakes.
            var sg = Subgrupo(4);
            var core = new List<SubGrupoPlaneacion> { sg };

            // Only a probability analysis was set for Hierro, so the EAR output stays null.
            PlaneacionGruposUtil.GetAnalisis(core, sg.IdSubGrupo, Hierro, out var ear, out var prob);
            Assert.Null(ear);
            // 1.7 expected out of 4 persons = 0.425, shown as a percentage.
            Assert.Equal(42.5m, prob.InadecuacionProbabilidad);

            // En la planeación la inadecuación queda como fracción.
            PlaneacionGruposUtil.GetAnalisisPlaneacion(core, sg.IdSubGrupo, Hierro, out _, out var probPlan);
            // Same 1.7 / 4, kept as a fraction rather than multiplied by 100.
            Assert.Equal(0.425m, probPlan.InadecuacionProbabilidad);
        }

        [Fact]
        public void SubgrupoDesconocidoONutrienteSinMetodoNoDanAnalisis()
        {
            var sg = Subgrupo(4);
            var core = new List<SubGrupoPlaneacion> { sg };

            // A fresh Guid matches no subgroup in core, so both outputs come back null instead of
            // the call throwing.
            PlaneacionGruposUtil.GetAnalisis(core, System.Guid.NewGuid(), Hierro, out var ear, out var prob);
            Assert.Null(ear);
            Assert.Null(prob);

            // El calcio tiene análisis propio sólo si se calculó; aquí no hay ninguno.
            PlaneacionGruposUtil.GetAnalisis(core, sg.IdSubGrupo, 13, out ear, out prob);
            // Only the probability output is checked for nutrient 13; the EAR output is reassigned
            // by the call but not asserted.
            Assert.Null(prob);
        }

        [Fact]
        public void LaEvaluacionLlegaALosNodosDelArbol()
        {
            var sg = Subgrupo(4);
            // Adds an EAR cut-point analysis for VitaminaC beside the probability one for Hierro;
            // with EAR 60, intakes 30 and 50 fall below it.
            sg.SetAnalisisMCE(VitaminaC, "Vitamina C", new List<double> { 30, 50, 70, 90 }, 60, 2000);
            // One node per nutrient, both pointing at the same subgroup, so each node's evaluation
            // comes from a different analysis of sg.
            var hierro = new NutrientePlaneacion { IdNutriente = Hierro, SubgruposNodos = { new NodoSubgrupo(Hierro, sg.GetNombre(), sg.IdSubGrupo, sg, false) } };
            var vitC = new NutrientePlaneacion { IdNutriente = VitaminaC, SubgruposNodos = { new NodoSubgrupo(VitaminaC, sg.GetNombre(), sg.IdSubGrupo, sg, false) } };

            // sg goes in the third list, the position where
            // CargarOtraVezLosDatosNoRepiteLosSubgrupos passes its micro list; the second list is
            // left empty.
            PlaneacionGruposUtil.EvaluarNutrientes(new List<NutrientePlaneacion> { hierro, vitC }, new List<SubGrupoPlaneacion>(), new List<SubGrupoPlaneacion> { sg });

            // Single asserts that each node received exactly one evaluation.
            var evalHierro = (EvalMicro)hierro.SubgruposNodos[0].Analisis.Single();
            // The expected text is built with string.Format, so the assertion follows the current
            // culture's decimal separator rather than a fixed one.
            Assert.Equal(string.Format("{0:0.00}", 42.5m), evalHierro.Inadecuacion);
            // Con el método de probabilidad se muestra el nivel de ingesta más bajo.
            Assert.Equal(8m, evalHierro.Ingesta);

            var evalVitC = (EvalMicro)vitC.SubgruposNodos[0].Analisis.Single();
            // The EAR passed to SetAnalisisMCE comes back as two-decimal text.
            Assert.Equal(string.Format("{0:0.00}", 60m), evalVitC.EAR);
            // The median of 30, 50, 70 and 90 is (50 + 70) / 2 = 60, the same number given as the
            // EAR.
            Assert.Equal(60m, evalVitC.Ingesta);
        }

        [Fact]
        public void LaValidacionDeLosSubgruposLosRevisaTodos()
        {
            // Mujeres de 25 años completas; sólo cambia la edad mínima del subgrupo.
            GrupoRIEN Grupo(int edadMinima) => new GrupoRIEN
            {
                EdadMinima = edadMinima, EdadMaxima = 30, TipoEdad = "a", PesoMujeres = 100,
                Mujeres = new AntroGrupoRIEN_Mujer { Genero = Genero.Mujer, Edad = new Edad { Años = 25 }, Peso = 57, Talla = 1.6m, ActividadFisica = ActividadFisica.Ligera_1_6 }
            };
            // One RecomendacionFinal validates both lists, so the second call also shows that the
            // first leaves nothing behind that turns a bad list valid.
            var validacion = new RecomendacionFinal();
            // A single complete subgroup validates.
            Assert.True(validacion.ValidarDatos2(new List<GrupoRIEN> { Grupo(19) }, false));
            // El segundo subgrupo no tiene edad mínima.
            Assert.False(validacion.ValidarDatos2(new List<GrupoRIEN> { Grupo(19), Grupo(0) }, false));
        }

        [Fact]
        public void UnaInadecuacionAceptableMayorQueLaBaseBajaLaIngestaHastaElEAR()
        {
            // Con ingestas 30, 50, 70 y 90 y EAR 60 la inadecuación base es 50 %; al aceptar 75 %
            // el percentil 75 (75) pasa al EAR, así que todo baja 15 y la mediana queda en 45.
            var sg = Subgrupo(4);
            sg.SetAnalisisMCE(VitaminaC, "Vitamina C", new List<double> { 30, 50, 70, 90 }, 60, 2000);
            // DetalleAnalisis of the only planning analysis, the one SetAnalisisMCE just created
            // for VitaminaC.
            var info = sg.AnalisisMCEPlaneacion.Single().DetalleAnalisis;
            // Two of the four intakes lie below EAR 60: 2 / 4 = 50 %.
            Assert.Equal(50m, info.PorcentajeInadecuacionBase);

            // 75 is above the 50 % base, so the target moves down rather than up.
            info.SetInadecuacionAceptable(75);

            // The percentile whose rank equals the accepted inadequacy is the one placed on the
            // EAR: 75 - 15 = 60.
            Assert.Equal(60m, info.InfoPercentiles.Single(p => p.Percentil == 75).IngestaObjetivo);
            // Every intake moves down by the same 15, so the median 60 becomes 45.
            Assert.Equal(45m, info.ValorObjetivo);
        }
    }
}

namespace Tests.Programa
{
    /// <summary>
    /// Asistente de planeación por grupos (botón RIEN ▸ Asistente), paso a paso como lo recorre el
    /// usuario.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class PlaneacionGruposAsistenteTests
    {
        /// <summary>
        /// Climbs three folders up from the test output directory into Programa/Datos; GetFullPath
        /// collapses the ".." segments, so the wizard receives an absolute path.
        /// </summary>
        private static string Libro(string nombre) =>
            System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Programa", "Datos", nombre));

        /// <summary>
        /// Hace clic en el botón del comando y conduce el diálogo modal que abre cuando aparece.
        /// </summary>
        internal static void Conducir<T>(MenusPlus.Domain.Tipos.AccionMenusPlus accion, System.Action<T> conducir) where T : System.Windows.Forms.Form
        {
            // error keeps only the first failure (the ?? drops later ones), iniciado makes the
            // driver start only once, and hecho marks that it has returned.
            System.Exception error = null;
            bool iniciado = false, hecho = false;
            // A Windows Forms timer ticks on the UI thread, and its messages are also dispatched
            // while a modal dialog's own message loop runs, which is when the dialog must be
            // found.
            var reloj = new System.Windows.Forms.Timer { Interval = 50 };
            reloj.Tick += delegate
            {
                // Un aviso que no se espera hace fallar la prueba en lugar de dejarla esperando.
                var aviso = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(x => x.Modal && !(x is T));
                // Any modal form that is not a T is recorded as the error and dismissed.
                if (aviso != null)
                {
                    error = error ?? new System.Exception(aviso.Text + ": " + string.Join(" ", aviso.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text)));
                    // Setting DialogResult on a modal form closes it, so ShowDialog returns and
                    // the command does not hang.
                    aviso.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    // Returning skips the driver for this tick, so it does not start while an
                    // unexpected dialog is still being dismissed.
                    return;
                }
                var f = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                // Nothing to do until a visible T exists, and nothing more once the driver has
                // been started.
                if (f == null || iniciado) return;
                iniciado = true;
                // Fuera del tic, para que el reloj siga cerrando los avisos mientras se conduce.
                f.BeginInvoke(new System.Action(() =>
                {
                    // Exceptions from the driver, including failed assertions, are stored rather
                    // than thrown on the UI thread.
                    try { conducir(f); }
                    catch (System.Exception ex) { error = error ?? ex; }
                    // Closing the dialog on failure lets the command's ShowDialog return, so the
                    // window is not left with a modal dialog open.
                    if (error != null) f.Close();
                    // Set after failures too, so hecho only says the driver returned.
                    hecho = true;
                }));
            };
            // Started before the click, so the dialog is found however soon the command opens it.
            reloj.Start();
            try
            {
                // El comando corre después del clic, en la cola de mensajes de la ventana.
                ((DevComponents.DotNetBar.BaseItem)TormeRa.FormMenusPlus.Principal.Acciones[accion].Boton1).RaiseClick();
                // && binds tighter than ||: waits until a failure is recorded, or until the driver
                // has returned and no T is still open, so the captured values are final.
                VentanaPrincipal.Esperar(() => error != null || hecho && !System.Windows.Forms.Application.OpenForms.OfType<T>().Any(), 60);
            }
            finally { reloj.Stop(); }
            // ExceptionDispatchInfo rethrows the stored exception with its original stack trace,
            // so a failed assertion inside the driver is reported where it happened.
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            // Fails here if the wait ended without the driver ever running.
            Assert.True(hecho);
        }

        /// <summary>
        /// Pumps messages after the click so the page change is handled before the next step reads
        /// controls from the new page.
        /// </summary>
        private static void Siguiente(System.Windows.Forms.Form f)
        {
            f.Campo<System.Windows.Forms.Button>("btnSiguiente").PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }

        [Fact]
        public void T17_AsistenteConAntropometriaDeExcel()
        {
            VentanaPrincipal.Abrir();
            // El grupo de personas actual da el subgrupo del primer paso: 19 a 59 años, 1 hombre y 2 mujeres.
            var grupo = global::IxveLin.AnalisisQuimico.Configuracion.Proyecto.GrupoActual;
            // Ages 19 to 59 on the current group produce the "19-59 (años)" subgroup checked at
            // the end.
            grupo.EdadMinima = new global::IxveLin.Antro.Edad { Años = 19 };
            grupo.EdadMaxima = new global::IxveLin.Antro.Edad { Años = 59 };
            GrupoRIEN subgrupo = null;
            List<RecomendacionRIEN> recomendaciones = null;
            var filasResultado = 0;

            Conducir<FormPlaneacionGrupos2>(MenusPlus.Domain.Tipos.AccionMenusPlus.RienAsistente, f =>
            {
                Siguiente(f);
                // Antropometría de un libro de Excel: dos mujeres (60 y 64 kg) y un hombre (72 kg).
                f.Campo<System.Windows.Forms.TabControl>("tcDatos").SelectedTab = f.Campo<System.Windows.Forms.TabPage>("tabExcel");
                System.Windows.Forms.Application.DoEvents();
                var vistaPrevia = f.Campo<ucImportarAntropometria>("ucImportarAntropometria1").Campo<ucVistaPreviaExcel>("ucVistaPrevia");
                // The path is written into the text box and also passed to SetRutaArchivo, so the
                // preview loads it without a typed entry.
                vistaPrevia.Campo<DevComponents.DotNetBar.TextBoxItem>("txtArhivo").Text = Libro("Antropometria.xlsx");
                vistaPrevia.SetRutaArchivo(Libro("Antropometria.xlsx"));
                // Two more pages bring the wizard to the results, which are read before the final
                // Next.
                Siguiente(f);
                Siguiente(f);
                var asistente = (FormPlaneacionGrupos2)f;
                // Single fails unless the workbook produced exactly one subgroup.
                subgrupo = asistente.GrupoRecomendaciones.GruposRIEN.Single();
                recomendaciones = asistente.Recomendaciones;
                filasResultado = f.Campo<ucMostrarResultado>("ucMostrarResultado1").Campo<System.Windows.Forms.DataGridView>("dgvRecomendaciones").Rows.Count;
                // The last Next should finish the wizard; Conducir then waits until no
                // FormPlaneacionGrupos2 is open.
                Siguiente(f);
            });

            Assert.Equal("19-59 (años)", subgrupo.Grupo);
            Assert.Equal(2, subgrupo.CantidadMujeres);
            // Two women out of three persons: 2/3 of 100 = 200/3, written as a decimal division so
            // the repeating value compares exactly.
            Assert.Equal(200m / 3, subgrupo.PesoMujeres);
            // Average of the two women's weights: (60 + 64) / 2 = 62.
            Assert.Equal(62m, subgrupo.Mujeres.Peso);
            Assert.Equal(1.62m, subgrupo.Mujeres.Talla);
            Assert.Equal(global::IxveLin.Antro.ActividadFisica.Moderada_1_75, subgrupo.Mujeres.ActividadFisica);
            Assert.Equal(72m, subgrupo.Hombres.Peso);
            // Sin ingesta no hay paso de planeación: el resultado son las recomendaciones del grupo.
            Assert.NotEmpty(recomendaciones);
            // The results grid shows one row per recommendation.
            Assert.Equal(recomendaciones.Count, filasResultado);
            // Nutrient 1 is the energy value, the same id read as ingestaEnergia in the next test.
            Assert.True(recomendaciones.Single(r => r.IdNutriente == 1).ValorMinimo > 0);
        }

        [Fact]
        public void ConLaIngestaDeLasPersonasDelProyectoSePlaneaLaInadecuacion()
        {
            VentanaPrincipal.Abrir();
            var proyecto = global::IxveLin.AnalisisQuimico.Configuracion.Proyecto;
            proyecto.GrupoActual.EdadMinima = new global::IxveLin.Antro.Edad { Años = 19 };
            proyecto.GrupoActual.EdadMaxima = new global::IxveLin.Antro.Edad { Años = 59 };
            // Calcio y hierro entre los nutrientes del proyecto, que son los que se evalúan.
            var nutrientes = global::IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes;
            // Only nutrients added to the project are evaluated, so calcium (13) and iron (15) are
            // added before the wizard opens.
            proyecto.Nutrientes.AddRange(new[] { nutrientes.Nutriente(13), nutrientes.Nutriente(15) });
            // Dos mujeres de 30 años; su ingesta: 100 g y 200 g de arroz (9 y 18 mg de calcio).
            foreach (var gramos in new[] { 100m, 200m })
            {
                // Both women are 30, so they fall into one subgroup of the 19 to 59 group.
                var persona = proyecto.AgregarPersona(new Persona { Genero = Genero.Mujer, FechaNacimiento = System.DateTime.Today.AddYears(-30) });
                var visita = persona.AgregarControl();
                visita.ValoracionAntro.Peso = 60;
                visita.ValoracionAntro.Talla = 1.6m;
                visita.ValoracionAntro.ActividadFisica = ActividadFisica.Moderada_1_75;
                var plan = visita.AgregarMenuEvaluacion("Día 1");
                var almuerzo = new global::IxveLin.AnalisisQuimico.CIAContenedorDieta { Nombre = "Almuerzo" };
                plan.Dieta.Asociar(almuerzo);
                global::IxveLin.Extensiones.MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "A001", gramos, true);
                // Analyses the menu now, so each visit already has its intakes when the wizard
                // imports the current project.
                plan.AnalizarContenedor();
            }
            InformacionPG calcio = null;
            decimal ingestaEnergia = 0, objetivo = 0;
            string subgrupoEvaluado = null, inadecuacion = null;

            Conducir<FormPlaneacionGrupos2>(MenusPlus.Domain.Tipos.AccionMenusPlus.RienAsistente, f =>
            {
                Siguiente(f);
                f.Campo<System.Windows.Forms.TabControl>("tcDatos").SelectedTab = f.Campo<System.Windows.Forms.TabPage>("tabProyecto");
                System.Windows.Forms.Application.DoEvents();
                // Botón "Proyecto actual".
                f.Campo<ucImportarProyecto>("ucImportarProyecto1").Controls.OfType<System.Windows.Forms.Button>().First().PerformClick();
                Siguiente(f);
                Siguiente(f);
                // Evaluación: el calcio de las dos mujeres (19 a 30 años) por el método de probabilidad.
                var evaluacion = ((FormPlaneacionGrupos2)f).NutrientesEvaluacion.Single(n => n.IdNutriente == 13).SubgruposNodos.Single();
                // The subgroup name carries its person count, checked after the wizard closes.
                subgrupoEvaluado = evaluacion.Nombre;
                inadecuacion = ((EvalMicro)evaluacion.Analisis.Single()).Inadecuacion;
                Siguiente(f);
                // Planeación: el calcio con la mediana de la ingesta; al pedir 50 % de inadecuación,
                // el objetivo pasa al EAR (800 mg).
                var planeacion = f.Campo<ucPlaneacionGrupos2>("ucPlaneacionGrupos1");
                // Al elegir el grupo de personas en el editor se cargan las grillas.
                var editor = planeacion.Campo<ucEditorGrupoEtario>("ucEditorGrupoEtario1");
                // Selecting the group in the editor's tree is what loads the information and
                // macronutrient grids read below.
                editor.Campo<Infralution.Controls.VirtualTree.VirtualTree>("arbolRegistro").SelectedItem = editor.Grupos.Single();
                var grilla = planeacion.Campo<System.Windows.Forms.DataGridView>("dgvInformacion");
                // The calcium row, found by its bound InformacionPG rather than by position.
                var fila = grilla.Rows.Cast<System.Windows.Forms.DataGridViewRow>().First(r => ((InformacionPG)r.DataBoundItem).IdNutriente == 13);
                calcio = (InformacionPG)fila.DataBoundItem;
                ingestaEnergia = ((List<MacroNut>)planeacion.Campo<System.Windows.Forms.DataGridView>("dgvMacro").DataSource).Single(m => m.IdNutriente == 1).IngestaActual;
                // The edit goes through the grid's editing control and EndEdit, the same path as
                // typing, so the change reaches the bound InformacionPG.
                grilla.CurrentCell = fila.Cells["PorcentajeInadecuacion"];
                grilla.BeginEdit(true);
                grilla.EditingControl.Text = "50";
                grilla.EndEdit();
                // Read after EndEdit, when the new inadequacy has been applied.
                objetivo = calcio.ValorObjetivo;
                // Two pages more finish the wizard, which Conducir waits for.
                Siguiente(f);
                Siguiente(f);
            });

            Assert.Equal("Mujeres 19 - 30 años (2)", subgrupoEvaluado);
            // Both women, at 9 and 18 mg, are far below the 800 mg EAR, so inadequacy is 100 %.
            Assert.Equal(string.Format("{0:0.00}", 100m), inadecuacion);
            // Midpoint of the two calcium intakes: (9 + 18) / 2 = 13.5.
            Assert.Equal(13.5m, calcio.IngestaActual);
            // Like 13.5 mg, which is 1.5 times the calcium of 100 g of rice, 540 is 1.5 times the
            // energy of 100 g.
            Assert.Equal(540m, ingestaEnergia);
            // Asking 50 % inadequacy puts the median on the EAR, so the calcium target is 800 mg.
            Assert.Equal(800m, objetivo);
        }

        [Fact]
        public void T17_LaPlaneacionDelGrupoPonderaHombresYMujeres()
        {
            VentanaPrincipal.Abrir();
            var proyecto = global::IxveLin.AnalisisQuimico.Configuracion.Proyecto;
            proyecto.GrupoActual.EdadMinima = new global::IxveLin.Antro.Edad { Años = 19 };
            proyecto.GrupoActual.EdadMaxima = new global::IxveLin.Antro.Edad { Años = 59 };
            proyecto.Nutrientes.Add(global::IxveLin.AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes.Nutriente(13));
            // Calcio: dos mujeres con 9 y 18 mg (percentil 99: 17.91) y un hombre con 27 mg.
            foreach (var (genero, gramos) in new[] { (Genero.Mujer, 100m), (Genero.Mujer, 200m), (Genero.Hombre, 300m) })
            {
                // Women at 9 and 18 mg: 9 + 0.99 × (18 - 9) = 17.91 for percentile 99.
                var visita = proyecto.AgregarPersona(new Persona { Genero = genero, FechaNacimiento = System.DateTime.Today.AddYears(-30) }).AgregarControl();
                visita.ValoracionAntro.Peso = 60;
                visita.ValoracionAntro.Talla = 1.6m;
                visita.ValoracionAntro.ActividadFisica = ActividadFisica.Moderada_1_75;
                var plan = visita.AgregarMenuEvaluacion("Día 1");
                var almuerzo = new global::IxveLin.AnalisisQuimico.CIAContenedorDieta { Nombre = "Almuerzo" };
                plan.Dieta.Asociar(almuerzo);
                global::IxveLin.Extensiones.MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "A001", gramos, true);
                plan.AnalizarContenedor();
            }
            List<PercentilPG> percentiles = null;

            Conducir<FormPlaneacionGrupos2>(MenusPlus.Domain.Tipos.AccionMenusPlus.RienAsistente, f =>
            {
                Siguiente(f);
                f.Campo<System.Windows.Forms.TabControl>("tcDatos").SelectedTab = f.Campo<System.Windows.Forms.TabPage>("tabProyecto");
                System.Windows.Forms.Application.DoEvents();
                f.Campo<ucImportarProyecto>("ucImportarProyecto1").Controls.OfType<System.Windows.Forms.Button>().First().PerformClick();
                Siguiente(f);
                Siguiente(f);
                // Three Next clicks here reach the planning page, where the previous test stopped
                // on evaluation first.
                Siguiente(f);
                // El grupo de personas elegido en el editor del paso de planeación.
                var planeacion = f.Campo<ucPlaneacionGrupos2>("ucPlaneacionGrupos1");
                var editor = planeacion.Campo<ucEditorGrupoEtario>("ucEditorGrupoEtario1");
                editor.Campo<Infralution.Controls.VirtualTree.VirtualTree>("arbolRegistro").SelectedItem = editor.Grupos.Single();
                var grilla = planeacion.Campo<System.Windows.Forms.DataGridView>("dgvInformacion");
                // Making a cell of the calcium row current loads its percentiles into
                // dgvPercentiles.
                grilla.CurrentCell = grilla.Rows.Cast<System.Windows.Forms.DataGridViewRow>().First(r => ((InformacionPG)r.DataBoundItem).IdNutriente == 13).Cells[0];
                // For percentile 99: (27 + 2 × 17.91) / 3 = 62.82 / 3 = 20.94.
                percentiles = (List<PercentilPG>)planeacion.Campo<System.Windows.Forms.DataGridView>("dgvPercentiles").DataSource;
                // Closing without finishing the wizard is enough for Conducir, which only waits
                // for the driver to return and the form to close.
                f.Close();
            });

            // Cada percentil del grupo: un tercio el del hombre y dos tercios el de las mujeres.
            Assert.Equal(20.94m, System.Math.Round(percentiles.Single(p => p.Percentil == 99).IngestaActual, 2));
        }

        /// <summary>
        /// Mujer de 30 años, 60 kg y 1,60 m (2236,74 kcal).
        /// </summary>
        private static ControlPersona Mujer()
        {
            // Opened first so the shared configuration is loaded before the visit is built; the
            // visit is not attached to the project.
            VentanaPrincipal.Abrir();
            var visita = new ControlPersona { Edad = new global::IxveLin.Antro.Edad { Años = 30 } };
            visita.ValoracionAntro.Genero = Genero.Mujer;
            visita.ValoracionAntro.Peso = 60;
            visita.ValoracionAntro.Talla = 1.6m;
            visita.ValoracionAntro.ActividadFisica = ActividadFisica.Moderada_1_75;
            return visita;
        }

        [Fact]
        public void CargarOtraVezLosDatosNoRepiteLosSubgrupos()
        {
            var datos = new Dictionary<ControlPersona, Dictionary<int, decimal>> { { Mujer(), new Dictionary<int, decimal> { { 1, 2000 }, { 13, 9 } } } };
            List<SubGrupoPlaneacion> macro = new List<SubGrupoPlaneacion>(), micro = new List<SubGrupoPlaneacion>();
            // Loading the same data twice must leave the lists as after one load.
            PlaneacionGruposUtil.ObtenerDatos(datos, macro, micro);
            PlaneacionGruposUtil.ObtenerDatos(datos, macro, micro);
            // One subgroup in each list: the single woman with energy and calcium intakes.
            Assert.Single(macro);
            Assert.Single(micro);
        }

        [Fact]
        public void EvaluacionAmdrDeUnSubgrupoDeAdultos()
        {
            // La mujer con 40 g de proteína en 4 días.
            var visita = Mujer();
            // Four intake days divide the within-person variability in the z score.
            visita.EvaluacionIngesta.NroDias = 4;
            var ingesta = new Dictionary<int, decimal> { { 1, 2000 }, { 2, 40 }, { 5, 70 }, { 10, 250 } };
            // Recommendations only for protein (2), fat (5) and carbohydrate (10); EvaluarAMDR
            // fills their AMDR text.
            var recomendaciones = new[] { 2, 5, 10 }.Select(id => new RecomendacionRIEN { IdNutriente = id }).ToList();
            var sg = new SubGrupoPlaneacion(19, 30, Genero.Mujer, new Dictionary<ControlPersona, Dictionary<int, decimal>> { { visita, ingesta } }, recomendaciones, "a");
            // Within-person SD of 20 for protein (2).
            sg.DEIntra.Add(new VariabilidadIntraindividual(2, 20, 30));
            // For energy (1) FirstOrDefault finds no recommendation, so that pair has a null key.
            sg.InfoNutriente = new[] { 1, 2, 5, 10 }.Select(id => new KeyValuePair<RecomendacionRIEN, List<decimal>>(recomendaciones.FirstOrDefault(r => r.IdNutriente == id), new List<decimal> { ingesta[id] })).ToList();

            // EvaluarAMDR is private and static, hence the reflection call; with 4 days, 20 / √4 =
            // 10, and (40 - 78.285) / 10 = -3.8285, which the assertion expects as -3.828.
            typeof(PlaneacionGruposUtil).GetMethod("EvaluarAMDR", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { sg, EnumIMCObjetivo.IMC_21 });

            // Rangos de adultos: proteína 14-20 %, grasa 20-35 % y carbohidratos 50-65 % de la energía.
            Assert.Equal(new[] { "14-20", "20-35", "50-65" }, recomendaciones.Select(r => r.AMDR).ToArray());
            // Frente al mínimo de proteína (78,285 g), con DE intra 20 en 4 días: (40 - 78,285) / (20/raíz(4)).
            Assert.Equal(-3.828, sg.EvalAMDR.Single(e => e.IdNutriente == 2).Hijos.Single(h => h.Tipo == TipoNutEvaluacion.MacroMin).PuntajeZ);
        }

        [Fact]
        public void PlaneacionDelGrupoDelMenuSeGuardaAlAceptar()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = mp.Proyecto.AgregarPlanAlimentacion("Lunes");
            // The tree is rebuilt so the new plan exists as a node before it is selected;
            // CalcularRIEN then works on the selected menu.
            mp.ManejadorMenus.ManArbol.RebuildAll(true);
            mp.ManejadorMenus.ManArbol.SeleccionarItem(plan);
            System.Windows.Forms.Application.DoEvents();
            // Before the wizard, the current group has no objectives for this plan.
            Assert.Empty(plan.Recomendaciones.DatosGrupos[mp.Proyecto.IndiceGrupoActual].Objetivos);
            decimal proteinas = 0;

            Conducir<FormRIEN3>(MenusPlus.Domain.Tipos.AccionMenusPlus.CalcularRIEN, f =>
            {
                var paginas = f.Campo<DevComponents.DotNetBar.TabControl>("navMacroMicro");
                // The micronutrient tab is shown so its tree, the second ucArbolGrupos, is created
                // before both trees are edited.
                paginas.SelectedTab = f.Campo<DevComponents.DotNetBar.TabItem>("kpMicronutrientes");
                System.Windows.Forms.Application.DoEvents();
                // Una mujer de 60 kg y 1,60 m en el subgrupo, en los árboles de macro y de micronutrientes.
                foreach (var arbol in new[] { f.Campo<ucArbolGrupos>("ucArbolGrupos1"), f.Campo<ucArbolGrupos>("ucArbolGrupos2") })
                {
                    var subgrupo = arbol.Grupo.Subgrupos[0];
                    // No men and one woman, so the recommendations come from this single woman
                    // only.
                    subgrupo.CantidadHombres = 0;
                    subgrupo.CantidadMujeres = 1;
                    subgrupo.Mujer.Peso = 60;
                    subgrupo.Mujer.Talla = 1.6m;
                    subgrupo.Mujer.ActividadFisica = ActividadFisica.Moderada_1_75;
                    arbol.Arbol.RootRow.ExpandChildren(true);
                    // The woman's node is selected before OnRegistroModificado, the handler that
                    // applies an edited record.
                    arbol.Arbol.SelectedItem = subgrupo.Mujer;
                    arbol.OnRegistroModificado(arbol.Arbol, System.EventArgs.Empty);
                }
                // Captured before Next, to compare with what the plan keeps after acceptance.
                proteinas = ((FormRIEN3)f).Recomendaciones[2].Maximo;
                // Next accepts the wizard and stores its recommendations as the current group's
                // objectives.
                f.Campo<System.Windows.Forms.Button>("btnSiguiente").PerformClick();
            });

            Assert.True(proteinas > 0);
            // The stored maximum for protein equals the one the wizard showed.
            Assert.Equal(proteinas, plan.Recomendaciones.DatosGrupos[mp.Proyecto.IndiceGrupoActual].Objetivos[2].Maximo);
        }
    }
}
