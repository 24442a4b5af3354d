/*
 * Computes a person's daily energy requirement from an anthropometric assessment.
 * GetEnergiaIndividuo unpacks the ValoracionAntro, and GetEnergia picks by FuenteCalculoEnergia
 * between a lookup through EnergiaDal and the Schofield weight equation from a table held in code.
 * A pregnancy and lactation addition, also read through EnergiaDal, is then added to the energy.
 * For ages given in months, the per-kg value is scaled by a reference weight from PesoBebeBll. No
 * state is kept between calls: the in-code tables are rebuilt on each call, and ObtenerGrupos
 * exposes the age bands filtered by range and age unit.
 */
using IxveLin.Antro;
using IxveLin.Antro.Control;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using MPDalc;
using System.Collections.Generic;
using System.Linq;

namespace MPBll.RIEN
{
    public static class EnergiaBll
    {
        #region Publicos
        /// <summary>
        /// Returns the pair (total energy, energy per kg per day). The pregnancy and lactation
        /// addition is added to the base energy before TruncarDecimal, so both are truncated
        /// together. The value is only truncated, and it stays 0 under SchofieldPeso because only
        /// the RIEN path fills it.
        /// </summary>
        public static KeyValuePair<decimal, decimal> GetEnergiaIndividuo(ValoracionAntro obj, decimal IMCObjetivo, FuenteCalculoEnergia fuente)
        {
            var req = GetEnergia(obj.AlimentacionBebe, obj.ActividadFisica, obj.Peso,
                obj.Talla, RIENUtil.GetEdad(obj.Edad), RIENUtil.GetTipoEdad(obj.Edad), obj.Genero, IMCObjetivo, fuente);

            return new KeyValuePair<decimal, decimal>(MathUtil.TruncarDecimal(req.Key + GetEnergiaGestanteLactante(obj.Gestacion, obj.AdicionEnergiaGestante, obj.PeriodoLactancia, obj.EstadoNutricionalLactancia)), MathUtil.TruncarDecimal(req.Value));
        }

        #endregion
        #region Metodos privados
        private static KeyValuePair<decimal, decimal> GetEnergia(Alimentacion _tipoAlimentacionBebe, ActividadFisica _actividadFisica, decimal peso, decimal talla, int edad, string tipoEdad, Genero genero, decimal IMCObjetivo, FuenteCalculoEnergia fuente)
        {
            var alim = (int)_tipoAlimentacionBebe;
            int af = RIENUtil.GetAF(_actividadFisica);
            decimal factorAF = RIENUtil.GetFactorAF(_actividadFisica);
            decimal energia = 0, kcalkgdia = 0;
            bool CalcularPorLMS = false;

            // Only two sources are handled, so any other FuenteCalculoEnergia value leaves both
            // energy and kcal/kg at 0. The Schofield branch ignores talla, IMCObjetivo and the
            // feeding type.
            switch (fuente)
            {
                case FuenteCalculoEnergia.RIEN:
                    CalcularPorLMS = true;
                    break;
                case FuenteCalculoEnergia.SchofieldPeso:
                    energia = GetEnergiaSchofieldPeso(factorAF, genero, edad, peso);
                    break;
            }

            if (CalcularPorLMS)
            {
                // Maps the target BMI to the integer code sent to the DAL by exact decimal match:
                // 0 and 21 give 2, 18.5 gives 1, and any other value gives 3. So 25 gives 3, and
                // 18.4 also gives 3.
                int vimc = IMCObjetivo == 0 ? 2 :
                    IMCObjetivo == 18.5M ? 1 :
                    IMCObjetivo == 21M ? 2 : 3;

                // Gender is sent as its enum name string, which ObtenerEnergia compares against
                // Genero.Hombre's name.
                var dataE = ObtenerEnergia(alim, af, factorAF, genero.ToString(), tipoEdad, edad, peso, vimc,
                    talla);
                energia = dataE.Energia;
                kcalkgdia = dataE.KCalKgDia;
            }

            return new KeyValuePair<decimal, decimal>(energia, kcalkgdia);
        }

