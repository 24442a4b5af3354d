/*
 * Shows one nutritional chart for a tree item as a 3D pie, with a combo box listing the charts
 * stored in Configuracion.XmlGraficos. Picking a chart stores its id in
 * Configuracion.graficoActual and loads its variable list into FVariablesGrafico. PintarGrafico
 * then reads each of those variables from ItemArbol and plots it. The add, modify and delete
 * methods change XmlGraficos through a TEditorGrafico dialog or a confirmation, save it and rebind
 * the combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using EvleLia;

namespace TormeRa.Controles;

public class ucGraficoNutricional : UserControl
{
    #region Propeties

    /// <summary>
    /// The setter repaints at once, so assigning null clears the points and the title.
    /// </summary>
    public CIAItemArbol ItemArbol
    {
        get { return _ItemArbol; }
        set
        {
            _ItemArbol = value;
            PintarGrafico();
        }
    }

    #endregion

    /// <summary>
    /// Each entry has the form "variable=label": the text before '=' names the variable to read,
    /// and the text after it labels the slice.
    /// </summary>
    private List<string> FVariablesGrafico = new();

    private CIAItemArbol _ItemArbol;

    private IContainer components;
    private Chart chatGraficoNutricional;
    private ComboBox cboGrafico;

    public ucGraficoNutricional()
    {
        InitializeComponent();
    }

    private void cboGrafico_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This is stored before the index check, so with no selection SelectedValue is null and
        // Convert.ToInt32 turns it into 0.
        Configuracion.graficoActual = Convert.ToInt32(cboGrafico.SelectedValue);

        chatGraficoNutricional.Titles[0].Text = "";
        chatGraficoNutricional.Series[0].Points.Clear();

        if (cboGrafico.SelectedIndex < 0)
            return;

        FVariablesGrafico.Clear();
        // The list was cleared just above, so when loading fails the warning is logged and the
        // repaint leaves the chart empty.
        try
        {
            FVariablesGrafico = Configuracion.XmlGraficos.ObtenerVariables(Convert.ToInt32(cboGrafico.SelectedValue));
        }
        catch (Exception ex)
        {
            LogUtil.AgregarAdvertencia(ex);
        }

        PintarGrafico();
    }

    public void PintarGrafico()
    {
        try
        {
            var d = chatGraficoNutricional.Series[0];
            d.Points.Clear();
            if (ItemArbol == null)
            {
                chatGraficoNutricional.Titles[0].Text = "";
                return;
            }

            chatGraficoNutricional.Titles[0].Text = IxveLin.Repositorios.Variables.VariableAsString("NOMBRE", ItemArbol);

            // total keeps the largest value seen, not the sum, and if it stays 0 the points are
            // cleared. Example: values 0, 0 and 3 give 3 and the chart stays; values 0 and -1 give
            // 0 and it is emptied, as does an empty list.
            var total = 0m;
            var num = FVariablesGrafico.Count;
            for (var i = 0; i < num; i++)
            {
                // The entry "A=B" reads variable A from ItemArbol as currency and plots it under
                // label B. An entry with no '=' throws on index [1]; the catch below writes that
                // to the console and keeps the points added so far.
                var valor_variable = IxveLin.Repositorios.Variables.VariableAsCurrency(
                    FVariablesGrafico[i].Split('=')[0], ItemArbol, false);

                if (valor_variable > total) total = valor_variable;

                d.Points.AddXY(FVariablesGrafico[i].Split('=')[1], valor_variable);
                // Each legend line shows the slice label and the slice's percentage of the series.
                d.LegendText = @"#VALX #PERCENT";
            }

            if (total == 0)
                d.Points.Clear();
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// This runs on Load. It replaces the designer's funnel type with a 3D pie, turns the legend on
    /// and then fills the combo.
    /// </summary>
    private void IniciarGraficoNutricional()
    {
        chatGraficoNutricional.Legends[0].Enabled = true;
        chatGraficoNutricional.Series["Default"].ChartType = (SeriesChartType)Enum.Parse(typeof(SeriesChartType), "Pie", true);
        chatGraficoNutricional.Titles[0].Text = @" _  Chart";
        chatGraficoNutricional.Series["Default"]["PieLabelStyle"] = "Outside";
        chatGraficoNutricional.Series["Default"]["DoughnutRadius"] = "70";

        foreach (var p in chatGraficoNutricional.Series["Default"].Points)
        {
            p["Exploded"] = "false";
        }

        // Set 3D
        chatGraficoNutricional.ChartAreas[0].Area3DStyle.Enable3D = true;

        ConstruirGraficos();
    }

    public void ConstruirGraficos()
    {
        try
        {
            // The members are set before DataSource so the combo shows each entry's Value and
            // returns its Key as the chart id. A null XmlGraficos leaves the combo unbound.
            cboGrafico.DisplayMember = "Value";
            cboGrafico.ValueMember = "Key";
            cboGrafico.DataSource = Configuracion.XmlGraficos?.ObtenerListaGraficos();
        }
        catch (Exception ex)
        {
            LogUtil.AgregarError(ex);
        }
    }

    private void SeleccionarGrafico(string nombre)
    {
        var id = Configuracion.XmlGraficos.ObtenerIdentificadorGrafico(nombre);
        // -1 means no chart has that name, and the selection is left as it is.
        if (id == -1)
            return;
        cboGrafico.SelectedValue = id;
    }

    /// <summary>
    /// Rebinding first and then selecting by name keeps the combo on a chart that was just added or
    /// edited.
    /// </summary>
    public void ActualizarGrafico(string nombre)
    {
        ConstruirGraficos();
        SeleccionarGrafico(nombre);
    }

    private void ucGraficoNutricional_Load(object sender, EventArgs e)
    {
        IniciarGraficoNutricional();
    }

    public void CopiarPortapapeles()
    {
        using var ms = new MemoryStream();
        chatGraficoNutricional.SaveImage(ms, ChartImageFormat.Bmp);
        Clipboard.SetImage(new Bitmap(ms));
    }

    /// <summary>
    /// This edits the chart in Configuracion.graficoActual. The name box is disabled, so the
    /// variables are saved back under the same name before the file is saved and the combo is
    /// rebound.
    /// </summary>
    public void ActualizarGrafico()
    {
        if (Configuracion.XmlGraficos.NumeroGraficos() == 0) return;

        var id = Configuracion.graficoActual;
        if (id < 0) return;

        using var f = new TEditorGrafico
        {
            Text = @"Modificar Gráfico Nutricional", 
            txtNombre = { Enabled = false }, 
            Nombre = Configuracion.XmlGraficos.NombreGrafico(id),
            lstVariablesAsignadas = Configuracion.XmlGraficos.ObtenerVariables(id)
        };

        if (FormUtil.MostrarDialogo(f, false) != DialogResult.OK)
            return;

        Configuracion.XmlGraficos.AgregarVariables(f.lstVariablesAsignadas, f.Nombre);
        Configuracion.XmlGraficos.Save();
        ActualizarGrafico(f.Nombre);
    }

    public void AgregarGrafico()
    {
        using var f = new TEditorGrafico { Text = @"Agregar Gráfico Nutricional" };
        if (FormUtil.MostrarDialogo(f, false) != DialogResult.OK)
            return;
        
        // The chart is created first so AgregarVariables can attach the variables to it by name.
        Configuracion.XmlGraficos.AgregarGrafico(f.Nombre);
        Configuracion.XmlGraficos.AgregarVariables(f.lstVariablesAsignadas, f.Nombre);
        Configuracion.XmlGraficos.Save();
        ActualizarGrafico(f.Nombre);
    }

    public void BorrarGrafico()
    {
        if (Configuracion.XmlGraficos.NumeroGraficos() == 0) return;

        var id = Configuracion.graficoActual;

        if (id < 0) return;

        if (FormUtil.MensajePreguntaOK($"¿Desea borrar el gráfico nutricional  {Configuracion.XmlGraficos.NombreGrafico(id)}?", "Mensaje Sistema") != DialogResult.OK) return;

        Configuracion.XmlGraficos.BorrarGrafico(id);
        Configuracion.XmlGraficos.Save();
        ConstruirGraficos();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// The combo docks at the top, 21 px high, and the chart fills the rest. The funnel type,
    /// hidden legend, title and five points set here are replaced on Load and by the first paint.
    /// </summary>
    private void InitializeComponent()
    {
        var chartArea1 = new ChartArea();
        var legend1 = new Legend();
        var series1 = new Series();
        var dataPoint1 = new DataPoint(0D, 65.62D);
        var dataPoint2 = new DataPoint(0D, 75.54D);
        var dataPoint3 = new DataPoint(0D, 60.45D);
        var dataPoint4 = new DataPoint(0D, 55.73D);
        var dataPoint5 = new DataPoint(0D, 70.42D);
        var title1 = new Title();
        chatGraficoNutricional = new Chart();
        cboGrafico = new ComboBox();
        ((ISupportInitialize)chatGraficoNutricional).BeginInit();
        SuspendLayout();
        // 
        // chatGraficoNutricional
        // 
        chatGraficoNutricional.BackColor = Color.WhiteSmoke;
        chatGraficoNutricional.BackSecondaryColor = Color.White;
        chatGraficoNutricional.BorderlineColor = Color.FromArgb(26, 59, 105);
        chatGraficoNutricional.BorderlineWidth = 2;
        chartArea1.Area3DStyle.IsClustered = true;
        chartArea1.Area3DStyle.IsRightAngleAxes = false;
        chartArea1.Area3DStyle.Perspective = 10;
        chartArea1.Area3DStyle.PointGapDepth = 0;
        chartArea1.Area3DStyle.Rotation = 0;
        chartArea1.Area3DStyle.WallWidth = 0;
        chartArea1.AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
        chartArea1.AxisX.LineColor = Color.FromArgb(64, 64, 64, 64);
        chartArea1.AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
        chartArea1.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
        chartArea1.AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
        chartArea1.AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
        chartArea1.BackColor = Color.Transparent;
        chartArea1.BackSecondaryColor = Color.Transparent;
        chartArea1.BorderColor = Color.FromArgb(64, 64, 64, 64);
        chartArea1.BorderWidth = 0;
        chartArea1.Name = "Default";
        chartArea1.ShadowColor = Color.Transparent;
        chatGraficoNutricional.ChartAreas.Add(chartArea1);
        chatGraficoNutricional.Dock = DockStyle.Fill;
        legend1.Alignment = StringAlignment.Center;
        legend1.BackColor = Color.Transparent;
        legend1.Docking = Docking.Bottom;
        legend1.Enabled = false;
        legend1.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
        legend1.IsTextAutoFit = false;
        legend1.Name = "Default";
        chatGraficoNutricional.Legends.Add(legend1);
        chatGraficoNutricional.Location = new Point(0, 21);
        chatGraficoNutricional.Name = "chatGraficoNutricional";
        series1.BorderColor = Color.FromArgb(180, 26, 59, 105);
        series1.ChartArea = "Default";
        series1.ChartType = SeriesChartType.Funnel;
        series1.Color = Color.FromArgb(220, 65, 140, 240);
        series1.CustomProperties = "DoughnutRadius=60, PieDrawingStyle=SoftEdge, PieLabelStyle=Disabled";
        series1.Legend = "Default";
        series1.Name = "Default";
        dataPoint1.CustomProperties = "Exploded=false";
        dataPoint1.Label = "France";
        dataPoint2.CustomProperties = "Exploded=false";
        dataPoint2.Label = "Canada";
        dataPoint3.CustomProperties = "Exploded=false";
        dataPoint3.Label = "UK";
        dataPoint4.CustomProperties = "Exploded=false";
        dataPoint4.Label = "USA";
        dataPoint5.CustomProperties = "Exploded=false";
        dataPoint5.Label = "Italy";
        series1.Points.Add(dataPoint1);
        series1.Points.Add(dataPoint2);
        series1.Points.Add(dataPoint3);
        series1.Points.Add(dataPoint4);
        series1.Points.Add(dataPoint5);
        series1.XValueType = ChartValueType.String;
        series1.YValueType = ChartValueType.Double;
        chatGraficoNutricional.Series.Add(series1);
        chatGraficoNutricional.Size = new Size(267, 221);
        chatGraficoNutricional.TabIndex = 4;
        title1.Font = new Font("Trebuchet MS", 14.25F, FontStyle.Bold);
        title1.ForeColor = Color.FromArgb(26, 59, 105);
        title1.Name = "Title1";
        title1.ShadowColor = Color.FromArgb(32, 0, 0, 0);
        title1.ShadowOffset = 3;
        title1.Text = "Doughnut Chart";
        chatGraficoNutricional.Titles.Add(title1);
        // 
        // cboGrafico
        // 
        cboGrafico.Dock = DockStyle.Top;
        cboGrafico.DropDownStyle = ComboBoxStyle.DropDownList;
        cboGrafico.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        cboGrafico.FormattingEnabled = true;
        cboGrafico.Location = new Point(0, 0);
        cboGrafico.Name = "cboGrafico";
        cboGrafico.Size = new Size(267, 21);
        cboGrafico.TabIndex = 0;
        cboGrafico.SelectedIndexChanged += cboGrafico_SelectedIndexChanged;
        // 
        // ucGraficoNutricional
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(chatGraficoNutricional);
        Controls.Add(cboGrafico);
        Name = "ucGraficoNutricional";
        Size = new Size(267, 242);
        Load += ucGraficoNutricional_Load;
        ((ISupportInitialize)chatGraficoNutricional).EndInit();
        ResumeLayout(false);
    }
}
