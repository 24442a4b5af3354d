/*
 * Holds one activity name and its average PAR value, as read by the repository.
 */
namespace IxveLin.BD
{
  public class CostoActividad
  {
    public string Actividad { get; set; }
    public decimal PromedioPAR { get; set; }
  }
}
