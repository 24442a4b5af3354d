/*
 * Turns one food into a report row, exposing its fields as text or numbers and collecting its
 * nutrients against a set of nutrient ids shared by every food in the report. Each constructor
 * call adds that food's nutrient ids to the shared dictionary. Once every food is built,
 * ProcesarNutrientes must be called on each one with that completed dictionary. Then all foods
 * list the same nutrients in the same order. Only foods that are CIAAlimento get nutrients; for
 * any other food, Nutrientes stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using IxveLin.AnalisisQuimico;

namespace MenusPlus.Reportes
{
	public class AlimentoR
	{
		/// <summary>
		/// The same source object cast to two types; AlimentoPer is null when the source is not a
		/// CIAAlimento, and the nullable properties below return null in that case.
		/// </summary>
		private CIACustomAlimento Alimento { get; set; }
		private CIAAlimento AlimentoPer { get; set; }

		public string Nombre => this.Alimento.Nombre;
		public string CodigoAlimento => this.AlimentoPer?.CodigoContratista;
		public string Fuente => this.Alimento.NombreFuente;
		public string CodigoAlimentoFuente => this.Alimento.IdCodigoBD;
		public string Presentacion => AlimentoPer?.Presentacion;
		/// <summary>
		/// Any measure other than tmPeso is reported as "Volumen".
		/// </summary>
		public string PatronMedida => this.Alimento.Medida == IxveLin.Modelos.TTipoMedida.tmPeso ? "Peso" : "Volumen";
		public decimal PesoUnidadCompra => this.Alimento.CantUnidad;
		public string Marca => this.AlimentoPer?.Marca;
		public string NombreUnidadCompra => this.AlimentoPer?.NombreUnidadCompra;
		public string Embalaje => this.AlimentoPer?.Embalaje;
		public decimal PrecioUnidadCompra => this.Alimento.Precio;
		/// <summary>
		/// In a .NET custom format "/" is replaced by the current culture's date separator.
		/// </summary>
		public string FechaPrecio => this.Alimento.FechaPrecio.ToString("dd/MM/yyyy");
		public decimal ParteComestible => this.Alimento.FPC;
		public decimal? PorOperatividad => this.AlimentoPer?.PorOperatividad;
		public decimal? FactorProteinaAnimal => this.AlimentoPer?.PorProteinaAnimal;
		public decimal? FactorGrasaVegetal => this.AlimentoPer?.PorGrasaVegetal;
		public string Descripcion => this.Alimento.Descripcion;
		public string MetodoCoccion
		{
			get
			{
				if (this.AlimentoPer == null)
				{
					return null;
				}

				// Methods that are blank or whitespace are dropped, and the rest are joined with
				// ";", e.g. "Hervido;Frito"; it returns null when none remain.
				string[] metodos = (from i in this.AlimentoPer.MetodosCoccion where !string.IsNullOrWhiteSpace(i.Metodo) select i.Metodo).ToArray();
				if (metodos.Count() == 0)
				{
					return null;
				}

				return string.Join(";", metodos);
			}
		}

		public string FactorCocido
		{
			get
			{
				if (this.AlimentoPer == null)
				{
					return null;
				}

				// Each factor is written with the invariant culture, so it always has a dot
				// decimal separator (1.25, not 1,25). Every entry is kept, including those with a
				// blank method.
				string[] metodos = (from s in this.AlimentoPer.MetodosCoccion select s.Factor.ToString(CultureInfo.InvariantCulture)).ToArray();
				if (metodos.Count() == 0)
				{
					return null;
				}

				return string.Join(";", metodos);
			}
		}

		/// <summary>
		/// Keyed by nutrient id and holding this food's own values; Procesar fills it.
		/// </summary>
		private Dictionary<int, NutrienteReporte> _nutrientes { get; set; } = new Dictionary<int, NutrienteReporte>();

		public List<NutrienteReporte> Nutrientes { get; private set; } = new List<NutrienteReporte>();

		/// <summary>
		/// data is the dictionary shared by all foods of the report; passing null skips nutrient
		/// collection.
		/// </summary>
		public AlimentoR(CIAFuenteCQ alimento, Dictionary<int, NutrienteReporte> data)
		{
			this.Alimento = alimento as CIACustomAlimento;
			this.AlimentoPer = alimento as CIAAlimento;
			if (data != null)
			{
				this.Procesar(data);
			}
		}

		/// <summary>
		/// Adds each of this food's additional nutrients to the shared dictionary only if its id is
		/// new, and always to this food's own dictionary. A repeated IdNutriente within one food
		/// makes Dictionary.Add throw.
		/// </summary>
		private void Procesar(Dictionary<int, NutrienteReporte> data)
		{
			if (this.AlimentoPer == null)
			{
				return;
			}

			var nutrientes = this.Alimento.NutrientesAdicionales.Nodos;
			foreach (CIANutriente nutriente in nutrientes)
			{
				NutrienteReporte item = new NutrienteReporte(nutriente);
				if (!data.ContainsKey(item.IdNutriente))
				{
					data.Add(item.IdNutriente, item);
				}
				this._nutrientes.Add(item.IdNutriente, item);
			}
		}

		/// <summary>
		/// Builds one entry per id in the shared dictionary, in its key order. Example: food A has
		/// nutrients 1 and 2, food B has 2 and 3, so data holds 1, 2, 3. B then gets a clone of 1
		/// with a null Valor, followed by its own 2 and 3.
		/// </summary>
		public void ProcesarNutrientes(Dictionary<int, NutrienteReporte> data)
		{
			if (this.AlimentoPer == null)
			{
				return;
			}

			Dictionary<int, NutrienteReporte> res = new Dictionary<int, NutrienteReporte>();

			data.Keys.ToList().ForEach(i =>
			{
				if (this._nutrientes.ContainsKey(i))
				{
					res.Add(i, this._nutrientes[i]);
				}
				else
				{
					// Clone copies id and name only, so nutrients this food lacks show an empty
					// value.
					res.Add(i, data[i].Clone());
				}
			});

			this.Nutrientes = res.Values.ToList();

		}
	}
}
