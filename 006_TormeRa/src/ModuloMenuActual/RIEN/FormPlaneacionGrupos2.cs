/*
 * Runs a six-step wizard in one form over a shared GrupoRecomendaciones. A dictionary maps each
 * step to the control it shows, and ActivarPaso makes only that control visible. PasoSiguiente
 * validates the current step, stores its result and fills the next step. Subgroups come first.
 * People imported from a project or an Excel file are then assigned to the subgroups by age range
 * and sex. When some subgroup has a usual intake, an evaluation and a planning step follow;
 * otherwise the wizard goes straight to the recommendations. PasoAnterior mirrors that branch, and
 * Aceptar on the last step closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvleLia;
using Infralution.Controls.VirtualTree;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using TormeRa.Controles.RIEN;

namespace TormeRa.ModuloMenuActual.RIEN
{
    /// <summary>
    /// Planeación RIEN por grupos paso a paso: subgrupos del grupo de personas actual,
    /// antropometría e ingesta (de un proyecto o de un archivo Excel), información por subgrupo,
    /// evaluación de la ingesta (corte EAR o probabilidad), planeación con la ingesta y
    /// recomendaciones resultantes. Es una consulta: no modifica el proyecto.
    /// </summary>
    public class FormPlaneacionGrupos2 : Form
    {
        /// <summary>
        /// The enum order must match Titulos, because ActivarPaso takes the title at index
        /// (int)paso. A new step needs its title at the same position.
        /// </summary>
        private enum Paso { Subgrupos, Datos, InfoSubgrupos, Evaluacion, Planeacion, Resultado }

        private static readonly string[] Titulos =
        {
            "Paso 1: Definir los subgrupos", "Paso 2: Antropometría e ingesta de las personas",
            "Paso 3: Información por subgrupo", "Paso 4: Evaluación de la ingesta usual por subgrupo",
            "Paso 5: Planeación con la ingesta usual", "Paso 6: Recomendaciones"
        };

        /// <summary>
        /// The same list is passed as both arguments of ConfigurarControl when the Excel control
        /// loads.
        /// </summary>
        private static readonly List<RefAntro> CamposAntropometria = new List<RefAntro>
        {
            RefAntro.Genero, RefAntro.FechaNacimiento, RefAntro.ActividadFisica, RefAntro.Peso, RefAntro.Talla
        };

        private Paso _PasoActual;
        /// <summary>
        /// Maps each step to its control. All these controls share one panel, and only the active
        /// one is visible.
        /// </summary>
        private readonly Dictionary<Paso, Control> lstPasos;
        private readonly ucDefinirSubgrupos ucDefinirSubgrupos1 = new ucDefinirSubgrupos { Dock = DockStyle.Fill };
        private readonly TabControl tcDatos = new TabControl { Dock = DockStyle.Fill };
        private readonly TabPage tabSinDatos = new TabPage("Sin datos");
        private readonly TabPage tabProyecto = new TabPage("Proyecto de MenusPlus");
        private readonly TabPage tabExcel = new TabPage("Archivo Excel");
        private readonly ucImportarProyecto ucImportarProyecto1 = new ucImportarProyecto { Dock = DockStyle.Fill };
        private readonly ucImportarAntropometria ucImportarAntropometria1 = new ucImportarAntropometria { Dock = DockStyle.Fill };
        private readonly ucMostrarInfoPorSubgrupo ucMostrarInfoPorSubgrupo1 = new ucMostrarInfoPorSubgrupo { Dock = DockStyle.Fill };
        private readonly VirtualTree arbolEvaluacion = new VirtualTree { Dock = DockStyle.Fill, ShowRootRow = false };
        /// <summary>
        /// Created on the first evaluation and reused after that; later evaluations only replace
        /// its data.
        /// </summary>
        private ManArbolEvaluacionGruposMicro ManArbolEvaluacion;
        private readonly ucPlaneacionGrupos2 ucPlaneacionGrupos1 = new ucPlaneacionGrupos2 { Dock = DockStyle.Fill };
        private readonly ucMostrarResultado ucMostrarResultado1 = new ucMostrarResultado { Dock = DockStyle.Fill };
        private readonly Label lblPaso = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font("Segoe UI", 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button btnAnterior = new Button { Text = "< Anterior", Size = new Size(90, 27) };
        private readonly Button btnSiguiente = new Button { Text = "Siguiente >", Size = new Size(90, 27) };
        private readonly Button btnCancelar = new Button { Text = "Cancelar", Size = new Size(90, 27), DialogResult = DialogResult.Cancel };

        /// <summary>Subgrupos con su antropometría e ingesta.</summary>
        public GrupoRecomendaciones GrupoRecomendaciones { get; } = new GrupoRecomendaciones();

        /// <summary>Personas importadas con su ingesta usual.</summary>
        private Dictionary<ControlPersona, Dictionary<int, decimal>> _datos;

        /// <summary>Micronutrientes evaluados por subgrupo RIEN y sexo.</summary>
        public List<NutrientePlaneacion> NutrientesEvaluacion { get; private set; }

        /// <summary>Recomendaciones calculadas en el último paso.</summary>
        public List<RecomendacionRIEN> Recomendaciones { get; private set; }

        /// <summary>
        /// Recomputed on every access. A subgroup whose IngestaUsual is null or empty is left out,
        /// because null?.Count &gt; 0 is false.
        /// </summary>
        private List<GrupoRIEN> GruposConIngesta => GrupoRecomendaciones.GruposRIEN.Where(g => g.IngestaUsual?.Count > 0).ToList();

        public FormPlaneacionGrupos2()
        {
            Text = "Planeación RIEN por grupos";
            ClientSize = new Size(1100, 640);
            ShowIcon = false;
            CancelButton = btnCancelar;

            tabSinDatos.Controls.Add(new Label
            {
                Dock = DockStyle.Fill, Padding = new Padding(10),
                Text = "Sin datos para importar: la antropometría de hombres y mujeres de cada subgrupo se ingresa en el siguiente paso."
            });
            tabProyecto.Controls.Add(ucImportarProyecto1);
            tabExcel.Controls.Add(ucImportarAntropometria1);
            tcDatos.TabPages.AddRange(new[] { tabSinDatos, tabProyecto, tabExcel });
            // The column mapping can be filled only after the control has loaded.
            ucImportarAntropometria1.Load += (s, e) => ucImportarAntropometria1.ConfigurarControl(CamposAntropometria, CamposAntropometria);

            // ManArbolInfra takes the universal editor of the tree from Editors[1]; Editors[0] edits text.
            arbolEvaluacion.Editors.Add(new CellEditor { Control = new TextBox() });
            arbolEvaluacion.Editors.Add(new CellEditor { Control = new Infralution.Controls.UniversalEditBox() });

            lstPasos = new Dictionary<Paso, Control>
            {
                { Paso.Subgrupos, ucDefinirSubgrupos1 }, { Paso.Datos, tcDatos }, { Paso.InfoSubgrupos, ucMostrarInfoPorSubgrupo1 },
                { Paso.Evaluacion, arbolEvaluacion },
                { Paso.Planeacion, ucPlaneacionGrupos1 }, { Paso.Resultado, ucMostrarResultado1 }
            };
            var panelPasos = new Panel { Dock = DockStyle.Fill };
            // Every step control starts hidden until ActivarPaso shows one.
            foreach (var c in lstPasos.Values)
            {
                c.Visible = false;
                panelPasos.Controls.Add(c);
            }
            var panelBotones = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            panelBotones.Controls.AddRange(new Control[] { btnAnterior, btnSiguiente, btnCancelar });
            Controls.Add(panelPasos);
            Controls.Add(lblPaso);
            Controls.Add(panelBotones);
            foreach (var b in new[] { btnCancelar, btnSiguiente, btnAnterior })
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The buttons are placed from the panel's width at construction, and the right anchor
            // keeps those distances as the docked panel grows. Cancelar is 100 px from the right
            // edge, Siguiente 196 and Anterior 292, each 90 wide with 6 px gaps.
            btnCancelar.Location = new Point(panelBotones.Width - 100, 6);
            btnSiguiente.Location = new Point(panelBotones.Width - 196, 6);
            btnAnterior.Location = new Point(panelBotones.Width - 292, 6);
            btnAnterior.Click += (s, e) => PasoAnterior();
            btnSiguiente.Click += (s, e) => PasoSiguiente();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first step is activated before it is filled. With no age groups in the project,
            // the subgroup control receives null instead of the current group.
            ActivarPaso(Paso.Subgrupos);
            var proyecto = Configuracion.Proyecto;
            ucDefinirSubgrupos1.ConfigurarControl(false);
            ucDefinirSubgrupos1.SetDatos(proyecto.GruposEtarios.Count == 0 ? null : proyecto.GrupoActual);
        }

        /// <summary>
        /// Shows the step's control first, so that it loads before the step fills it.
        /// </summary>
        private void ActivarPaso(Paso paso)
        {
            _PasoActual = paso;
            foreach (var c in lstPasos)
                c.Value.Visible = c.Key == paso;
            // Anterior is disabled on the first step, and Siguiente reads "Aceptar" on the last
            // one.
            lblPaso.Text = Titulos[(int)paso];
            btnAnterior.Enabled = paso != Paso.Subgrupos;
            btnSiguiente.Text = paso == Paso.Resultado ? "Aceptar" : "Siguiente >";
        }

        /// <summary>
        /// Key tells whether the step passed and Value holds the message; the error is shown only
        /// when Key is false.
        /// </summary>
        private bool Validar(KeyValuePair<bool, string> validacion)
        {
            if (!validacion.Key)
                FormUtil.MensajeError(validacion.Value, "Planeación RIEN por grupos");
            return validacion.Key;
        }

        private void PasoSiguiente()
        {
            switch (_PasoActual)
            {
                case Paso.Subgrupos:
                    if (!Validar(ucDefinirSubgrupos1.Validar())) return;
                    var grupos = ucDefinirSubgrupos1.ObtenerDatosF2();
                    if (grupos.Count == 0)
                    {
                        FormUtil.MensajeError("Debe definir por lo menos un subgrupo.", "Planeación RIEN por grupos");
                        return;
                    }
                    GrupoRecomendaciones.GruposRIEN = grupos;
                    // The overall age range spans the subgroups: subgroups 1–3 and 4–8 give a
                    // minimum of 1 and a maximum of 8.
                    GrupoRecomendaciones.EdadMinima = grupos.Min(g => g.EdadMinima);
                    GrupoRecomendaciones.EdadMaxima = grupos.Max(g => g.EdadMaxima);
                    ActivarPaso(Paso.Datos);
                    break;
                case Paso.Datos:
                    // With the "Sin datos" tab selected, datos stays null and the subgroups keep
                    // what the first step gave them.
                    Dictionary<ControlPersona, Dictionary<int, decimal>> datos = null;
                    if (tcDatos.SelectedTab == tabProyecto)
                    {
                        if (!Validar(ucImportarProyecto1.Validar())) return;
                        datos = ucImportarProyecto1.ObtenerDatos();
                    }
                    else if (tcDatos.SelectedTab == tabExcel)
                    {
                        if (!Validar(ucImportarAntropometria1.Validar())) return;
                        datos = ucImportarAntropometria1.ObtenerDatos();
                    }
                    if (datos != null)
                        GrupoRecomendaciones.GruposRIEN.ForEach(g => AsignarDatos(g, datos));
                    _datos = datos;
                    // The info control is shown before it is configured. It is told whether any
                    // subgroup has intake and whether nothing was imported.
                    ActivarPaso(Paso.InfoSubgrupos);
                    ucMostrarInfoPorSubgrupo1.ConfigurarControl(GruposConIngesta.Count > 0, datos == null);
                    ucMostrarInfoPorSubgrupo1.SetDatos(GrupoRecomendaciones);
                    break;
                case Paso.InfoSubgrupos:
                    if (!Validar(ucMostrarInfoPorSubgrupo1.Validar())) return;
                    // A second check by RecomendacionFinal must also pass before the wizard moves
                    // on.
                    if (!new RecomendacionFinal().ValidarDatos(GrupoRecomendaciones.GruposRIEN, true)) return;
                    // Without intake, the evaluation and planning steps are skipped; PasoAnterior
                    // follows the same rule on the way back.
                    if (GruposConIngesta.Count > 0)
                        MostrarEvaluacion();
                    else
                        MostrarResultado();
                    break;
                case Paso.Evaluacion:
                    ActivarPaso(Paso.Planeacion);
                    // Planning receives only the subgroups that have intake.
                    ucPlaneacionGrupos1.SetDatos(GruposConIngesta);
                    // The editor shows the project's current group, the one the subgroups came from.
                    var proyectoActual = Configuracion.Proyecto;
                    // An empty list is passed when the project has no age groups.
                    ucPlaneacionGrupos1.SetGrupos(proyectoActual.GruposEtarios.Count == 0 ? new ListaGrupoEtario() : new ListaGrupoEtario { proyectoActual.GrupoActual });
                    break;
                case Paso.Planeacion:
                    if (!Validar(ucPlaneacionGrupos1.Validar())) return;
                    MostrarResultado();
                    break;
                case Paso.Resultado:
                    // OK is set only on the last step, and the results remain readable through the
                    // public properties.
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
            }
        }

        private void PasoAnterior()
        {
            // There is no case for the first step, since Anterior is disabled there.
            switch (_PasoActual)
            {
                case Paso.Datos: ActivarPaso(Paso.Subgrupos); break;
                case Paso.InfoSubgrupos: ActivarPaso(Paso.Datos); break;
                case Paso.Evaluacion: ActivarPaso(Paso.InfoSubgrupos); break;
                case Paso.Planeacion: ActivarPaso(Paso.Evaluacion); break;
                // Going back from the result returns to planning only when the planning step was
                // actually used.
                case Paso.Resultado: ActivarPaso(GruposConIngesta.Count > 0 ? Paso.Planeacion : Paso.InfoSubgrupos); break;
            }
        }

        /// <summary>
        /// The people with an intake are split by RIEN age range and sex; each micronutrient shows,
        /// per subgroup, the share with inadequate intake by the EAR cut-point or by probability.
        /// </summary>
        private void MostrarEvaluacion()
        {
            ActivarPaso(Paso.Evaluacion);
            var coreMacro = new List<SubGrupoPlaneacion>();
            var coreMicro = new List<SubGrupoPlaneacion>();
            // Only people with a non-empty intake dictionary are evaluated.
            var conIngesta = _datos.Where(p => p.Value.Count > 0).ToDictionary(p => p.Key, p => p.Value);
            // ObtenerDatos fills the macro and micro subgroup lists and returns the nutrients;
            // EvaluarNutrientes then works on all three.
            NutrientesEvaluacion = PlaneacionGruposUtil.ObtenerDatos(conIngesta, coreMacro, coreMicro);
            PlaneacionGruposUtil.EvaluarNutrientes(NutrientesEvaluacion, coreMacro, coreMicro);
            // The manager is built once with the tree. Later evaluations assign its data again in
            // the next two lines, so it always matches the current run.
            if (ManArbolEvaluacion == null)
                ManArbolEvaluacion = new ManArbolEvaluacionGruposMicro { DataCore = coreMicro, NutrientesPlaneacion = NutrientesEvaluacion, Arbol = arbolEvaluacion };
            ManArbolEvaluacion.DataCore = coreMicro;
            ManArbolEvaluacion.NutrientesPlaneacion = NutrientesEvaluacion;
            // The tree is rebound to the new nutrient list, and every row is expanded.
            arbolEvaluacion.DataSource = NutrientesEvaluacion;
            arbolEvaluacion.UpdateRows(true);
            arbolEvaluacion.RootRow.ExpandChildren(true);
        }

        private void MostrarResultado()
        {
            ActivarPaso(Paso.Resultado);
            // The same Promedio value is used for the calculation and for the display, so both
            // agree.
            var promedio = ucDefinirSubgrupos1.Promedio;
            Recomendaciones = new RecomendacionFinal().Procesar(GrupoRecomendaciones.GruposRIEN, promedio);
            ucMostrarResultado1.CargarResultado(Recomendaciones, GrupoRecomendaciones, promedio);
        }

        /// <summary>
        /// The people in the subgroup's age range give its share of men and women, the mean weight
        /// and height and the most frequent activity of each sex, and the usual intake of each
        /// person who has one. A subgroup with nobody in range keeps what the first step gave it.
        /// </summary>
        internal static void AsignarDatos(GrupoRIEN grupo, Dictionary<ControlPersona, Dictionary<int, decimal>> datos)
        {
            // Bounds are inclusive. With TipoEdad "m" the age is counted in months, so 2 years 3
            // months is 27 and falls in a 24–36 range; otherwise only whole years count.
            bool EnRango(Edad edad)
            {
                var valor = grupo.TipoEdad == "m" ? edad.Años * 12 + edad.Meses : edad.Años;
                return valor >= grupo.EdadMinima && valor <= grupo.EdadMaxima;
            }
            var personas = datos.Where(p => EnRango(p.Key.ValoracionAntro.Edad)).ToList();
            var hombres = personas.Where(p => p.Key.ValoracionAntro.Genero == Genero.Hombre).ToList();
            var mujeres = personas.Where(p => p.Key.ValoracionAntro.Genero == Genero.Mujer).ToList();
            // People with a sex of NoAplica are in range but count as neither men nor women. If no
            // man or woman is in range, the subgroup is left unchanged.
            if (hombres.Count + mujeres.Count == 0) return;

            grupo.CantidadHombres = hombres.Count;
            grupo.CantidadMujeres = mujeres.Count;
            // Shares are percentages of the men and women only: 3 men and 1 woman give 75 and 25.
            grupo.PesoHombres = 100m * hombres.Count / (hombres.Count + mujeres.Count);
            grupo.PesoMujeres = 100m * mujeres.Count / (hombres.Count + mujeres.Count);
            // Promediar returns early for a sex with nobody in range, so that sex keeps its
            // earlier anthropometry.
            Promediar(grupo.Hombres, hombres);
            Promediar(grupo.Mujeres, mujeres);

            List<Dictionary<int, decimal>> Ingesta(IEnumerable<KeyValuePair<ControlPersona, Dictionary<int, decimal>>> p) =>
                p.Select(i => i.Value).Where(i => i.Count > 0).ToList();
            grupo.IngestaUsualHombres = Ingesta(hombres);
            grupo.IngestaUsualMujeres = Ingesta(mujeres);
            // The combined intake takes every in-range person whose sex is not NoAplica.
            grupo.IngestaUsual = Ingesta(personas.Where(p => p.Key.ValoracionAntro.Genero != Genero.NoAplica));
        }

        private static void Promediar(AntroGrupoRIEN antro, List<KeyValuePair<ControlPersona, Dictionary<int, decimal>>> personas)
        {
            // An empty list leaves the values as they are; it also avoids Average, which throws on
            // an empty sequence.
            if (personas.Count == 0) return;
            var valoraciones = personas.Select(p => p.Key.ValoracionAntro).ToList();
            // Mean weight is rounded to 2 decimals and mean height to 3.
            antro.Peso = Math.Round(valoraciones.Average(v => v.Peso), 2);
            antro.Talla = Math.Round(valoraciones.Average(v => v.Talla), 3);
            // The most frequent value wins, and ties go to the value seen first, since
            // OrderByDescending is stable. Activities A, B, B give B, and A, B give A.
            antro.ActividadFisica = valoraciones.GroupBy(v => v.ActividadFisica).OrderByDescending(g => g.Count()).First().Key;
            antro.AlimentacionBebe = valoraciones.GroupBy(v => v.AlimentacionBebe).OrderByDescending(g => g.Count()).First().Key;
        }
    }
}
