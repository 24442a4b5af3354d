/*
 * Helpers that turn age, physical-activity, lactation and nutritional values into short codes,
 * bands and factors, and fill the minimum and maximum of a recommendation. Print always collects
 * messages in MsgError, which callers can read afterwards. GetTipoEdad and GetEdad work as a pair:
 * the unit code says how to read the number, and GetAporteMN uses that code to skip month-based
 * ages.
 */
using System;
using System.Text;
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using MPBll.RIEN;

namespace TormeRa
{
	public class FuncionesRIEN
	{
		/// <summary>
		/// When false, Print only logs to MsgError and shows no dialog.
		/// </summary>
		protected bool MostrarMensajes = true;
		public StringBuilder MsgError { get; set; } = new StringBuilder();

		protected void Print(string text, string generoAntro)
		{
			var dialog = generoAntro == "" ? "- " + text : "- " + text + " (" + generoAntro + ")";
			MsgError.AppendLine(dialog);
			if (!MostrarMensajes) { return; }
			EvleLia.FormUtil.MensajeError(text + " (" + generoAntro + ")", "Importar recomendaciones");
		}

		/// <summary>
		/// Ages under one year use months ("m"), others years ("a"); for example 0 years 8 months
		/// gives "m" and GetEdad gives 8.
		/// </summary>
		protected Func<Edad, string> GetTipoEdad = _edad =>
		{
			return _edad.Años == 0 ? "m" : "a";
		};

		protected Func<Edad, int> GetEdad = _edad =>
		{
			return _edad.Años == 0 ? _edad.Meses : _edad.Años;
		};

		/// <summary>
		/// Collapses the six activity levels into bands 1 to 3; any other value gives 0.
		/// </summary>
		protected Func<ActividadFisica, int> GetAF = af =>
		{
			switch (af)
			{
				case ActividadFisica.Ligera_1_4:
				case ActividadFisica.Ligera_1_6:
					return 1;
				case ActividadFisica.Moderada_1_75:
				case ActividadFisica.Moderada_1_9:
					return 2;
				case ActividadFisica.Vigorosa_2_05:
				case ActividadFisica.Vigorosa_2_2:
					return 3;
				default:
					return 0;
			}
		};

		protected Func<ActividadFisica, decimal> GetFactorAF = af =>
		{
			switch (af)
			{
				case ActividadFisica.Ligera_1_4:
					return 1.45M;
				case ActividadFisica.Ligera_1_6:
					return 1.6M;
				case ActividadFisica.Moderada_1_75:
					return 1.75M;
				case ActividadFisica.Moderada_1_9:
					return 1.9M;
				case ActividadFisica.Vigorosa_2_05:
					return 2.05M;
				case ActividadFisica.Vigorosa_2_2:
					return 2.2M;
				default:
					return decimal.Zero;
			}
		};

		protected Func<PeriodoLactancia, string> GetPeriodoLactancia = pl =>
		{
			switch (pl)
			{
				case PeriodoLactancia.Semestre1: return "E";
				case PeriodoLactancia.Semestre2: return "C";
				default: return "";
			}
		};

		protected Func<EstadoNutricionalLactancia, string> GetEstadoNutricional  = en =>
		{
			switch (en)
			{
				case EstadoNutricionalLactancia.Opcion2: return "S";
				case EstadoNutricionalLactancia.Opcion1: return "N";
				default: return "";
			}
		};

		/// <summary>
		/// AMDR must hold two numbers joined by '-'; for example "45-65" gives a minimum from 45
		/// and a maximum from 65.
		/// </summary>
		protected void GetAporteMN(decimal energia, RecomendacionRIEN rec, enumMacroNutriente n, string tipoEdad)
		{
			if (rec == null || tipoEdad == "m")
			{
				return;
			}
			var valores = rec.AMDR.Split('-');
			rec.ValorMinimo = RIENUtil.GetAporteMN(energia, Convert.ToDecimal(valores[0]), n);
			rec.ValorMaximo = RIENUtil.GetAporteMN(energia, Convert.ToDecimal(valores[1]), n);
		}

		/// <summary>
		/// For example, peso 60 and talla 1.7 give 60 / 2.89 ≈ 20.76, so band 2; a talla of 0
		/// returns 0 to avoid dividing by zero.
		/// </summary>
		protected int GetIMC(decimal peso, decimal talla)
		{
			if (talla == 0)
			{
				return 0;
			}
			decimal IMC = peso / Convert.ToDecimal(Math.Pow(Convert.ToDouble(talla), 2));
			if (IMC < 19.75M) { return 1; }
			if (IMC < 22.95M) { return 2; }
			return 3;
		}

		/// <summary>
		/// Uses exact equality, so only 18.5 and 21.0 map to bands 1 and 2; every other value gives
		/// 3.
		/// </summary>
		protected int GetIMC(decimal _imc)
		{
			if (_imc == 18.5M) { return 1; }
			if (_imc == 21.0M) { return 2; }
			return 3;
		}
	}

}
