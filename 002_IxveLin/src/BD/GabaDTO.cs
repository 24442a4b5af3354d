/*
 * Carries one food's group, subgroup, portion weight and household measure, plus a display label
 * built from the last two.
 */
namespace IxveLin.BD
{
  public class GabaDTO
  {
    public int IdGrupo { get; set; }
    public string Grupo { get; set; }
    public int IdSubGrupo { get; set; }
    public string SubGrupo { get; set; }
    public int IdAlimento { get; set; }
    public string Alimento { get; set; }
    public decimal PesoPorcion { get; set; }
    public string MedidaCasera { get; set; }
    /// <summary>
    /// Formats using the current culture. For example, MedidaCasera "1 taza" and PesoPorcion 240
    /// give "1 taza (240g)".
    /// </summary>
    public string Medida { get { return $"{MedidaCasera} ({PesoPorcion}g)"; } }
  }
}
