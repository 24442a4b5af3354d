/*
 * Holds a weight measure's id, name and decimal value through upper-case properties that wrap
 * private fields.
 */
namespace IxveLin.BD
{
  public class MedidaPesoDTO
  {
    #region Private 
    int idMPeso;
    string nombre;
    decimal valor;
    #endregion

    public int ID_M_PESO { get => idMPeso; set => idMPeso = value; }
    public decimal VALOR{ get => valor; set => valor = value; }
    public string NOMBRE { get => nombre; set => nombre = value; }

    /// <summary>
    /// Sets zero numbers and an empty name, so a new instance never carries a null NOMBRE.
    /// </summary>
    public MedidaPesoDTO()
    {
      this.idMPeso = 0;
      this.valor = 0;
      this.nombre = string.Empty;
    }
  }
}