        private static decimal GetEnergiaGestanteLactante(Gestacion gestacion, AdicionEnergiaGestante adicionEnergia,
            PeriodoLactancia periodo, EstadoNutricionalLactancia estadoNutricional)
        {
            decimal energia = 0;
            // Pregnancy and lactation are checked independently, so when both hold their additions
            // are summed, and when neither holds the result is 0.
            var esGestante = RIENUtil.EsGestante(gestacion, adicionEnergia);
            var esLactante = RIENUtil.EsLactante(periodo, estadoNutricional);

            if (esGestante)
            {
                // The enum values reach the DAL as their integer values, so renumbering Gestacion
                // or AdicionEnergiaGestante changes which stored value is read.
                var met = (int)adicionEnergia;
                var trim = (int)gestacion;
                energia += ObtenerEnergiaGestantes(met, trim);
            }

            if (esLactante)
            {
                var per = RIENUtil.GetPeriodoLactancia(periodo);
                var est = RIENUtil.GetEstadoNutricional(estadoNutricional);
                energia += ObtenerEnergiaLactantes(per, est);
            }

            return energia;
        }
        #endregion

        #region Metodo Publico Schofield

        /// <summary>
        /// Takes the row for the gender whose age band holds edad, with the lower bound inclusive
        /// and the upper exclusive, and returns (A × weight + B) × pal. Example: Hombre, 25 years,
        /// 70 kg and pal 1.5 give (15.057×70 + 692.2)×1.5 = 1746.19×1.5 = 2619.285. Ages below 18
        /// or from 120 up find no band and return 0.
        /// </summary>
        public static decimal GetEnergiaSchofieldPeso(decimal pal, Genero genero, int edad, decimal peso)
        {
            var data = ObtenerDatosSchofield();
            var rango = data.FirstOrDefault(i => i.Genero == genero && (edad >= i.EdadMinima &&
                edad < i.EdadMaxima));
            if (rango == null)
                return 0;
            return ((rango.A * peso) + rango.B) * pal;
        }

        /// <summary>
        /// Builds six rows, three age bands per gender, that share the boundaries 30 and 60 so each
        /// age in 18–119 falls into exactly one band. The local function agregar appends to the lst
        /// captured from this method.
        /// </summary>
        static List<Schofield> ObtenerDatosSchofield()
        {
            var lst = new List<Schofield>();
            agregar(Genero.Hombre, 18, 30, 15.057M, 692.2M);
            agregar(Genero.Hombre, 30, 60, 11.472M, 873.1M);
            agregar(Genero.Hombre, 60, 120, 11.711M, 587.7M);
            agregar(Genero.Mujer, 18, 30, 14.818M, 486.6M);
            agregar(Genero.Mujer, 30, 60, 8.126M, 845.6M);
            agregar(Genero.Mujer, 60, 120, 9.082M, 658.5M);
            return lst;

            void agregar(Genero genero, int edadMin, int edadMax, decimal a, decimal b)
            {
                lst.Add(new Schofield()
                {
                    Genero = genero,
                    EdadMinima = edadMin,
                    EdadMaxima = edadMax,
                    A = a,
                    B = b,
                });
            }
        }
        #endregion

        #region Metodos privados

        static EnergiaRIEN ObtenerEnergia(int tipoAlimentacion, int nivelActividad, decimal factorNivelActividad,
            string genero, string tipoEdad, int edad, decimal peso, int imc, decimal talla)
        {

            // Ages above 200 skip the database and return a default EnergiaRIEN, so GetEnergia
            // receives its default Energia and KCalKgDia.
            if (edad > 200)
                return new EnergiaRIEN();

            var req = EnergiaDal.ObtenerEnergia(tipoAlimentacion, nivelActividad, factorNivelActividad,
           genero, tipoEdad, edad, peso, imc, talla);
            // For age in months, the stored value is per kg. It is kept as KCalKgDia, then
            // multiplied by the reference weight for that age and sex instead of the measured
            // weight. Any sex string other than the Hombre name is treated as female.
            if (tipoEdad == "m")
            {
                var p = PesoBebeBll.GetPeso(edad, Genero.Hombre.ToString() == genero ?
                Genero.Hombre : Genero.Mujer);
                // KCalKgDia must be copied before Energia is overwritten, or it would hold the
                // scaled total.
                req.KCalKgDia = req.Energia;
                req.Energia = req.Energia * p;
            }

            return req;
        }

