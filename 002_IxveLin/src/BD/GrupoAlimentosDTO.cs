/*
 * Holds a food group's id, its parent group id and its name, exposed through upper-case properties
 * over private fields.
 */
namespace IxveLin.BD
{
  public class GrupoAlimentosDTO
  {
    #region Private
    int idGrupoP;
    int idGrupo;
    string nombre;

    #endregion
    public int ID_GRUPO_P { get => idGrupoP; set => idGrupoP = value; }
    public int ID_GRUPO { get => idGrupo; set => idGrupo = value; }
    public string NOMBRE { get => nombre; set => nombre = value; }

    /// <summary>
    /// Starts the name as an empty string rather than null, so it can be used before it is
    /// assigned.
    /// </summary>
    public GrupoAlimentosDTO()
    {
      this.idGrupoP = 0;
      this.idGrupoP = 0;
      this.nombre = string.Empty;
    }
  }
}
