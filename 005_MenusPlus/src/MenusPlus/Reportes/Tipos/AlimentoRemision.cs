/*
 * One line of a remission listing. Code and unit come from the food when the served item's source
 * is a CIAAlimento; otherwise they fall back to the item's own code and "Gramos".
 */
using IxveLin.AnalisisQuimico;

namespace MenusPlus.Reportes.Tipos
{
	class AlimentoRemision
	{
		public int Indice { get; set; }
		public string Codigo => this.Servidor.Fuente is CIAAlimento alimento ? alimento.CodigoContratista : this.Servidor.Codigo;
		public string Nombre => this.Servidor.Nombre;
		public decimal Cantidad { get; set; }
		public string Unidad => this.Servidor.Fuente is CIAAlimento alimento ? alimento.NombreUnidadCompra : "Gramos";

		public decimal Peso1 => this.Peso[0];
		public decimal Peso2 => this.Peso[1];
		public decimal Peso3 => this.Peso[2];
		public decimal Peso4 => this.Peso[3];
		public decimal Peso5 => this.Peso[4];
		/// <summary>
		/// Five fixed weight slots, exposed one by one as Peso1 to Peso5 (indices 0 to 4).
		/// </summary>
		public readonly decimal[] Peso = new decimal[5];
		public CIACustomServidor Servidor { get; set; }
		public string AlimentoKey { get; set; }
	}
}
