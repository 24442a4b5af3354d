namespace MenusPlus.Reportes.Tipos
{
	/// <summary>
	/// Celda del documento
	/// </summary>
	public class Celda
	{
		/// <summary>
		/// Columna
		/// </summary>
		public int X { get; set; }

		/// <summary>
		/// Fila
		/// </summary>
		public int Y { get; set; }

		/// <summary>
		/// Value written into the cell at column X and row Y.
		/// </summary>
		public object Valor { get; set; }
	}
}
