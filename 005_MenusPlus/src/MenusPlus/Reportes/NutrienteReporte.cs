/*
 * Holds one nutrient value for report output; nutrients a food lacks are shown with a null Valor.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;

namespace MenusPlus.Reportes
{
	public class NutrienteReporte
	{
		public int IdNutriente { get; set; }
		public decimal? Valor { get; set; }
		public string Nombre { get; set; }

		public NutrienteReporte()
		{
			//Constructor vacio
		}
		public NutrienteReporte(CIANutriente alimento)
		{
			this.IdNutriente = alimento.IdNutriente;
			this.Valor = alimento.Valor;
			this.Nombre = alimento.Nombre;
		}

		/// <summary>
		/// Sets only id and name, so Valor stays null.
		/// </summary>
		public NutrienteReporte(CNutriente alimento)
		{
			this.IdNutriente = alimento.Id;
			this.Nombre = alimento.Nombre;
		}

		/// <summary>
		/// Omits Valor, so the clone stands for a missing value.
		/// </summary>
		public NutrienteReporte Clone()
		{
			var nVal = new NutrienteReporte();
			nVal.IdNutriente = this.IdNutriente;
			nVal.Nombre = this.Nombre;
			return nVal;
		}
	}
}
