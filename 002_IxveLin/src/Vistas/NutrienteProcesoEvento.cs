using IxveLin.AnalisisQuimico;
using IxveLin.Parametros;


namespace IxveLin.Vistas
{
  /// <summary>
  /// Obtiene el valor de los Nutrientes Totales
  /// </summary>
  /// <param name="indice"></param>
  /// <returns></returns>
  public delegate decimal GetCantNutrienteEvent(int indice);

}
