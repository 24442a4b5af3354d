namespace TormeRa.Controles
{
  partial class ucEvaluacionIngesta
  {
    /// <summary> 
    /// Variable del diseñador necesaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Limpiar los recursos que se estén utilizando.
    /// </summary>
    /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Código generado por el Diseñador de componentes

    /// <summary> 
    /// Método necesario para admitir el Diseñador. No se puede modificar
    /// el contenido de este método con el editor de código.
    /// </summary>
    private void InitializeComponent()
    {
            this.ucPlaneacionIndividuo1 = new TormeRa.Controles.RIEN.ucEvaluacionIndividuo();
            this.SuspendLayout();
            // 
            // ucPlaneacionIndividuo1
            // 
            this.ucPlaneacionIndividuo1._readOnly = false;
            this.ucPlaneacionIndividuo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPlaneacionIndividuo1.EvaluacionIngesta = null;
            this.ucPlaneacionIndividuo1.Location = new System.Drawing.Point(0, 0);
            this.ucPlaneacionIndividuo1.Margin = new System.Windows.Forms.Padding(0);
            this.ucPlaneacionIndividuo1.Name = "ucPlaneacionIndividuo1";
            this.ucPlaneacionIndividuo1.Size = new System.Drawing.Size(916, 510);
            this.ucPlaneacionIndividuo1.TabIndex = 1;
            // 
            // ucEvaluacionIngesta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ucPlaneacionIndividuo1);
            this.Name = "ucEvaluacionIngesta";
            this.Size = new System.Drawing.Size(916, 510);
            this.ResumeLayout(false);

    }

    #endregion

    private TormeRa.Controles.RIEN.ucEvaluacionIndividuo ucPlaneacionIndividuo1;
  }
}
