/*
 * Holds the settings for importing menus from a file: the file path, a set of integer column
 * fields, the import options and the validation settings. Columnas and Opciones start as empty
 * instances, so their properties can be set straight away, while Validar stays null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace TormeRa.Importar.Menus
{
	class PlantillaMenus
	{
		public class ColumnasMenus
		{
            /// <summary>
            /// Each column field is a plain int that stays 0 until it is assigned.
            /// </summary>
            public int Menus { get; set; }
			public int Comidas { get; set; }
			public int Componentes { get; set; }
			public int Preparaciones { get; set; }
			public int Alimentos { get; set; }
			public int Peso { get; set; }
			public int TipoPeso { get; set; }
			public int CodigosAlimento { get; set; }
			public int Tablas { get; set; }
			public int Descripciones { get; set; }
		}

		public class OpcionesImportar
		{
			public bool ImportarHojas { get; set; }
			public string OmitirHojas { get; set; }
			public string TablaAlimentos { get; set; }
			public bool UsarAlimentosPersonalizados { get; set; }
		}
		public class ValidarArchivo
		{
			public bool VerificarNutrientes { get; set; }
			/// <summary>
			/// The two decimal limits start at 0 unless they are set, and the class itself places
			/// no range on them.
			/// </summary>
			public decimal DiferenciaMaximaNutriente { get; set; }
			public bool VerificarNombreAlimento { get; set; }
			public string BuscarFilaTotal { get; set; }
			public decimal DiferenciaMaximaTotal { get; set; }
			public List<Importar.Modelos.NutrienteColumna> Nutrientes { get; set; }
		}

		public string RutaArchivo { get; set; }
		public ColumnasMenus Columnas { get; set; } = new ColumnasMenus();
		public OpcionesImportar Opciones { get; set; } = new OpcionesImportar();
		/// <summary>
		/// This property has no initializer, unlike Columnas and Opciones, so code reading it must
		/// handle null.
		/// </summary>
		public ValidarArchivo Validar { get; set; }
	}
}
