/*
 * A diet container at level zero that takes Raiz as its inheritance path and links to a feeding
 * plan.
 */
using System.ComponentModel;

namespace IxveLin.AnalisisQuimico
{
  public class CIAContenido : CIAContenedorDieta
  {
    [Browsable(false)]
    public CIAPlanAlimentacion PlanAlimentacion { get; set; }

    public CIAContenido()
      : base()
    {
      this.FIndiceImagen = Configuracion.IMG_CONTENEDOR;

    }

    protected override int GetNivel()
    {
      return 0;
    }

    protected override string GetHerencia()
    {
      return Raiz;
    }

    protected override int GetIndiceImagen()
    {
      // Averaged contents use the second diet-container icon instead of the content icon.
      if (this.Promedio)
        return Configuracion.IMG_CONTENEDOR_DIETA2; // promedio

      return Configuracion.IMG_CONTENIDO;
    }
  }
}
