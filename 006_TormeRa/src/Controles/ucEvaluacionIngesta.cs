/*
 * Wraps a ucEvaluacionIndividuo and hands it the EvaluacionIngesta assigned through the property;
 * the getter calls GetData before returning the stored object. SetData ignores null, turns
 * ActivarTextChanged off while loading, and applies the main form's read-only mode.
 */
using IxveLin.Antro;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Controles
{
  public partial class ucEvaluacionIngesta : UserControl
  {
    bool ActivarTextChanged { get; set; }

    IxveLin.Antro.EvaluacionIngesta _evalIngesta { get; set; }

    [Browsable(false)]
    public IxveLin.Antro.EvaluacionIngesta EvaluacionIngesta
    {
      get { GetData(_evalIngesta); return _evalIngesta; }
      set { _evalIngesta = value; Recargar(); }
    }

    public void Recargar()
    {
      SetData(_evalIngesta);
    }

    [Browsable(false)]
    internal FormMenusPlus Mp => FormMenusPlus.Principal;

    public ucEvaluacionIngesta()
    {
      InitializeComponent();
    }

    void SetData(IxveLin.Antro.EvaluacionIngesta evalIngesta)
    {
      if (evalIngesta == null)
        return;

      ActivarTextChanged = false;

      ucPlaneacionIndividuo1.EvaluacionIngesta = evalIngesta;

      Editable(!Mp.SoloLectura);

      ActivarTextChanged = true;
    }

    void Editable(bool edit)
    {
      
    }

    void GetData(IxveLin.Antro.EvaluacionIngesta evalIngesta)
    {
      
    }

    private void txt_TextChanged(object sender, System.EventArgs e)
    {
      // Changes made during loading are ignored; user edits mark the project as modified.
      if (!ActivarTextChanged) return;

      IxveLin.AnalisisQuimico.Configuracion.Proyecto.Modificado = true;
      GetData(_evalIngesta);
    }
  }
}
