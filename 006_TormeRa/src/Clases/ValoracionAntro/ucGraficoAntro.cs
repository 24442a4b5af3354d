/*
 * Draws anthropometric growth charts for one person's visits in a WinForms user control, rendering
 * through OxyPlot on the gSurface view. Setting ControlPersona runs RecalcularIndices, which
 * builds _anthroResults in visit-date order with the current visit placed among them and stores
 * its position in _currentResultIndex. Actualizar then takes the indicator from Indice and calls
 * RefreshGraph. For an indicator chart, PintarReferencias adds the reference curves, DrawMeasures
 * adds the visit points, and PintarEjes adds the axes. When no visit fits on the reference chart,
 * PintarPuntosFecha plots the raw index value per month instead. The toolbar toggles between all
 * visits and only the current one, switches between percentile and z-score curves, and copies the
 * chart to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IxveLin.Antro;
using IxveLin.Antro.Indices;
using DevComponents.DotNetBar.Rendering;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.WindowsForms;
using TormeRa.Antro;
using Image = System.Drawing.Image;
using PointAnnotation = OxyPlot.Annotations.PointAnnotation;
using OxyPlot.Axes;
using OxyPlot.Series;
using IxveLin.Clases;
using IxveLin.Parametros;

namespace TormeRa.Clases.ValoracionAntro
{
    /// <summary>
    /// User control that shows a toolbar above a plot view. Its state is the selected indicator,
    /// the display type (percentile or z-score), the standards in use, and the list of results
    /// computed from the person's visits. Every drawing method builds a new PlotModel and assigns
    /// it to gSurface.Model, so no series or annotations carry over from one redraw to the next.
    /// </summary>
    public class ucGraficoAntro : UserControl
    {
        /// <summary>
        /// Spanish UI strings used for titles, axis names, curve labels and the legend text. The
        /// age suffixes at the end are combined by GetLocalizedAgeFromMonths into texts such as
        /// "Edad: 1a 11m (23m)".
        /// </summary>
        private static class Texts
        {
            public static string _Label_EmptyGraph = "Vacío";
            public static string _Reports_SD = "SD";
            public static string _Label_Median = "Mediana";
            public static string _Label_Percentile3rd = "P3";
            public static string _Label_Percentile15th = "P15";
            public static string _Label_Percentile50th = "P50";
            public static string _Label_Percentile85th = "P85";
            public static string _Label_Percentile97th = "P97";
            public static string _Label_Length = "Longitud";
            public static string _Label_Height = "Talla";
            public static string _Label_HeightCm = "Talla (cm)";
            public static string _Label_WeightKg = "Peso (kg)";
            public static string _Label_LengthCm = "Longitud (cm)";
            public static string _Label_LengthHeightCm = "Longitud / talla (cm)";
            public static string _Label_AgeMonths = "Edad (meses)";
            public static string _Label_BMIFull = "IMC";
            public static string _Label_HCCm = "Perímetro Cefálico (cm)";
            public static string _Label_MUACCm = "Perímetro Medio Brazo (cm)";
            public static string _Label_TSFMm = "Pliegue tricep (mm)";
            public static string _Label_SSFMm = "Pliegue subescapular (mm)";
            public static string GraphDialog_MsgOutOfRange = "Fuera de rango";
            public static string _Label_StandardsNCHS = "Estándar NCHS";
            public static string _Label_StandardsWHO = "Estándar OMS";
            public static string _Label_zScore = "Puntaje z";
            public static string _Label_Percentile = "Percentil";
            public static string _Value_NA = "NA";
            public static string _Label_Age = "Edad";
            public static string _Label_Age_Month = "m";
            public static string _Label_Age_Year = "a";

        }
        /// <summary>
        /// Index whose data is charted. Actualizar reads it on each call, and PintarPuntosFecha
        /// looks up its value in each visit's DatosIndices. It is hidden from the designer's
        /// property grid.
        /// </summary>
        [Browsable(false)]
        internal DatoIndice Indice { get; set; }
        /// <summary>
        /// The constructor builds the child controls first. It sets defaults only at run time,
        /// because in the designer the control has no person or computation data behind it.
        /// </summary>
        public ucGraficoAntro()
        {
            InitializeComponent();
            // LicenseManager.UsageMode reports Designtime while the control is hosted in the
            // Visual Studio designer. That is the reliable check during construction, before a
            // Site is available.
            _designMode =
                System.ComponentModel.LicenseManager.UsageMode ==
                System.ComponentModel.LicenseUsageMode.Designtime;
            if (_designMode)
                return;
            // Defaults are weight-for-age, percentile curves, and the standards currently
            // configured in AnthroComputation. The percentile default matches the checkPercentil
            // radio item, which starts checked.
            _currentIndicator = GraphIndicator.Weight4Age;
            _currentDisplay = GraphDisplayType.Percentile;
            _currentGraphIsMM = false;
            _currentStandards = AnthroComputation.IACurrentStandards;
        }

        /// <summary>
        /// The visit being viewed is simply ControlPersona. RecalcularIndices compares this
        /// reference against the entries of Persona.Visitas to find its position.
        /// </summary>
        private ControlPersona _currentVisit => ControlPersona;
        private bool _designMode;
        private GraphIndicator _currentIndicator;
        private GraphDisplayType _currentDisplay;
        private bool _currentGraphIsMM;

        /// <summary>
        /// Anthropometric results for every visit in date order, with the current visit's result
        /// included once. It is null when no ControlPersona is set.
        /// </summary>
        private AnthropometricResult[] _anthroResults;
        /// <summary>
        /// Position of the current visit inside _anthroResults, or -1 when there are no results.
        /// Reference data and axis limits use the sex of the result at this position.
        /// </summary>
        private int _currentResultIndex;
        private AnthroMode _currentStandards;
        private ControlPersona _controlPersona;

        private ucGraficoAntro GraphDialog => this;
        /// <summary>
        /// Evaluates to null while ControlPersona is null, so callers must check ControlPersona
        /// before using it.
        /// </summary>
        private IxveLin.Antro.Persona Persona => ControlPersona?.Persona;
        /// <summary>
        /// Assigning this property immediately rebuilds _anthroResults and _currentResultIndex. It
        /// must therefore be set before Actualizar draws an indicator chart, which reads both
        /// fields.
        /// </summary>
        [Browsable(false)]
        internal IxveLin.Antro.ControlPersona ControlPersona
        {
            get { return _controlPersona; }
            set { _controlPersona = value; RecalcularIndices(); }
        }

        /// <summary>
        /// When true, all visits are plotted and joined by a line. When false, only the result at
        /// _currentResultIndex is plotted. The starting value matches the toolbar switch, whose
        /// Value is true in InitializeComponent.
        /// </summary>
        bool _showMultiplePoints = true;

        /// <summary>
        /// Curve colours for z-score mode are black for ±3 SD, red for ±2 SD, goldenrod for ±1 SD
        /// and green for the median. Percentile mode uses red for P3 and P97, goldenrod for P15 and
        /// P85, and green for P50.
        /// </summary>
        private readonly OxyColor _SD3COLOR = System.Drawing.Color.Black.ToOxyColor();
        private readonly OxyColor _SD2COLOR = System.Drawing.Color.Red.ToOxyColor();
        private readonly OxyColor _SD1COLOR = System.Drawing.Color.Goldenrod.ToOxyColor();
        private readonly OxyColor _P03COLOR = System.Drawing.Color.Red.ToOxyColor();
        private readonly OxyColor _P15COLOR = System.Drawing.Color.Goldenrod.ToOxyColor();
        private readonly OxyColor _MCOLOR = System.Drawing.Color.Green.ToOxyColor();

        private readonly Brush _SD3BRUSH = Brushes.Black;
        private readonly Brush _SD2BRUSH = Brushes.Red;
        private readonly Brush _SD1BRUSH = Brushes.Goldenrod;
        private readonly Brush _MBRUSH = Brushes.Green;

        private readonly OxyColor _AXISCOLOR = System.Drawing.Color.FromArgb(96, 96, 96).ToOxyColor();
        private readonly OxyColor _CURPOINTLINECOLOR = System.Drawing.Color.FromArgb(192, 16, 16).ToOxyColor();
        /// <summary>
        /// Semi-transparent grey (alpha 96) used for the dash-dot guide lines of visits other than
        /// the current one. The current visit's guide lines use the solid dark red above.
        /// </summary>
        private readonly OxyColor _OTHERPOINTLINECOLOR = System.Drawing.Color.FromArgb(96, 128, 128, 128).ToOxyColor();
        private readonly OxyColor _VLINECOLOR = System.Drawing.Color.FromArgb(192, 192, 192).ToOxyColor();

        private readonly Font _DEFAULTFONT = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

        private const float _PEN_DEFAULTWIDTH = 2.0f;
        /// <summary>
        /// Rebuilds the ordered result list from Persona.Visitas, which is assumed to be sorted by
        /// date. The current visit is inserted before the first visit that is either itself or
        /// later than it. For example, with visits A (January) and B (March) and a current visit C
        /// (February) that is not in the list, the result is [A, C, B] with index 1.
        /// </summary>
        public void RecalcularIndices()
        {
            // With no person set, both fields are cleared. The toolbar handlers test these fields
            // before redrawing.
            if (ControlPersona == null)
            {
                _anthroResults = null;
                _currentResultIndex = -1;
                return;
            }


            List<AnthropometricResult> resultados = new List<AnthropometricResult>();
            int currentIndex = -1;
            for (int i = 0; i < Persona.Visitas.Count; i++)
            {
                ControlPersona persconData = Persona.Visitas[i];
                // Runs at most once, since currentIndex is set here. The current result is added
                // before the first visit that is the same object or has a later Date. Because
                // every earlier visit contributed exactly one entry, position i in resultados
                // lines up with position i in Visitas.
                if (currentIndex < 0 && (persconData == _currentVisit || persconData.Date > _currentVisit.Date))
                {
                    resultados.Add(_currentVisit.AnthroResult);
                    currentIndex = i;
                    // When the matching visit is the current visit itself, its result has just
                    // been added. Skipping here prevents it from being added twice.
                    if (persconData == _currentVisit)
                        continue;
                }
                resultados.Add(persconData.AnthroResult);
            }
            // If no visit is the current one or later than it, the current visit is the newest. It
            // is appended at the end, and its index is the last position.
            if (currentIndex < 0)
            {
                resultados.Add(_currentVisit.AnthroResult);
                currentIndex = resultados.Count - 1;
            }

            _anthroResults = resultados.ToArray();
            _currentResultIndex = currentIndex;
        }


        /// <summary>
        /// Indice must be set before calling; without it the empty chart is shown. An index that
        /// maps to no graph indicator shows its value at each visit's age.
        /// </summary>
        public void Actualizar()
        {
            if (Indice == null)
            {
                GraficoVacio();
                return;
            }
            // ToGraphIndicator returns null for indices that have no growth-reference chart. Those
            // indices are drawn by ControlesGUI on the same gSurface, and none of the reference or
            // point logic below runs for them.
            GraphIndicator? indicator = Indice.ToGraphIndicator();
            if (!indicator.HasValue)
            {
                ControlesGUI.GraficarAntropometria(Persona, Indice, gSurface);
                return;
            }

            if (_currentVisit == null || indicator.HasValue)
            {
                _currentIndicator = indicator.Value;
                _currentGraphIsMM = false;
            }
            else
            {
                _currentGraphIsMM = true;
            }

            // RefreshGraph uses the _currentIndicator chosen here together with _currentDisplay
            // and the _anthroResults built when ControlPersona was set.
            RefreshGraph();
        }

        /// <summary>
        /// Shows a plot that holds only the title "Vacío", with no axes, series or annotations. It
        /// uses the same title and legend layout as CrearModelo.
        /// </summary>
        private void GraficoVacio()
        {
            PlotModel plotModel = new PlotModel
            {
                TitleHorizontalAlignment = TitleHorizontalAlignment.CenteredWithinPlotArea,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendPlacement = LegendPlacement.Inside,
                LegendPosition = LegendPosition.TopLeft,
                LegendBackground = Color.FromArgb(128, gSurface.BackColor).ToOxyColor(),
                Title = Texts._Label_EmptyGraph
            };
            plotModel.InvalidatePlot(true);
            plotModel.InvalidatePlot(false);
            gSurface.Model = plotModel;
        }

        /// <summary>
        /// Chooses the indicator chart or DrawMilestones according to _currentGraphIsMM. It then
        /// repaints the view so the newly assigned model is shown at once.
        /// </summary>
        private void RefreshGraph()
        {
            if (!_currentGraphIsMM)
            {
                DrawIndicatorGraph();
            }
            else
            {
                DrawMilestones();
            }


            gSurface.Refresh();
        }

        /// <summary>
        /// Pairs x[i] with y[i] into OxyPlot points. The count comes from x, so y must be at least
        /// as long as x. Note that the arguments are ordered y first, then x.
        /// </summary>
        private List<DataPoint> CreateDataPoints(double[] y, double[] x)
        {
            List<DataPoint> result = new List<DataPoint>();
            int count = x.Length;
            for (int i = 0; i < count; i++)
            {
                DataPoint point = new DataPoint(x[i], y[i]);
                result.Add(point);
            }
            return result;
        }

        /// <summary>
        /// Builds the reference curves first because PintarReferencias returns the last reference
        /// X, which sets the right edge of the horizontal axis. Axes are added only when at least
        /// one measurement could be placed. Otherwise the partly built model is discarded and a
        /// month-based chart of the index value is drawn on a fresh model.
        /// </summary>
        private void DrawIndicatorGraph()
        {
            PlotModel plotModel;
            //create PlotModel
            plotModel = CrearModelo();

            //  obtenerlos datos, primero los datos de referencia
            double begin = this.PintarReferencias(plotModel);

            //segundo los puntos
            LinearAxis linearAxis3;
            bool outOfRange;
            // The count is the number of visits placed on the chart. outOfRange reports that at
            // least one visit was skipped because its X value falls outside the reference range.
            int count = DrawMeasures(plotModel, out outOfRange);
            if (count != 0)
            {
                this.PintarEjes(begin, plotModel, out linearAxis3);
                if (outOfRange)
                    linearAxis3.Title = linearAxis3.Title + " " + Texts.GraphDialog_MsgOutOfRange;
                plotModel.InvalidatePlot(false);
                this.gSurface.Model = plotModel;
            }
            else
            {
                plotModel = this.CrearModelo();
                // This fallback draws the index value by month, from the first visit onward,
                // without reference curves. If no slot has a positive value, only the "Vacío"
                // title remains.
                if (this.PintarPuntosFecha(plotModel, out outOfRange) == 0)
                {
                    plotModel.Title = Texts._Label_EmptyGraph;
                    plotModel.InvalidatePlot(true);
                    this.gSurface.Model = plotModel;
                }
                else
                {
                    plotModel.InvalidatePlot(false);
                    this.gSurface.Model = plotModel;
                }
            }
        }

        /// <summary>
        /// Adds the bottom and left axes for an indicator chart and returns the bottom axis through
        /// linearAxis3, so the caller can change its title. numArray is the last reference X. The
        /// axis runs to 6 units beyond it; for example, reference ages ending at 60 months give a
        /// maximum of 66. The left axis starts at the indicator's floor from GetOrdinateWorldMin.
        /// </summary>
        private void PintarEjes(double numArray, PlotModel plotModel, out LinearAxis linearAxis3)
        {
            LinearAxis linearAxis1 = new LinearAxis()
            {
                Position = AxisPosition.Bottom,
                Maximum = numArray + 6.0,
                MinorTickSize = 4.0,
                MajorTickSize = 8.0
            };
            linearAxis3 = linearAxis1;
            LinearAxis linearAxis2 = new LinearAxis()
            {
                Position = AxisPosition.Left,
                Minimum = GetOrdinateWorldMin(_currentIndicator)
            };
            LinearAxis linearAxis4 = linearAxis2;
            // Fixed upper limits apply to BMI-for-age (24) and to subscapular skinfold for boys
            // (15). These take the sex from the current result, so _anthroResults must be filled.
            if (_currentIndicator == GraphIndicator.BMI4Age)
                linearAxis4.Maximum = 24.0;
            else if (_currentIndicator == GraphIndicator.SSF4Age && _anthroResults[_currentResultIndex].Sex == Gender.Boy)
                linearAxis4.Maximum = 15.0;
            // The charts against length and height step in centimetres with a major tick every 10
            // cm. The age charts step in months with a major tick every 12 months, one per year.
            if (_currentIndicator == GraphIndicator.Weight4Height || _currentIndicator == GraphIndicator.Weight4Length)
            {
                linearAxis3.MinorStep = 1.0;
                linearAxis3.MajorStep = 10.0;
            }
            else
            {
                linearAxis3.MinorStep = 1.0;
                linearAxis3.MajorStep = 12.0;
            }
            switch (_currentIndicator)
            {
                case GraphIndicator.Weight4Height:
                    linearAxis3.Title = Texts._Label_HeightCm;
                    linearAxis4.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.Weight4Length:
                    LinearAxis linearAxis5 = linearAxis3;
                    string str1;
                    // Under the WHO standards the weight-for-length axis is labelled only as
                    // length. Under any other standards it is labelled length/height.
                    if (_currentStandards != AnthroMode.WHO)
                        str1 = Texts._Label_LengthHeightCm;
                    else
                        str1 = Texts._Label_LengthCm;
                    linearAxis5.Title = str1;
                    linearAxis4.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.Weight4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.LengthOrHeight4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_LengthHeightCm;
                    break;
                case GraphIndicator.BMI4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_BMIFull;
                    break;
                case GraphIndicator.HC4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_HCCm;
                    break;
                case GraphIndicator.MUAC4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_MUACCm;
                    break;
                case GraphIndicator.TSF4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_TSFMm;
                    break;
                case GraphIndicator.SSF4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_SSFMm;
                    break;
            }
            plotModel.Axes.Add(linearAxis3);
            plotModel.Axes.Add(linearAxis4);
        }
        /// <summary>
        /// Builds the same bottom and left axes, limits and titles as PintarEjes, and returns the
        /// bottom axis through linearAxis3.
        /// </summary>
        private void PintarEjesFecha(double numArray, PlotModel plotModel, out LinearAxis linearAxis3)
        {
            LinearAxis linearAxis1 = new LinearAxis()
            {
                Position = AxisPosition.Bottom,
                Maximum = numArray + 6.0,
                MinorTickSize = 4.0,
                MajorTickSize = 8.0
            };
            linearAxis3 = linearAxis1;
            LinearAxis linearAxis2 = new LinearAxis()
            {
                Position = AxisPosition.Left,
                Minimum = GetOrdinateWorldMin(_currentIndicator)
            };
            LinearAxis linearAxis4 = linearAxis2;
            if (_currentIndicator == GraphIndicator.BMI4Age)
                linearAxis4.Maximum = 24.0;
            else if (_currentIndicator == GraphIndicator.SSF4Age && _anthroResults[_currentResultIndex].Sex == Gender.Boy)
                linearAxis4.Maximum = 15.0;
            if (_currentIndicator == GraphIndicator.Weight4Height || _currentIndicator == GraphIndicator.Weight4Length)
            {
                linearAxis3.MinorStep = 1.0;
                linearAxis3.MajorStep = 10.0;
            }
            else
            {
                linearAxis3.MinorStep = 1.0;
                linearAxis3.MajorStep = 12.0;
            }
            switch (_currentIndicator)
            {
                case GraphIndicator.Weight4Height:
                    linearAxis3.Title = Texts._Label_HeightCm;
                    linearAxis4.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.Weight4Length:
                    LinearAxis linearAxis5 = linearAxis3;
                    string str1;
                    if (_currentStandards != AnthroMode.WHO)
                        str1 = Texts._Label_LengthHeightCm;
                    else
                        str1 = Texts._Label_LengthCm;
                    linearAxis5.Title = str1;
                    linearAxis4.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.Weight4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.LengthOrHeight4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_LengthHeightCm;
                    break;
                case GraphIndicator.BMI4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_BMIFull;
                    break;
                case GraphIndicator.HC4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_HCCm;
                    break;
                case GraphIndicator.MUAC4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_MUACCm;
                    break;
                case GraphIndicator.TSF4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_TSFMm;
                    break;
                case GraphIndicator.SSF4Age:
                    linearAxis3.Title = Texts._Label_AgeMonths;
                    linearAxis4.Title = Texts._Label_SSFMm;
                    break;
            }
            plotModel.Axes.Add(linearAxis3);
            plotModel.Axes.Add(linearAxis4);
        }

        /// <summary>
        /// Adds the reference curves for the current indicator, display type, standards and the
        /// current result's sex. Each curve carries a text label at the final X value. The method
        /// returns that final X, which the caller uses to size the horizontal axis.
        /// </summary>
        private double PintarReferencias(PlotModel plotModel)
        {
            GrowthReferenceData growthReferenceData = AnthroComputation.GetReferenceDataArrays(_currentIndicator, this._currentDisplay, this._anthroResults[this._currentResultIndex].Sex, this._currentStandards);
            // Every curve shares XCoord, so its last entry is the right end of all of them. Each
            // curve's label is placed at this X and at the curve's own last Y value.
            double x = growthReferenceData.XCoord[growthReferenceData.XCoord.Length - 1];
            if (this._currentDisplay == GraphDisplayType.zScore)
            {
                LineSeries lineSeries1 = new LineSeries()
                {
                    Color = this._SD3COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries1.Points.AddRange(this.CreateDataPoints(growthReferenceData.SD3Neg, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.SD3Neg[growthReferenceData.SD3Neg.Length - 1],
                    Text = "-3" + Texts._Reports_SD,
                };
                LineSeries lineSeries2 = new LineSeries()
                {
                    Color = this._SD2COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries2.Points.AddRange(this.CreateDataPoints(growthReferenceData.SD2Neg, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation2 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.SD2Neg[growthReferenceData.SD2Neg.Length - 1],
                    Text = "-2" + Texts._Reports_SD
                };
                LineSeries lineSeries3 = new LineSeries()
                {
                    Color = this._MCOLOR,
                    StrokeThickness = 2.0
                };
                lineSeries3.Points.AddRange(this.CreateDataPoints(growthReferenceData.M, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation3 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.M[growthReferenceData.M.Length - 1],
                    Text = Texts._Label_Median
                };
                LineSeries lineSeries4 = new LineSeries()
                {
                    Color = this._SD2COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries4.Points.AddRange(this.CreateDataPoints(growthReferenceData.SD2, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation4 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.SD2[growthReferenceData.SD2.Length - 1],
                    Text = "+2" + Texts._Reports_SD
                };
                LineSeries lineSeries5 = new LineSeries()
                {
                    Color = this._SD3COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries5.Points.AddRange(this.CreateDataPoints(growthReferenceData.SD3, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation5 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.SD3[growthReferenceData.SD3.Length - 1],
                    Text = "+3" + Texts._Reports_SD
                };
                plotModel.Series.Add(lineSeries1);
                plotModel.Series.Add(lineSeries2);
                plotModel.Series.Add(lineSeries3);
                plotModel.Series.Add(lineSeries4);
                plotModel.Series.Add(lineSeries5);
                plotModel.Annotations.Add(pointAnnotation);
                plotModel.Annotations.Add(pointAnnotation2);
                plotModel.Annotations.Add(pointAnnotation3);
                plotModel.Annotations.Add(pointAnnotation4);
                plotModel.Annotations.Add(pointAnnotation5);
                // The ±1 SD curves are added for every indicator except weight-for-age and
                // length/height-for-age. For those two, only ±2 SD, ±3 SD and the median are
                // drawn.
                if (this._currentIndicator != GraphIndicator.Weight4Age && this._currentIndicator != GraphIndicator.LengthOrHeight4Age)
                {
                    LineSeries lineSeries6 = new LineSeries()
                    {
                        Color = this._SD1COLOR,
                        StrokeThickness = 2.0
                    };
                    lineSeries6.Points.AddRange(this.CreateDataPoints(growthReferenceData.SD1Neg, growthReferenceData.XCoord));
                    PointAnnotation pointAnnotation6 = new PointAnnotation()
                    {
                        X = x,
                        Y = growthReferenceData.SD1Neg[growthReferenceData.SD1Neg.Length - 1],
                        Text = "-1" + Texts._Reports_SD
                    };
                    LineSeries lineSeries7 = new LineSeries()
                    {
                        Color = this._SD1COLOR,
                        StrokeThickness = 2.0
                    };
                    lineSeries7.Points.AddRange(this.CreateDataPoints(growthReferenceData.SD1, growthReferenceData.XCoord));
                    PointAnnotation pointAnnotation7 = new PointAnnotation()
                    {
                        X = x,
                        Y = growthReferenceData.SD1[growthReferenceData.SD1.Length - 1],
                        Text = "+1" + Texts._Reports_SD
                    };
                    plotModel.Series.Add(lineSeries6);
                    plotModel.Series.Add(lineSeries7);
                    plotModel.Annotations.Add(pointAnnotation6);
                    plotModel.Annotations.Add(pointAnnotation7);
                }
            }
            else

            {
                // In percentile mode five curves are drawn: P3, P15, P85 and P97, plus the median
                // array M labelled P50.
                LineSeries lineSeries1 = new LineSeries()
                {
                    Color = this._P03COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries1.Points.AddRange(this.CreateDataPoints(growthReferenceData.P03, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation1 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.P03[growthReferenceData.P03.Length - 1],
                    Text = Texts._Label_Percentile3rd
                };
                LineSeries lineSeries2 = new LineSeries()
                {
                    Color = this._P15COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries2.Points.AddRange(this.CreateDataPoints(growthReferenceData.P15, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation2 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.P15[growthReferenceData.P15.Length - 1],
                    Text = Texts._Label_Percentile15th
                };
                LineSeries lineSeries3 = new LineSeries()
                {
                    Color = this._MCOLOR,
                    StrokeThickness = 2.0
                };
                lineSeries3.Points.AddRange(this.CreateDataPoints(growthReferenceData.M, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation3 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.M[growthReferenceData.M.Length - 1],
                    Text = Texts._Label_Percentile50th
                };
                LineSeries lineSeries4 = new LineSeries()
                {
                    Color = this._P15COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries4.Points.AddRange(this.CreateDataPoints(growthReferenceData.P85, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation4 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.P85[growthReferenceData.P85.Length - 1],
                    Text = Texts._Label_Percentile85th
                };
                LineSeries lineSeries5 = new LineSeries()
                {
                    Color = this._P03COLOR,
                    StrokeThickness = 2.0
                };
                lineSeries5.Points.AddRange(this.CreateDataPoints(growthReferenceData.P97, growthReferenceData.XCoord));
                PointAnnotation pointAnnotation5 = new PointAnnotation()
                {
                    X = x,
                    Y = growthReferenceData.P97[growthReferenceData.P97.Length - 1],
                    Text = Texts._Label_Percentile97th
                };
                plotModel.Series.Add(lineSeries1);
                plotModel.Series.Add(lineSeries2);
                plotModel.Series.Add(lineSeries3);
                plotModel.Series.Add(lineSeries4);
                plotModel.Series.Add(lineSeries5);
                plotModel.Annotations.Add(pointAnnotation1);
                plotModel.Annotations.Add(pointAnnotation2);
                plotModel.Annotations.Add(pointAnnotation3);
                plotModel.Annotations.Add(pointAnnotation4);
                plotModel.Annotations.Add(pointAnnotation5);


            }

            // Length/height-for-age and BMI-for-age get a vertical grey line at 24 months. A
            // "LONGITUD" label sits just left of it and a "TALLA" label just right, both at the
            // first Y value of the lowest curve (−3 SD or P3), so they appear near the bottom of
            // the curves.
            if (this._currentIndicator == GraphIndicator.LengthOrHeight4Age || this._currentIndicator == GraphIndicator.BMI4Age)
            {
                LineAnnotation lineAnnotation = new LineAnnotation()
                {
                    Type = LineAnnotationType.Vertical,
                    X = 24.0
                };
                lineAnnotation.Color = _VLINECOLOR;
                lineAnnotation.StrokeThickness = 2.3;
                plotModel.Annotations.Add(lineAnnotation);

                PointAnnotation pointAnnotationLength = new PointAnnotation()
                {
                    X = 23.5,
                    Y = this._currentDisplay == GraphDisplayType.zScore ? growthReferenceData.SD3Neg[0] : growthReferenceData.P03[0],
                    Text = Texts._Label_Length.ToUpper()
                };
                plotModel.Annotations.Add(pointAnnotationLength);

                PointAnnotation pointAnnotationHeight = new PointAnnotation()
                {
                    X = 24.5,
                    Y = pointAnnotationLength.Y,
                    Text = Texts._Label_Height.ToUpper(),
                    Font = pointAnnotationLength.Font
                };
                plotModel.Annotations.Add(pointAnnotationHeight);
            }

            return x;
        }

        /// <summary>
        /// Creates an empty model with the title centred over the plot area and the legend inside
        /// at top-left. The legend background is the view's back colour at half opacity (alpha
        /// 128), so curves behind it stay visible.
        /// </summary>
        private PlotModel CrearModelo()
        {
            var plotModel = new PlotModel
            {
                TitleHorizontalAlignment = TitleHorizontalAlignment.CenteredWithinPlotArea,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendPlacement = LegendPlacement.Inside,
                LegendPosition = LegendPosition.TopLeft,
                LegendBackground = Color.FromArgb(128, gSurface.BackColor).ToOxyColor()
            };
            return plotModel;
        }

        /// <summary>
        /// Gives the lower limit of the vertical axis for each indicator: kilograms for the weight
        /// charts, centimetres for length/height, head and arm circumference, millimetres for the
        /// skinfolds, and the BMI value. Any indicator not listed falls back to 0.
        /// </summary>
        private double GetOrdinateWorldMin(GraphIndicator indicator)
        {
            switch (indicator)
            {
                case GraphIndicator.Weight4Height:
                    return 3.5;
                case GraphIndicator.Weight4Length:
                case GraphIndicator.Weight4Age:
                    return 0.0;
                case GraphIndicator.LengthOrHeight4Age:
                    return 40.0;
                case GraphIndicator.BMI4Age:
                    return 8.0;
                case GraphIndicator.HC4Age:
                    return 28.0;
                case GraphIndicator.MUAC4Age:
                    return 8.0;
                case GraphIndicator.TSF4Age:
                    return 3.0;
                case GraphIndicator.SSF4Age:
                    return 2.5;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Places each selected visit's measurement on the reference chart and returns how many
        /// were placed. Each placed visit gets dash-dot guide lines to both axes and a navy marker.
        /// The current visit also writes its age and its z-score or percentile into the legend
        /// title.
        /// </summary>
        private int DrawMeasures(PlotModel plotModel, out bool outOfRange)
        {
            List<double> xs = new List<double>();
            List<double> ys = new List<double>();
            outOfRange = false;


            for (int j = 0; j < _anthroResults.Length; j++)
            {
                // With multiple points off, only the entry at _currentResultIndex passes this
                // test.
                if (_showMultiplePoints || _currentResultIndex == j)
                {
                    var res = _anthroResults[j];
                    //Tenemos que averiguar los índices Z y Percentiles correspondientes en función del indicador actual
                    //Si no tenemos datos (null), no incluimos el punto en el gráfico.
                    if (res.GetZScore(Global.GraphIndicatorToIndicator(_currentIndicator)) == decimal.MinValue)
                        continue;

                    //Si el resultado está fuera de rango (no tenemos datos para él, por ejemplo, un lactante de 25 meses
                    //en el gráfico Height for Age), no incluimos el punto en el gráfico, pero indicamos que hay datos
                    //fuera de rango para que podamos indicarlo más tarde
                    double x;
                    if (_currentIndicator == GraphIndicator.Weight4Height)
                    {
                        // For weight-for-height under WHO standards, a measurement taken lying
                        // down is converted to a standing value by subtracting 0.7 cm. For
                        // example, a length of 80.0 is plotted at 79.3.
                        x = res.IsLength && _currentStandards == AnthroMode.WHO
                            ? (double)(res.LengthOrHeightAdjusted - 0.7m)
                            : (double)res.LengthOrHeightAdjusted;

                        // Weight-for-height values are plotted only between 65 and 120 cm.
                        // Anything outside that range sets outOfRange and is skipped.
                        if (x < 65 || x > 120)
                        {
                            outOfRange = true;
                            continue;
                        }
                    }
                    else if (_currentIndicator == GraphIndicator.Weight4Length)
                    {
                        // The reverse conversion applies for weight-for-length under WHO
                        // standards: a standing height gains 0.7 cm. For example, a height of 80.0
                        // is plotted at 80.7. WHO values must then lie between 45 and 110 cm.
                        x = !res.IsLength && _currentStandards == AnthroMode.WHO
                            ? (double)(res.LengthOrHeightAdjusted + 0.7m)
                            : (double)res.LengthOrHeightAdjusted;

                        if(_currentStandards == AnthroMode.WHO)
                        {
                            if(x < 45 || x > 110)
                            {
                                outOfRange = true;
                                continue;
                            }
                        }

                        // The NCHS weight-for-length limits depend on sex: boys 49–145 cm, girls
                        // 49–137 cm. Values outside them set outOfRange.
                        if (_currentStandards == AnthroMode.NCHS)
                        {
                            if ((res.Sex == Gender.Boy && (x < 49 || x > 145)) ||
                                    (res.Sex == Gender.Girl && (x < 49 || x > 137)))
                            {
                                outOfRange = true;
                                continue;
                            }
                        }
                    }
                    else
                    {
                        //En cualquier otro caso, el eje X es la edad en meses decimales
                        x = (double)(res.AgeInDays / 30.4375m);
                        if (x < 0 || x > 1856)
                        {
                            outOfRange = true;
                            continue;
                        }
                    }

                    // y stays NaN only when the indicator matches none of the cases below. That
                    // check then drops the point.
                    double y = double.NaN;
                    //El eje Y dependerá del indicador actual.
                    switch (_currentIndicator)
                    {
                        case GraphIndicator.Weight4Height:
                        case GraphIndicator.Weight4Length:
                        case GraphIndicator.Weight4Age:
                            y = (double)res.Weight;
                            break;
                        case GraphIndicator.LengthOrHeight4Age:
                            y = (double)res.LengthOrHeightAdjusted;
                            break;
                        case GraphIndicator.BMI4Age:
                            // BMI is computed from weight and the adjusted length/height instead
                            // of being read from the result.
                            y = (double)AnthroComputation.ComputeExactBMI(res.Weight, res.LengthOrHeightAdjusted);
                            break;
                        case GraphIndicator.HC4Age:
                            y = (double)res.HC;
                            break;
                        case GraphIndicator.MUAC4Age:
                            y = (double)res.MUAC;
                            break;
                        case GraphIndicator.TSF4Age:
                            y = (double)res.TSF;
                            break;
                        case GraphIndicator.SSF4Age:
                            y = (double)res.SSF;
                            break;
                    }
                    if (double.IsNaN(y))
                        continue;

                    xs.Add(x);
                    ys.Add(y);

                    LineAnnotation lineX = new LineAnnotation
                    {
                        X = x,
                        Type = LineAnnotationType.Vertical,
                        LineStyle = LineStyle.DashDot
                    };

                    LineAnnotation lineY;
                    // The current visit's guide lines are dark red, and its details become the
                    // legend title. The text starts with a line break and contains the whole
                    // months of age, if the age is positive, followed by the z-score to two
                    // decimals or the percentile to one decimal. A percentile equal to
                    // decimal.MinValue is shown as "NA".
                    if (j == _currentResultIndex)
                    {
                        lineX.Color = _CURPOINTLINECOLOR;

                        StringBuilder text = new StringBuilder();
                        text.Append("\r\n");
                        if(res.AgeInDays > 0)
                        {
                            text.AppendFormat("{0}, ", GetLocalizedAgeFromMonths((int)(res.AgeInDays / 30.4375m)));
                        }
                        if (this._currentDisplay == GraphDisplayType.zScore)
                        {
                            text.AppendFormat("{0}: {1}", Texts._Label_zScore,
                                (res.GetZScore(Global.GraphIndicatorToIndicator(_currentIndicator)).ToString("N2")));
                        }
                        else
                        {
                            decimal percentileVal = res.GetPercentile(Global.GraphIndicatorToIndicator(_currentIndicator));
                            text.AppendFormat("{0}: {1}", Texts._Label_Percentile, percentileVal == decimal.MinValue ? Texts._Value_NA : percentileVal.ToString("N1"));
                        }
                        plotModel.LegendTitle = text.ToString();
                    }
                    else
                    {
                        lineX.Color = _OTHERPOINTLINECOLOR;
                    }
                    // The horizontal guide line takes the same colour as the vertical one, so both
                    // lines of a point share the current/other colouring.
                    lineY = new LineAnnotation
                    {
                        Y = y,
                        Type = LineAnnotationType.Horizontal,
                        Color = lineX.Color,
                        LineStyle = LineStyle.DashDot
                    };
                    plotModel.Annotations.Add(lineX);
                    plotModel.Annotations.Add(lineY);
                }
            }

            int count = xs.Count;

            // Markers are added after all guide lines, so they are drawn on top of the dashed
            // lines.
            for (int i = 0; i < count; i++)
            {

                var point = new PointAnnotation
                {
                    X = xs[i],
                    Y = ys[i],
                    Fill = Color.Navy.ToOxyColor(),
                    Size = 8
                };
                plotModel.Annotations.Add(point);
            }

            // The line joining the points is drawn only when several visits are shown and at least
            // two were placed. The points are joined in the order of _anthroResults, which is date
            // order.
            if (_showMultiplePoints && xs.Count > 1)
            {
                var lineSerie = new LineSeries
                {
                    Color = Color.FromArgb(160, Color.Navy).ToOxyColor(),
                    StrokeThickness = 2.0
                };
                lineSerie.Points.AddRange(CreateDataPoints(ys.ToArray(), xs.ToArray()));
                plotModel.Series.Add(lineSerie);
            }

            return xs.Count;
        }

        /// <summary>
        /// Builds an age axis from 2 to 19 months with a major tick every 3 months. It is called by
        /// RefreshGraph when _currentGraphIsMM is set.
        /// </summary>
        private void DrawMilestones()
        {
            LinearAxis linearAxis3 = new LinearAxis
            {
                Title = Texts._Label_AgeMonths,
                Minimum = 2, Maximum = 19,
                MinorStep = 1, MajorStep = 3,
                MinorTickSize = 4, MajorTickSize = 8
            };
        }

        /// <summary>
        /// Works like DrawMeasures except that no visit is filtered out for lacking a z-score, and
        /// X is always age in months between 0 and 1856. It places the points, guide lines, legend
        /// text and joining line, and returns how many points were placed.
        /// </summary>
        private int PintarPuntos(PlotModel plotModel, out bool outOfRange)
        {
            List<double> xs = new List<double>();
            List<double> ys = new List<double>();
            outOfRange = false;
            for (int j = 0; j < _anthroResults.Length; j++)
            {
                if (_showMultiplePoints || _currentResultIndex == j)
                {
                    var res = _anthroResults[j];

                    //Si el resultado está fuera de rango (no tenemos datos para él, por ejemplo, un lactante de 25 meses
                    //en el gráfico Height for Age), no incluimos el punto en el gráfico, pero indicamos que hay datos
                    //fuera de rango para que podamos indicarlo más tarde
                    double x;

                    x = (double)(res.AgeInDays / 30.4375m);
                    if (x < 0 || x > 1856)
                    {
                        outOfRange = true;
                        continue;
                    }

                    double y = double.NaN;
                    //El eje Y dependerá del indicador actual.
                    switch (_currentIndicator)
                    {
                        case GraphIndicator.Weight4Height:
                        case GraphIndicator.Weight4Length:
                        case GraphIndicator.Weight4Age:
                            y = (double)res.Weight;
                            break;
                        case GraphIndicator.LengthOrHeight4Age:
                            y = (double)res.LengthOrHeightAdjusted;
                            break;
                        case GraphIndicator.BMI4Age:
                            y = (double)AnthroComputation.ComputeExactBMI(res.Weight, res.LengthOrHeightAdjusted);
                            break;
                        case GraphIndicator.HC4Age:
                            y = (double)res.HC;
                            break;
                        case GraphIndicator.MUAC4Age:
                            y = (double)res.MUAC;
                            break;
                        case GraphIndicator.TSF4Age:
                            y = (double)res.TSF;
                            break;
                        case GraphIndicator.SSF4Age:
                            y = (double)res.SSF;
                            break;
                    }
                    if (double.IsNaN(y))
                        continue;

                    xs.Add(x);
                    ys.Add(y);

                    LineAnnotation lineX = new LineAnnotation
                    {
                        X = x,
                        Type = LineAnnotationType.Vertical,
                        LineStyle = LineStyle.DashDot
                    };

                    LineAnnotation lineY;
                    if (j == _currentResultIndex)
                    {
                        lineX.Color = _CURPOINTLINECOLOR;

                        StringBuilder text = new StringBuilder();
                        text.Append("\r\n");
                        if (res.AgeInDays > 0)
                        {
                            text.AppendFormat("{0}, ", GetLocalizedAgeFromMonths((int)(res.AgeInDays / 30.4375m)));
                        }
                        if (this._currentDisplay == GraphDisplayType.zScore)
                        {
                            text.AppendFormat("{0}: {1}", Texts._Label_zScore,
                                (res.GetZScore(Global.GraphIndicatorToIndicator(_currentIndicator)).ToString("N2")));
                        }
                        else
                        {
                            decimal percentileVal = res.GetPercentile(Global.GraphIndicatorToIndicator(_currentIndicator));
                            text.AppendFormat("{0}: {1}", Texts._Label_Percentile, percentileVal == decimal.MinValue ? Texts._Value_NA : percentileVal.ToString("N1"));
                        }
                        plotModel.LegendTitle = text.ToString();
                    }
                    else
                    {
                        lineX.Color = _OTHERPOINTLINECOLOR;
                    }
                    lineY = new LineAnnotation
                    {
                        Y = y,
                        Type = LineAnnotationType.Horizontal,
                        Color = lineX.Color,
                        LineStyle = LineStyle.DashDot
                    };
                    plotModel.Annotations.Add(lineX);
                    plotModel.Annotations.Add(lineY);
                }
            }

            int count = xs.Count;

            for (int i = 0; i < count; i++)
            {

                var point = new PointAnnotation
                {
                    X = xs[i],
                    Y = ys[i],
                    Fill = Color.Navy.ToOxyColor(),
                    Size = 8
                };
                plotModel.Annotations.Add(point);
            }

            if (_showMultiplePoints && xs.Count > 1)
            {
                var lineSerie = new LineSeries
                {
                    Color = Color.FromArgb(160, Color.Navy).ToOxyColor(),
                    StrokeThickness = 2.0
                };
                lineSerie.Points.AddRange(CreateDataPoints(ys.ToArray(), xs.ToArray()));
                plotModel.Series.Add(lineSerie);
            }

            return xs.Count;
        }

        /// <summary>
        /// Plots the raw value of Indice for each visit on a month-by-month category axis and
        /// returns the number of points plotted. Slots are numbered by the visits' Duracion values,
        /// starting at the first visit's month. Only the last 12 slots are shown. outOfRange is
        /// always set to false here.
        /// </summary>
        private int PintarPuntosFecha(PlotModel plotModel, out bool outOfRange)
        {
            decimal dataSexo = new decimal();
            dataSexo = default(decimal);
            List<string> cadenas = new List<string>();

            Double acumulado = 0.0D;
            List<Double> posicion = new List<double>();
            List<Double> etiquetas = new List<Double>();
            outOfRange = false;

            // One slot exists for each Duracion value from 0 through the last visit's. For
            // example, a last Duracion of 14 gives 15 slots.
            int countPositions = Convert.ToInt32(Persona.Ultimo.Duracion + 1, Propiedades.CultureInfo);
            // Single-element scratch holder for the value being handled in the loops below.
            Double[] numArray1 = new double[1];

            Double[] positions = new Double[countPositions];
            Double[,] datavalues = new Double[1, countPositions];

            cadenas.Clear();
            DateTime diauso = Persona.Primero.Fecha;
            // Each slot gets the abbreviated month name in the current culture, advancing one
            // calendar month per slot from the first visit's date.
            for (int index4 = 0; index4 < countPositions; index4++)
            {

                int indmes = diauso.Month;
                cadenas.Add(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(indmes));

                diauso = diauso.AddMonths(1);

                ControlPersona visit = null;
                // The loop does not stop at the first match, so when several visits share a
                // Duracion, the last one in Visitas supplies the slot's value.
                for (int i = 0; i < Persona.Visitas.Count; i++)
                {
                    if (Persona.Visitas[i].Duracion == index4)
                    {
                        visit = Persona.Visitas[i];
                    }
                }
                // A slot with no visit is stored as 0. Since only positive values are plotted
                // later, empty slots leave gaps instead of points at zero.
                if (visit == null)
                {
                    positions[index4] = index4;
                    datavalues[0, index4] = 0.0D;
                    continue;
                }

                // If the visit has no entry for this index, or the entry is null, the value
                // becomes 0, and the slot is treated like an empty one.
                dataSexo = visit.DatosIndices.Buscar(Indice.Indice)?.Valor ?? decimal.Zero;

                datavalues[0, index4] = Convert.ToDouble(dataSexo);
                positions[index4] = index4;
                numArray1[0] = Convert.ToDouble(dataSexo);
            }


            // The window covers the last 12 slots. For example, 15 slots give num1 = 3, so slots 3
            // to 14 are drawn at X positions 0 to 11. With fewer than 12 slots the window starts
            // at slot 0.
            int num1 = countPositions < 12 ? 0 : countPositions - 12;
            int length = countPositions - 1;
            int num2 = 0;
            for (int index1 = num1; index1 <= length; index1++)
            {
                numArray1[0] = datavalues[0, index1];
                if (numArray1[0] > 0)
                {

                    posicion.Add(num2);
                    etiquetas.Add(numArray1[0]);

                }

                // acumulado ends as the largest value in the window, zeros included. It sizes the
                // vertical axis.
                if (acumulado < numArray1[0])
                {
                    acumulado = Convert.ToDouble(numArray1[0]);

                }
                ++num2;
            }

            // The month labels for slots before the window are dropped, so that label 0 belongs to
            // the first slot drawn.
            for (int i = 0; i < num1; i++)
            {
                cadenas.RemoveAt(0);
            }



            for (int index1 = 0; index1 < posicion.Count; index1++)
            {
                var point = new PointAnnotation
                {
                    X = posicion[index1],
                    Y = etiquetas[index1],
                    Fill = Color.Navy.ToOxyColor(),
                    Size = 8,
                    Text = etiquetas[index1].ToString("G")
                };

                plotModel.Annotations.Add(point);
            }

            if (_showMultiplePoints && posicion.Count > 1)
            {
                var lineSerie = new LineSeries
                {
                    Color = Color.FromArgb(160, Color.Navy).ToOxyColor(),
                    StrokeThickness = 2.0
                };
                lineSerie.Points.AddRange(CreateDataPoints(etiquetas.ToArray(), posicion.ToArray()));
                plotModel.Series.Add(lineSerie);
            }


            // diferencia is the number of slots in the window. Fewer than 5 slots give an axis
            // that spans 6 categories; otherwise it spans 12. For example, 3 slots give 6, and 15
            // slots (window of 12) give 12.
            int diferencia = countPositions - num1;
            if (diferencia < 5)
                diferencia = 6;
            else
                diferencia = 12;
            //Para Eje X - Meses
            CategoryAxis linearAxis1 = new CategoryAxis()
            {
                Position = AxisPosition.Bottom,
                Minimum = 0.0,
                Maximum = diferencia,
                MinorTickSize = 0.0,
                MajorTickSize = diferencia,
                Title = "Mes"
            };
            foreach (var item in cadenas)
            {
                linearAxis1.Labels.Add(item);
            }

            // The vertical axis maximum is rounded up from the largest value. Below 10, it is the
            // whole part plus one (7.3 gives 8). From 10 upward, it is 5 or 10 times the value's
            // power of ten (42 gives 50, 73 gives 100). Any maximum below 5 is raised to 5.
            int value;
            if (acumulado < 10)
            {
                value = (int)Math.Truncate(acumulado) + 1;
            }
            else
            {
                int exponent = (int)Math.Log10(acumulado);

                acumulado = acumulado / Math.Pow(10, exponent);
                if (acumulado < 5)
                {
                    value = (int)(5 * Math.Pow(10, exponent));
                }
                else
                {
                    value = (int)(10 * Math.Pow(10, exponent));
                }
            }
            LinearAxis linearAxis2 = null;
            //Para eje Y - Valoracion antropometrica
            linearAxis2 = new LinearAxis()
            {
                Position = AxisPosition.Left,
                Minimum = 0.0,
                Maximum = value < 5 ? 5 : value,
                MajorStep = 5.0,
            };
            // The BMI and boys' subscapular-skinfold limits of PintarEjes override the computed
            // maximum here too. The sex again comes from the current result.
            if (_currentIndicator == GraphIndicator.BMI4Age)
                linearAxis2.Maximum = 24.0;
            else if (_currentIndicator == GraphIndicator.SSF4Age && _anthroResults[_currentResultIndex].Sex == Gender.Boy)
                linearAxis2.Maximum = 15.0;

            switch (_currentIndicator)
            {
                case GraphIndicator.Weight4Height:
                    linearAxis2.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.Weight4Length:
                    linearAxis2.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.Weight4Age:
                    linearAxis2.Title = Texts._Label_WeightKg;
                    break;
                case GraphIndicator.LengthOrHeight4Age:
                    linearAxis2.Title = Texts._Label_LengthHeightCm;
                    break;
                case GraphIndicator.BMI4Age:
                    linearAxis2.Title = Texts._Label_BMIFull;
                    break;
                case GraphIndicator.HC4Age:
                    linearAxis2.Title = Texts._Label_HCCm;
                    break;
                case GraphIndicator.MUAC4Age:
                    linearAxis2.Title = Texts._Label_MUACCm;
                    break;
                case GraphIndicator.TSF4Age:
                    linearAxis2.Title = Texts._Label_TSFMm;
                    break;
                case GraphIndicator.SSF4Age:
                    linearAxis2.Title = Texts._Label_SSFMm;
                    break;
            }
            plotModel.Axes.Add(linearAxis1);
            plotModel.Axes.Add(linearAxis2);




            return posicion.Count;
        }

        /// <summary>
        /// Formats whole months of age for the legend. Under 12 months it shows only months, for
        /// example "Edad: 11m". From 12 months it shows years, the remaining months and the total,
        /// for example 23 gives "Edad: 1a 11m (23m)".
        /// </summary>
        public static string GetLocalizedAgeFromMonths(int ageInMonths)
        {
            if (ageInMonths < 12)
                return string.Format("{0}: {1}{2}", Texts._Label_Age, ageInMonths, Texts._Label_Age_Month);
            return string.Format("{0}: {1}{2} {3}{4} ({5}{4})", Texts._Label_Age, ageInMonths / 12, Texts._Label_Age_Year, ageInMonths % 12, Texts._Label_Age_Month, ageInMonths);
        }

        /// <summary>
        /// Each toolbar handler updates its setting and redraws only when results exist, meaning a
        /// person has been set. Without results the setting is simply kept for the next Actualizar.
        /// </summary>
        private void switchControles_ValueChanged(object sender, EventArgs e)
        {
            _showMultiplePoints = switchControles.Value;
            if (_anthroResults != null && _currentResultIndex >= 0)
                RefreshGraph();
        }

        /// <summary>
        /// The two check items are radio-styled, so choosing one clears the other. Each handler
        /// sets its display type without reading the checked state.
        /// </summary>
        private void checkPuntajeZ_Click(object sender, EventArgs e)
        {
           
            _currentDisplay = GraphDisplayType.zScore;
            if (_anthroResults != null && _currentResultIndex >= 0)
                RefreshGraph();
        }

        private void checkPercentil_Click(object sender, EventArgs e)
        {
            _currentDisplay = GraphDisplayType.Percentile;
            if (_anthroResults != null && _currentResultIndex >= 0)
                RefreshGraph();
        }

        /// <summary>
        /// Renders the current model off-screen at 700×600 pixels on a white background and puts
        /// the bitmap on the clipboard. The size does not depend on the control's size on screen.
        /// </summary>
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            var pngExporter = new PngExporter { Width = 700, Height = 600, Background = OxyColors.White };
            var bitmap = pngExporter.ExportToBitmap(gSurface.Model);
            Clipboard.SetImage(bitmap);

        }

        /// <summary>
        /// Releases the designer's component container when it exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar docked at the top with the visits switch, the two radio items and
        /// the copy button. The plot view fills the space below it. The switch starts on and the
        /// percentile item starts checked, matching the defaults set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gSurface = new OxyPlot.WindowsForms.PlotView();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.switchControles = new DevComponents.DotNetBar.SwitchButtonItem();
            this.checkPercentil = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkPuntajeZ = new DevComponents.DotNetBar.CheckBoxItem();
            this.btnCopiar = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // gSurface
            // 
            this.gSurface.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gSurface.Location = new System.Drawing.Point(0, 59);
            this.gSurface.Name = "gSurface";
            this.gSurface.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.gSurface.Size = new System.Drawing.Size(718, 419);
            this.gSurface.TabIndex = 9;
            this.gSurface.Text = "plotView1";
            this.gSurface.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.gSurface.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.gSurface.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            // 
            // metroToolbar1
            // 
            this.metroToolbar1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar1.ContainerControlProcessDialogKey = true;
            this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar1.DragDropSupport = true;
            this.metroToolbar1.ExpandButtonVisible = false;
            this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.switchControles,
            this.checkPercentil,
            this.checkPuntajeZ,
            this.btnCopiar});
            this.metroToolbar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.metroToolbar1.Location = new System.Drawing.Point(0, 0);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(718, 59);
            this.metroToolbar1.TabIndex = 10;
            this.metroToolbar1.Text = "metroToolbar1";
            // 
            // switchControles
            // 
            this.switchControles.Name = "switchControles";
            this.switchControles.OffText = "NO";
            this.switchControles.OnText = "SI";
            this.switchControles.Text = "Ver visitas";
            this.switchControles.Value = true;
            this.switchControles.ValueChanged += new System.EventHandler(this.switchControles_ValueChanged);
            // 
            // checkPercentil
            // 
            this.checkPercentil.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkPercentil.Checked = true;
            this.checkPercentil.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPercentil.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.checkPercentil.Name = "checkPercentil";
            this.checkPercentil.Text = "Percentil";
            this.checkPercentil.Click += new System.EventHandler(this.checkPercentil_Click);
            // 
            // checkPuntajeZ
            // 
            this.checkPuntajeZ.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkPuntajeZ.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.checkPuntajeZ.Name = "checkPuntajeZ";
            this.checkPuntajeZ.Text = "Puntaje z";
            this.checkPuntajeZ.Click += new System.EventHandler(this.checkPuntajeZ_Click);
            // 
            // btnCopiar
            // 
            this.btnCopiar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCopiar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Symbol = "\uF0C5";
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // ucGraficoAntro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gSurface);
            this.Controls.Add(this.metroToolbar1);
            this.Name = "ucGraficoAntro";
            this.Size = new System.Drawing.Size(718, 478);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The plot view every drawing method writes to, by assigning a new PlotModel to its Model
        /// property. The copy button exports whatever model it holds at that moment.
        /// </summary>
        private OxyPlot.WindowsForms.PlotView gSurface;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        /// <summary>
        /// Switch bound to _showMultiplePoints through its ValueChanged handler.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem switchControles;
        private DevComponents.DotNetBar.CheckBoxItem checkPuntajeZ;
        private DevComponents.DotNetBar.CheckBoxItem checkPercentil;
        private DevComponents.DotNetBar.ButtonItem btnCopiar;
    }
}
