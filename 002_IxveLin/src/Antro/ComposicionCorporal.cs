/*
 * Estimates body composition from four skinfolds of the linked ValoracionAntro: biceps, triceps,
 * suprailiac and subscapular. Their sum sets a body density through a coefficient table chosen by
 * gender and age band. The density gives a fat fraction, which times body weight gives fat mass,
 * with lean mass as the remainder. Every public figure passes through MathUtil.TruncarDecimal, and
 * a null at any step carries down the chain. Antropometria must be set before any value is read.
 */
using System;
		using System.Collections.Generic;
		using System.ComponentModel;

namespace IxveLin.Antro {
	public class ComposicionCorporal {
		/// <summary>
		/// The first five members are used as indices into the coefficient arrays, so their order
		/// must match the array positions; Ninguno covers ages under 16.
		/// </summary>
		private enum RangoEdad { De16a19, De20a29, De30a39, De40a49, De50mas, Ninguno }

		[Browsable( false )]
		public Control.ValoracionAntro Antropometria { get; set; }

		[DisplayName( "% de Grasa (Durnin)" )]
		public decimal? PorcentajeGrasa {
			get {
				return MathUtil.TruncarDecimal( GetPorcentajeGrasa() );
			}
		}

		[DisplayName( "Densidad corporal" )]
		public decimal? DensidadCorporal {
			get {
				return MathUtil.TruncarDecimal( GetDensidadCorporal() );
			}
		}

		[DisplayName( "Peso corporal magro (kg)" )]
		public decimal? PesoCorporalMagro {
			get {
				return MathUtil.TruncarDecimal( GetPesoCorporalMagro() );
			}
		}

		[DisplayName( "Peso graso actual (kg)" )]
		public decimal? PesoGrasoActual {
			get {
				return MathUtil.TruncarDecimal( GetPesoGrasoActual() );
			}
		}

		[DisplayName( "% Grasa ideal" )]
		public decimal? PorcentajeGrasaIdeal {
			get {
				return MathUtil.TruncarDecimal( GetPorcentajeGrasaIdeal() );
			}
		}

		[DisplayName( "Peso saludable (kg)" )]
		public decimal? PesoSaludable {
			get {
				return MathUtil.TruncarDecimal( GetPesoSaludable() );
			}
		}

		private decimal? GetPesoCorporalMagro() {
			var peso = Antropometria.Control.Peso;
			var grasaCorporal = PesoGrasoActual;
			if ( grasaCorporal == null )
				return null;
			return peso - grasaCorporal.GetValueOrDefault();
		}

		private decimal? GetPesoGrasoActual() {
			var peso = Antropometria.Control.Peso;
			var porcentajeGrasa = PorcentajeGrasa;
			if ( porcentajeGrasa == null )
				return null;
			return peso * porcentajeGrasa.GetValueOrDefault();
		}

		public decimal? GetDensidadCorporal() {
			var plieguesDurn = SumaPlieguesDurnin();
			// A zero sum means no skinfolds were entered, and returning here also keeps log10(0)
			// out of the formula.
			if ( plieguesDurn == 0 )
				return null;
			var Edad = Antropometria.Control.Edad.Años;
			var genero = Antropometria.Control.Genero;
			double[] h1 = null, m1 = null;
			switch ( genero ) {
				case Genero.Hombre:
					h1 = new Double[] { 1.1620, 1.1631, 1.1422, 1.1620, 1.1715 };
					m1 = new Double[] { 0.0630, 0.0632, 0.0544, 0.0700, 0.0779 };
					break;
				case Genero.Mujer:
					h1 = new Double[] { 1.1549, 1.1599, 1.1423, 1.1333, 1.1339 };
					m1 = new Double[] { 0.0678, 0.0717, 0.0632, 0.0612, 0.0645 };
					break;
				case Genero.NoAplica:
					return null;
				default:
					throw new ArgumentOutOfRangeException();
			}
			// Example: a man aged 25 with a skinfold sum of 40 falls at index 1, giving 1.1631 −
			// 0.0632·log10(40) ≈ 1.0619.
			var rangoEdad = GetRangoEdad( Edad );
			if ( rangoEdad == RangoEdad.Ninguno )
				return null;
			Double DencidadCorporal( Double h, Double m ) {
				return h - m * Math.Log10( (Double)SumaPlieguesDurnin().Value );
			}
			return (decimal)DencidadCorporal( h1[ (int)rangoEdad ], m1[ (int)rangoEdad ] );
		}

		public decimal? SumaPlieguesDurnin() {
			// Missing skinfolds count as zero, so the sum is never null.
			return ( Antropometria.Pliegues.Biceps ?? 0 ) + ( Antropometria.Pliegues.Triceps ?? 0 ) + ( Antropometria.Pliegues.Suprailiaco ?? 0 ) + ( Antropometria.Pliegues.Subescapular ?? 0 );
		}

		private decimal? GetPorcentajeGrasa() {
			var densidadCorporal = GetDensidadCorporal();
			// Yields a fraction, not a percentage: a density of 1.0619 gives 4.95/1.0619 − 4.5 ≈
			// 0.162, and a null density stays null through the lifted arithmetic.
			return 4.95M / densidadCorporal - 4.5M;
		}

		private RangoEdad GetRangoEdad( int años ) {
			// Bands are inclusive at both ends and 50 and over is open-ended, so 19 maps to
			// De16a19 and 15 maps to Ninguno.
			return años switch 
				{	{ } when años >= 16 && años <= 19 => RangoEdad.De16a19,
					{ } when años >= 20 && años <= 29 => RangoEdad.De20a29,
					{ } when años >= 30 && años <= 39 => RangoEdad.De30a39,
					{ } when años >= 40 && años <= 49 => RangoEdad.De40a49,
					{ } when años >= 50 			=> RangoEdad.De50mas,
					{ } 						=> RangoEdad.Ninguno
				};
		}

		private decimal? GetPorcentajeGrasaIdeal() {
			return null;
		}

		private decimal? GetPesoSaludable() {
			if ( PorcentajeGrasaIdeal == null )
				return null;


			return PesoCorporalMagro / ( 1 - PorcentajeGrasaIdeal.Value / 100 );
		}



		public override string ToString() {
			return "";
		}
	}
}
