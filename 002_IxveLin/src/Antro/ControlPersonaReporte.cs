/*
 * Presents a ControlPersona as flat, read-only report fields. The constructor stores the control
 * and builds the nutrient recommendations once, and every other property is computed on read by
 * forwarding to a part of the control. Sections reached through InformacionMedica,
 * DatosSocioeconomicos, EvaluacionIngesta and Planeacion use null-conditional access and yield
 * null when absent, while the anthropometric fields read ValoracionAntro directly. Boolean flags
 * become "SI"/"NO" text and enum values become their Description text. Nutrient lists are filtered
 * against the project nutrient catalog and flattened into parent and child rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro.Control;
using IxveLin.Antro.Indices;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;

namespace IxveLin.Antro
{
	public class ControlPersonaReporte
	{
		public List<RecomendacionRIEN> Recomendaciones
		{
			get; set;
		}

		/// <summary>
		/// Set only by the constructor, which dereferences it at once, so it is never null
		/// afterwards even where accessors below use ?.
		/// </summary>
		private ControlPersona Control
		{
			get; set;
		}

		private ValoracionAntro Antro
		{
			get
			{
				return this.Control.ValoracionAntro;
			}
		}

		private InformacionMedica InfoMedica
		{
			get
			{
				return this.Control.InformacionMedica;
			}
		}

		private IxveLin.Antro.Control.DatosSocioeconomicos DatosSocioE
		{
			get
			{
				return this.Control.DatosSocioeconomicos;
			}
		}

		private EvaluacionIngesta Ingesta
		{
			get
			{
				return this.Control.EvaluacionIngesta;
			}
		}

		private PlaneacionAntro Planeacion
		{
			get
			{
				return this.Control.Planeacion;
			}
		}

		private Persona Persona
		{
			get
			{
				// The as cast yields null when the control's container is not a Persona.
				return (this.Control.Contenedor as Persona);
			}
		}

		public string Nombre
		{
			get
			{
				return this.Control.Nombre;
			}
		}

		public string MotivoConsulta
		{
			get
			{
				return this.Control.MotivoConsulta;
			}
		}

		public string Trimestre
		{
			get
			{
				// Yields null when the enum member has no Description attribute.
				return GetEnumDescription(this.Control.Gestacion);
			}
		}

		public string AdicionEnergia
		{
			get
			{
				return GetEnumDescription(this.Control.AdicionEnergiaGestante);
			}
		}

		public string EstadoNutricional
		{
			get
			{
				return GetEnumDescription(this.Control.EstadoNutricionalLactancia);
			}
		}

		public string Periodo
		{
			get
			{
				return GetEnumDescription(this.Control.PeriodoLactancia);
			}
		}

		public string Lactancia
		{
			get
			{
				return GetEnumDescription(this.Control.AlimentacionBebe);
			}
		}

		public string Diagnostico
		{
			get
			{
				return this.InfoMedica?.DiagnosticoMedico;
			}
		}


		public string Antecedentes
		{
			get
			{
				return this.InfoMedica?.Antecedentes;
			}
		}

		public string Medicamentos
		{
			get
			{
				return this.InfoMedica?.Drogas;
			}
		}

		public string ResumenInfoMedica
		{
			get
			{
				return this.InfoMedica?.Resumen;
			}
		}

		/// <summary>
		/// Like the other InfoMedica members, this returns null when InformacionMedica is null.
		/// </summary>
		public List<DatoLaboratorio> Examenes
		{
			get
			{
				return this.InfoMedica?.DatosLaboratorio;
			}
		}

		public string ResumenDatosSocio
		{
			get
			{
				return this.DatosSocioE?.Resumen;
			}
		}

		public string DificultadesPlan
		{
			get
			{
				return this.Control?.DificultadesPlan;
			}
		}

		public string MotivacionPlan
		{
			get
			{
				return this.Control?.MotivacionPlan;
			}
		}

		public string AlimentosNoRegistradosPlan
		{
			get
			{
				return this.Control?.AlimentosNoRegistradosPlan;
			}
		}

		public string ProgresosPlan
		{
			get
			{
				return this.Control?.ProgresosPlan;
			}
		}


		public string SuprimioAlimentos
		{
			get
			{
				return this.Ingesta?.SuprimioAlimentos;
			}
		}

		public string AdicionoAlimentos
		{
			get
			{
				return this.Ingesta?.AdicionoAlimentos;
			}
		}

		public string ModificoPreparaciones
		{
			get
			{
				return this.Ingesta?.ModificoPreparaciones;
			}
		}

		public string DietasEspeciales
		{
			get
			{
				return this.Ingesta?.DietasEspeciales;
			}
		}

		public string Suplementos
		{
			get
			{
				return this.Ingesta?.Suplementos;
			}
		}

		public string Apetito
		{
			get
			{
				return this.Ingesta?.Apetito;
			}
		}

		public string Preferidos
		{
			get
			{
				return this.Ingesta?.Preferidos;
			}
		}

		public string Rechazados
		{
			get
			{
				return this.Ingesta?.Rechazados;
			}
		}

		public string Alergias
		{
			get
			{
				return this.Ingesta?.Alergias;
			}
		}

		public string Intolerancias
		{
			get
			{
				return this.Ingesta?.Intolerancias;
			}
		}

		public string ResumenCaracteristicasAlimentacion
		{
			get
			{
				return this.Ingesta?.Resumen;
			}
		}

		public List<NutrienteCualitativo> NutrientesCualitativos
		{
			get
			{
				// Both nutrient lists are rebuilt on every read, so each access returns a new
				// list.
				return GetNutCualitativo(this.Ingesta?.NutrientesCualitativos);
			}
		}

		public List<NutrienteEvaluacionIndividuo> NutrientesCuantitativos
		{
			get
			{
				return GetNutCuantitativo(this.Ingesta?.NutrientesCuantitativos);
			}
		}

		public string ResumenAlimentacion
		{
			get
			{
				// Both Control and EvaluacionIngesta are null-guarded here.
				return this.Control?.EvaluacionIngesta?.Resumen;
			}
		}


		public string TieneEdema
		{
			get
			{
				// ValoracionAntro is not null-guarded here or in the measurement accessors below,
				// so all of them need Control.ValoracionAntro to be set.
				if (!this.Antro.TieneEdema)
				{
					return "NO";
				}
				return "SI";
			}
		}

		public string TallaAcostado
		{
			get
			{
				if (!this.Antro.TallaAcostado)
				{
					return "NO";
				}
				return "SI";
			}
		}

		public decimal Peso
		{
			get
			{
				return this.Antro.Peso;
			}
		}

		public decimal? PesoUsual
		{
			get
			{
				return this.Antro.PesoUsual;
			}
		}

		public decimal? PesoDeseado
		{
			get
			{
				return this.Antro.PesoDeseado;
			}
		}

		public decimal Talla
		{
			get
			{
				return this.Antro.Talla;
			}
		}

		public string ActividadFisica
		{
			get
			{
				return GetEnumDescription(this.Antro.ActividadFisica);
			}
		}

		public decimal? IMC
		{
			get
			{
				// Wraps the control's non-nullable value, so IMC and TMB never return null.
				return new decimal?(this.Control.IMC);
			}
		}

		public decimal? TMB
		{
			get
			{
				return new decimal?(this.Control.TMB);
			}
		}

		public decimal? Humero
		{
			get
			{
				// Diametros, Perimetros and Pliegues are read without null checks; each
				// measurement is itself nullable and passes through unchanged.
				return this.Antro.Diametros.Humero;
			}
		}

		public decimal? Femur
		{
			get
			{
				return this.Antro.Diametros.Femur;
			}
		}

		public decimal? Brazo
		{
			get
			{
				return this.Antro.Perimetros.Brazo;
			}
		}

		public decimal? Carpo
		{
			get
			{
				return this.Antro.Perimetros.Carpo;
			}
		}

		public decimal? Cintura
		{
			get
			{
				return this.Antro.Perimetros.Cintura;
			}
		}

		public decimal? PiernaPantorrilla
		{
			get
			{
				return this.Antro.Perimetros.PiernaPantorrilla;
			}
		}

		public decimal? BraquialMedio
		{
			get
			{
				return this.Antro.Perimetros.BraquialMedio;
			}
		}

		public decimal? Cefalico
		{
			get
			{
				return this.Antro.Perimetros.Cefalico;
			}
		}

		public decimal? Triceps
		{
			get
			{
				return this.Antro.Pliegues.Triceps;
			}
		}

		public decimal? Subescapular
		{
			get
			{
				return this.Antro.Pliegues.Subescapular;
			}
		}

		public decimal? Biceps
		{
			get
			{
				return this.Antro.Pliegues.Biceps;
			}
		}

		public decimal? Suprailiaco
		{
			get
			{
				return this.Antro.Pliegues.Suprailiaco;
			}
		}

		public decimal? Supraespimal
		{
			get
			{
				return this.Antro.Pliegues.Supraespinal;
			}
		}

		public decimal? Abdominal
		{
			get
			{
				return this.Antro.Pliegues.Abdominal;
			}
		}

		public decimal? Muslo
		{
			get
			{
				return this.Antro.Pliegues.Muslo;
			}
		}

		public decimal? Pierna
		{
			get
			{
				return this.Antro.Pliegues.Pierna;
			}
		}

		public List<DatoIndice> Indices
		{
			get
			{
				return this.Control.DatosIndices;
			}
		}

		public string ResumenAntro
		{
			get
			{
				return this.Antro.Resumen;
			}
		}

		public string SignosClinicos
		{
			get
			{
				return this.Control.SignosClinicos;
			}
		}

		public string DiagnosticoNutricional
		{
			get
			{
				return this.Control.DiagnosticoNutricional;
			}
		}

		public string Objetivo
		{
			get
			{
				return this.Planeacion?.Objetivo;
			}
		}

		public string TipoDieta
		{
			get
			{
				return this.Planeacion?.TipoDieta;
			}
		}

		public string Consistencia
		{
			get
			{
				return this.Planeacion?.Consistencia;
			}
		}

		public string NumeroComidas
		{
			get
			{
				return this.Planeacion?.NumeroComidas;
			}
		}

		public string ViaSuministro
		{
			get
			{
				return this.Planeacion?.ViaSuministro;
			}
		}

		public decimal? NivelGlicemico
		{
			get
			{
				return this.Planeacion?.NivelGlicemico;
			}
		}

		public string CaracteristicasPlaneacion
		{
			get
			{
				return this.Planeacion?.Caracteristicas;
			}
		}

		public ControlPersonaReporte(ControlPersona control)
		{
			this.Control = control;
			// Recommendations are computed only here and are not recomputed later; the constructor
			// also needs control.Planeacion to be non-null.
			this.Recomendaciones = GetRecomendaciones(control.Planeacion);
		}

		/// <summary>
		/// Uses only the first group's objectives, so p.Recomendaciones.DatosGrupos must hold at
		/// least one group. It walks the project nutrient catalog in its own order and keeps
		/// nutrients that have an objective entry, dropping objectives whose id is not in the
		/// catalog. The catalog is read here without the null check used by the two nutrient
		/// helpers below.
		/// </summary>
		private List<RecomendacionRIEN> GetRecomendaciones(PlaneacionAntro p)
		{
			var obt = p.Recomendaciones.DatosGrupos[ 0 ].Objetivos;

			LNutrientes nut = Configuracion.Proyecto.Nutrientes;

			List<RecomendacionRIEN> m = new List<RecomendacionRIEN>();

			foreach (CNutriente n in nut)
			{
				if (obt.Keys.Contains(n.Id))
				{
					var g = obt[n.Id];
					m.Add(new RecomendacionRIEN()
					{
						Nombre = n.Nombre,
						ValorMinimo = g.Minimo,
						ValorMaximo = g.Maximo,
						Interpretacion = g.Interpretacion
					});
				}
			}
			return m;
		}

		/// <summary>
		/// Returns an empty list for null input. Each parent whose IdNutriente exists in the
		/// project catalog adds one summary row followed by one row per child. A parent with no
		/// catalog match, or with no catalog at all, is skipped along with its children. The only
		/// caller passes Ingesta?.NutrientesCuantitativos, so a non-null list means Ingesta is set.
		/// </summary>
		private List<NutrienteEvaluacionIndividuo> GetNutCuantitativo(List<NutrienteEvaluacionPadre> nut)
		{
			NutrienteEvaluacionIndividuo obj;
			List<NutrienteEvaluacionIndividuo> lst = new List<NutrienteEvaluacionIndividuo>();
			if (nut == null)
			{
				return lst;
			}
			LNutrientes nutProyecto = Configuracion.Proyecto?.Nutrientes;
			nut.ForEach(delegate (NutrienteEvaluacionPadre n)
			{
				LNutrientes listaNutrientes = nutProyecto;
				CNutriente nutriente;
				if (listaNutrientes == null)
				{
					nutriente = null;
				}
				else
				{
					nutriente = listaNutrientes.FirstOrDefault(new Func<CNutriente, bool>(j => j.Id == n.IdNutriente));
				}
				if (nutriente == null)
				{
					return;
				}
				obj = new NutrienteEvaluacionIndividuo
				{
					IdNutriente = n.IdNutriente,
					Nutriente = n.Nutriente,
					Interpretacion = n.Interpretacion
				};
				// The row is added before its Interpretacion is replaced, and the change still
				// shows because the list holds the same object. The interpretation copied from the
				// parent above is overwritten by the ingesta's, which may be null.
				lst.Add(obj);
				obj.Interpretacion = this.Ingesta?.GetInterpretacion(obj.IdNutriente);
				n.Hijos.ForEach(delegate (NutrienteEvaluacionIndividuo i)
				{
					// The row added is what Clonar returns; reassigning i changes only the
					// lambda's local, not the entry in n.Hijos.
					i = i.Clonar();
					// Each child row's label gets a suffix from its type, for example a parent
					// "Hierro" with an EAR child becomes "Hierro - EAR"; any other type keeps the
					// child's own name.
					switch (i.Tipo)
					{
						case TipoNutEvaluacion.MacroMin:
							i.Nutriente = n.Nutriente + " - AMDR Min";
							break;
						case TipoNutEvaluacion.MacroMax:
							i.Nutriente = n.Nutriente + " - AMDR Max";
							break;
						case TipoNutEvaluacion.EAR:
							i.Nutriente = n.Nutriente + " - EAR";
							break;
						case TipoNutEvaluacion.AI:
							i.Nutriente = n.Nutriente + " - AI";
							break;
						case TipoNutEvaluacion.UL:
							i.Nutriente = n.Nutriente + " - UL";
							break;
					}
					lst.Add(i);
				});
			});
			return lst;
		}

		/// <summary>
		/// Uses the same catalog filter as GetNutCuantitativo, but the rows are copies made by db.
		/// The parent copy has Tipo set to None and its interpretation refreshed from the ingesta.
		/// Each child copy keeps its own interpretation and takes the parent's name as a prefix, so
		/// "Fibra" and "Soluble" give "Fibra - Soluble".
		/// </summary>
		private List<NutrienteCualitativo> GetNutCualitativo(List<NutrienteCualitativo> nut)
		{
			List<NutrienteCualitativo> lst = new List<NutrienteCualitativo>();
			if (nut == null)
			{
				return lst;
			}
			LNutrientes nutProyecto = Configuracion.Proyecto?.Nutrientes;
			nut.ForEach(delegate (NutrienteCualitativo n)
			{
				LNutrientes listaNutrientes = nutProyecto;
				CNutriente obj;
				if (listaNutrientes == null)
				{
					obj = null;
				}
				else
				{
					obj = listaNutrientes.FirstOrDefault(new Func<CNutriente, bool>(j => j.Id == n.IdNutriente));
				}
				if (obj == null)
				{
					return;
				}
				NutrienteCualitativo nutrienteCualitativo = db(n);
				nutrienteCualitativo.Tipo = TipoNutEvaluacion.None;
				lst.Add(nutrienteCualitativo);
				nutrienteCualitativo.Interpretacion = this.Ingesta?.GetInterpretacion(nutrienteCualitativo.IdNutriente);
				n.Hijos.ForEach(delegate (NutrienteCualitativo i)
				{
					NutrienteCualitativo nutrienteCualitativo2 = db(i);
					nutrienteCualitativo2.Nombre = n.Nombre + " - " + nutrienteCualitativo2.Nombre;
					lst.Add(nutrienteCualitativo2);
				});
			});
			return lst;
		}

		private String GetEnumDescription(System.Enum value)
        {
			// Looks up the enum field named by ToString and reads its Description. A value without
			// that attribute gives null, as does a combined flags value whose text names no single
			// member.
			var enumType = value.GetType();
			var name = value.ToString();
			return enumType.GetMember(name).FirstOrDefault()?.GetCustomAttribute<DescriptionAttribute>()?.Description;
		}
		/// <summary>
		/// Copies the listed fields into a new object and leaves Hijos out, so rows built from it
		/// carry no children and renaming a copy leaves the original unchanged.
		/// </summary>
		internal static NutrienteCualitativo db(NutrienteCualitativo _obj) {
			return new NutrienteCualitativo {
				Nombre = _obj.Nombre,
				IdNutriente = _obj.IdNutriente,
				Tipo = _obj.Tipo,
				Interpretacion = _obj.Interpretacion,
				EAR = _obj.EAR,
				AI = _obj.AI,
				UL = _obj.UL
			};
		}
	}
}
