/*
 * Derives arm composition figures from two stored inputs, Triceps and CircunferenciaBrazo. Each
 * derived figure is recomputed on every read and returned as a new IndicadorAntro, so setting
 * Valor on a derived result changes nothing stored. The chain runs from muscle circumference CM =
 * C − π·T to arm area A = C²/(4π), then muscle area M = CM²/(4π), and finally fat area F = A − M.
 */
using System;
			using System.ComponentModel;

namespace IxveLin.Antro {
	public class AntropometriaBrazo {
		[DisplayName( "Tríceps (T mm)" )]
		public IndicadorAntro Triceps { get; } = new IndicadorAntro();

		[DisplayName( "Circunferencia del brazo (C mm)" )]
		public IndicadorAntro CircunferenciaBrazo { get; } = new IndicadorAntro();


		[DisplayName( "Circunferencia muscular del brazo (CM mm)" )]
		public IndicadorAntro CircuanferenciaMuscularBrazo {
			get {
				return GetCircunferenciaMuscularBrazo();
			}
		}

		[DisplayName( "Área del brazo (A mm2 ) " )]
		public IndicadorAntro AreaBrazo {
			get {
				return GetAreaBrazo();
			}
		}

		[DisplayName( "Área muscular del brazo (M mm 2 ) " )]
		public IndicadorAntro AreaMuscularBrazo {
			get {
				return GetAreaMuscularBrazo();
			}
		}

		[DisplayName( "Área grasa del brazo (F mm2 )" )]
		public IndicadorAntro AreaGrasaBrazo {
			get {
				return GetAreaGrazaBrazo();
			}
		}

		[DisplayName( "Área muscular del brazo libre de hueso (H cm2 " )]
		public IndicadorAntro AreaMuscularBrazoLibreHuezo { get; set; }

		[DisplayName("Evaluación Tejido Magro")]
		public String EvaluacionTejidoMagro {
			get;
			set;
		}

		[DisplayName("Evaluación Tejido Graso")]
		public String EvaluacionTejidoGraso {
			get;
			set;
		}

		private IndicadorAntro GetCircunferenciaMuscularBrazo() {
			return new IndicadorAntro() {
				Valor = CircunferenciaBrazo.Valor - (Triceps.Valor * (decimal)Math.PI)
			};
		}

		private IndicadorAntro GetAreaBrazo() {
			return new IndicadorAntro() {
				Valor = CircunferenciaBrazo.Valor * CircunferenciaBrazo.Valor / (decimal)( 4 * Math.PI )
			};
		}

		private IndicadorAntro GetAreaMuscularBrazo() {
			return new IndicadorAntro() {
				Valor = CircuanferenciaMuscularBrazo.Valor * CircuanferenciaMuscularBrazo.Valor / (decimal)( 4 * Math.PI )
			};
		}

		/// <summary>
		/// Worked example with C = 300 and T = 10: CM = 300 − 31.42 ≈ 268.58, A = 90000/(4π) ≈
		/// 7161.97 and M ≈ 5740.5, so F ≈ 1421.5.
		/// </summary>
		private IndicadorAntro GetAreaGrazaBrazo() {
			return new IndicadorAntro() {
				Valor = AreaBrazo.Valor - AreaMuscularBrazo.Valor
			};
		}


		/// <summary>
		/// Returns an empty string, so wherever this object is shown as text it appears blank.
		/// </summary>
		public override string ToString() {
			return "";
		}


	}
}