        /// <summary>
        /// Pass-throughs to EnergiaDal; the integer and string keys come from
        /// GetEnergiaGestanteLactante.
        /// </summary>
        static decimal ObtenerEnergiaGestantes(int metodo, int trimestre)
        {
            return EnergiaDal.ObtenerEnergiaGestantes(metodo, trimestre);
        }

        static decimal ObtenerEnergiaLactantes(string periodo, string reserva)
        {
            return EnergiaDal.ObtenerEnergiaLactantes(periodo, reserva);
        }
        #endregion

        #region LMS
        /// <summary>
        /// Builds 32 age bands on each call. There are twelve one-month bands 0–11 with unit "m",
        /// seventeen one-year bands 1–17 with unit "a", and three adult bands 18–30, 30–60 and
        /// 60–120 that match the Schofield table.
        /// </summary>
        static List<RangoGrupo> ObtenerGruposEnergia()
        {
            var vars = new List<RangoGrupo>()
            {
                new RangoGrupo(){ EdadMinima=0, EdadMaxima=1,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=1, EdadMaxima=2,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=2, EdadMaxima=3,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=3, EdadMaxima=4,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=4, EdadMaxima=5,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=5, EdadMaxima=6,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=6, EdadMaxima=7,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=7, EdadMaxima=8,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=8, EdadMaxima=9,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=9, EdadMaxima=10,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=10, EdadMaxima=11,TipoEdad="m"},
                new RangoGrupo(){ EdadMinima=11, EdadMaxima=12,TipoEdad="m"},
            };

            var prime = new List<RangoGrupo>()
            {
                new RangoGrupo(){ EdadMinima=1, EdadMaxima=2,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=2, EdadMaxima=3,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=3, EdadMaxima=4,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=4, EdadMaxima=5,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=5, EdadMaxima=6,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=6, EdadMaxima=7,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=7, EdadMaxima=8,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=8, EdadMaxima=9,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=9, EdadMaxima=10,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=10, EdadMaxima=11,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=11, EdadMaxima=12,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=12, EdadMaxima=13,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=13, EdadMaxima=14,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=14, EdadMaxima=15,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=15, EdadMaxima=16,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=16, EdadMaxima=17,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=17, EdadMaxima=18,TipoEdad="a"},
            };

            var adultos = new List<RangoGrupo>()
            {
                new RangoGrupo(){ EdadMinima=18, EdadMaxima=30,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=30, EdadMaxima=60,TipoEdad="a"},
                new RangoGrupo(){ EdadMinima=60, EdadMaxima=120,TipoEdad="a"},
            };



            var lstRangos = new List<RangoGrupo>();
            lstRangos.AddRange(vars);
            lstRangos.AddRange(prime);
            lstRangos.AddRange(adultos);

            return lstRangos;
        }

        /// <summary>
        /// Since every band has EdadMinima below EdadMaxima, the filter keeps bands of the given
        /// unit whose EdadMaxima exceeds edadMinima and whose EdadMinima is at most edadMaxima.
        /// Example: (5, 20, "a") keeps the yearly bands 5–6 through 17–18 plus 18–30, fourteen
        /// bands in all. Band 4–5 ends at 5, and 30–60 starts above 20.
        /// </summary>
        public static List<RangoGrupo> ObtenerGrupos(int edadMinima, int edadMaxima, string tipoEdad)
        {
            var lst = ObtenerGruposEnergia();
            return lst.Where(i =>
            (edadMinima <= i.EdadMinima || edadMinima < i.EdadMaxima) &&
            (edadMaxima >= i.EdadMinima || edadMaxima >= i.EdadMaxima) &&
            tipoEdad == i.TipoEdad).ToList();
        }
        #endregion
    }
}
