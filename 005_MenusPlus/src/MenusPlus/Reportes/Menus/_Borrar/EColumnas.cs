/*
 * Column numbers starting at 1: TiempoComida is 1, Observaciones 7.
 */
namespace MenusPlus.Reportes.Menus._Borrar
{
	public enum EColumnas
	{
		TiempoComida = 1,
		Preparacion,
		Alimento,
		CantidadUnidad,
		CantidadTotal,
		Unidad,
		Observaciones
	}
}
