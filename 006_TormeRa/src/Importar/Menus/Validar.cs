/*
 * Carries the same validation settings as PlantillaMenus.ValidarArchivo, but its Nutrientes list
 * holds Nutriente items.
 */
using System.Collections.Generic;

namespace TormeRa.Importar.Menus
{
	public class Validar
	{
		public bool VerificarNutrientes { get; set; }
		public decimal DiferenciaMaximaNutriente { get; set; }
		public bool VerificarNombreAlimento { get; set; }
		public string BuscarFilaTotal { get; set; }
		public decimal DiferenciaMaximaTotal { get; set; }
		public List<Nutriente> Nutrientes { get; set; }

		/// <summary>
		/// The empty constructor leaves Nutrientes and BuscarFilaTotal null.
		/// </summary>
		public Validar()
		{

		}
	}
}
