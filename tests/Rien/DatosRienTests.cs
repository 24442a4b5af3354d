/*
 * Runs the RIEN data-access and business queries against the sample rows loaded into the test
 * database. They cover raw queries through DBManager, energy requirements, micronutrient
 * references, intra-individual variability, Gaba groups and exchanges, and activity costs. Each
 * test reads values through the Dal classes, GabaBll or RIENRepository and compares them with
 * figures fixed by the sample data. The constructor opens the database before every test.
 * MicroNutrientesDal.EsGrupo is static, so any test that depends on it sets it itself.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin.Antro;
using IxveLin.BD;
using MPBll;
using MPDalc;
using MPDalc.RIEN;
using Xunit;

namespace Tests.Rien
{
    /// <summary>
    /// Consultas RIEN sobre la muestra de 20_rien.sql (y el costo de actividades de 10_base.sql).
    /// </summary>
    [Collection("BaseDatos")]
    public class DatosRienTests
    {
        public DatosRienTests() => BaseDatosRien.Abrir();

        [Fact]
        public void A1_ConsultaSobreLaConexionCompartida()
        {
            // This overload maps every row with the lambda and returns the mapped values; "order
            // by Id" fixes the order compared here.
            var nombres = new DBManager().EjecutarConsulta(r => r["nombre"].ToString(), "select nombre from G_Grupo order by Id");
            Assert.Equal(new[] { "Cereales, raíces, tubérculos y plátanos", "Frutas y verduras", "Leche y productos lácteos" }, nombres);

            var parametros = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@id", 6) };
            // Here the lambda receives the reader itself, so it calls Read once and yields null
            // when no row matches; @id is bound from the parameter list.
            var subgrupo = new DBManager().EjecutarConsulta(r => r.Read() ? r["nombre"].ToString() : null, "select nombre from g_subgrupo where Id = @id", parametros);
            Assert.Equal("Frutas", subgrupo);
        }

        [Fact]
        public void A4_EnergiaDeTablasRIEN()
        {
            // Hombre de 30 años, actividad moderada (1,75), IMC 21 y talla 1,75 m: la fila de 65 kg
            // (talla de referencia 1,759 m, (11,472 × 65 + 873,1) × 1,75 = 2832,9 kcal) se escala a la talla.
            var adulto = EnergiaDal.ObtenerEnergia(0, 2, 1.75m, "Hombre", "a", 30, 70, 2, 1.75m);
            // The result is 1.75 × 2832.9 / 1.759 ≈ 2818.4 kcal, which is the table row's energy
            // times the actual height over the reference height; TallaIMC reports that reference
            // height.
            Assert.Equal(1.75m * 2832.9m / 1.759m, adulto.Energia);
            Assert.Equal(1.759m, adulto.TallaIMC);

            // Pregnancy and lactation additions are looked up directly by their two codes, giving
            // 285 and 505 kcal.
            Assert.Equal(285m, EnergiaDal.ObtenerEnergiaGestantes(1, 2));
            Assert.Equal(505m, EnergiaDal.ObtenerEnergiaLactantes("E", "S"));
        }

        [Fact]
        public void A4_BandasDeEdadDeLaConsultaDeEnergia()
        {
            // Menor de 6 años: siempre actividad moderada, aunque se pida vigorosa.
            var niña = EnergiaDal.ObtenerEnergia(0, 3, 0, "Mujer", "a", 2, 12, 2, 0.9m);
            // The 2-year-old girl of 12 kg gets 1047 kcal and 80.6 kcal/kg/day from the moderate
            // row.
            Assert.Equal(1047m, niña.Energia);
            Assert.Equal(80.6m, niña.KCalKgDia);
            // De 6 a 17 años se usa el nivel pedido: ligera.
            Assert.Equal(1337m, EnergiaDal.ObtenerEnergia(0, 1, 0, "Hombre", "a", 6, 21, 2, 1.2m).Energia);
            // En meses: kcal/kg/día según la alimentación (2 = fórmula), filas con peso <= el peso.
            Assert.Equal(110m, EnergiaDal.ObtenerEnergia(2, 0, 0, "Hombre", "m", 1, 5.6m, 2, 0).Energia);
            // Sin fila: 0, no un error.
            Assert.Equal(0m, EnergiaDal.ObtenerEnergiaGestantes(3, 1));
            Assert.Equal(460m, EnergiaDal.ObtenerEnergiaLactantes("C", "N"));
        }

        [Fact]
        public void A5_MicronutrientesPorGeneroYEdad()
        {
            // EsGrupo is static and keeps its value between tests, so it is set before each query.
            MicroNutrientesDal.EsGrupo = true;
            var mujer = MicroNutrientesDal.ObtenerDatos("Mujer", "a", 19, 19, false, false);
            Assert.Equal(new[] { 13, 15, 32, 22 }, mujer.Select(i => i.IdNutriente));
            var vitC = mujer.Single(i => i.IdNutriente == 32);
            Assert.Equal(60m, vitC.ValorMinimo);
            Assert.Equal("EAR", vitC.ValorReferenciaMinimo);
            // Entry 32 has a minimum of 60 labelled EAR and an upper value of 2000.
            Assert.Equal(2000m, vitC.ValorMaximo);

            MicroNutrientesDal.EsGrupo = false;
            var hombre = MicroNutrientesDal.ObtenerDatos("Hombre", "a", 25, 25, false, false);
            // With EsGrupo off, the minimum is labelled RDA: 11 for entry 22 in a 25-year-old man.
            Assert.Equal(11m, hombre.Single(i => i.IdNutriente == 22).ValorMinimo);
            Assert.Equal("RDA", hombre.Single(i => i.IdNutriente == 22).ValorReferenciaMinimo);
        }

        [Fact]
        public void A6_VariabilidadPorGrupoYEdad()
        {
            var mujeres = VariabilidadIntraindividualDal.GetDEIntra("mujeres", 30);
            // Women aged 30 have four deviation rows, with 5.0 for nutrient 15; at age 51 the
            // query returns an empty list, not an error.
            Assert.Equal(4, mujeres.Count);
            Assert.Equal(5.0m, mujeres.Single(i => i.IdNutriente == 15).DE);
            Assert.Empty(VariabilidadIntraindividualDal.GetDEIntra("mujeres", 51));
        }

        [Fact]
        public void A7_GruposYSubgruposGaba()
        {
            var dalc = new GabaDalc();
            Assert.Equal(3, dalc.ObtenerGrupos().Count);
            // The subgroup names of group 1 are sorted before comparing, because the query's own
            // order is not asserted.
            Assert.Equal(new[] { "Cereales", "Raíces y tubérculos" }, dalc.ObtenerSubGrupos(1).Select(i => i.Value).OrderBy(v => v));
        }

        [Fact]
        public void B15_ListasDeIntercambioGaba()
        {
            Assert.Equal(7, GabaBll.Consultar().Count);
            var frutas = GabaBll.ConsultarPorSubGrupo(6);
            // Subgroup 6, named Frutas in the first test, holds two exchanges in this order; the
            // first weighs 88 g per portion and carries its group's name.
            Assert.Equal(new[] { "Banano", "Naranja" }, frutas.Select(i => i.Alimento));
            Assert.Equal(88m, frutas[0].PesoPorcion);
            Assert.Equal("Frutas y verduras", frutas[0].Grupo);
            Assert.Equal(4, GabaBll.ConsultarPorGrupo(1).Count);
        }

        [Fact]
        public void I10_RecomendacionesRIEN()
        {
            var rep = new RIENRepository();
            // The default repository uses the EAR, giving 8.1 for nutrient 15 in a 25-year-old
            // woman in the 19-30 band.
            var mujer = rep.ObtenerDatos("Mujer", "a", 25, 25, false, false);
            var hierro = mujer.Single(i => i.IdNutriente == 15);
            Assert.Equal(8.1m, hierro.ValorMinimo);
            Assert.Equal("EAR", hierro.ValorReferenciaMinimo);
            Assert.Equal("Hierro", hierro.Nombre);
            Assert.Equal("19-30", hierro.GrupoEdad);

            // Sin EAR se toma la AI; gestación y lactancia usan su propio grupo.
            var bebe = rep.ObtenerDatos("Hombre", "m", 3, 3, false, false).Single(i => i.IdNutriente == 13);
            Assert.Equal(200m, bebe.ValorMinimo);
            Assert.Equal("AI", bebe.ValorReferenciaMinimo);
            // Pregnancy raises that minimum to 22 and lactation lowers it to 6.5, compared with
            // 8.1 otherwise.
            Assert.Equal(22m, rep.ObtenerDatos("Mujer", "a", 25, 25, true, false).Single(i => i.IdNutriente == 15).ValorMinimo);
            Assert.Equal(6.5m, rep.ObtenerDatos("Mujer", "a", 25, 25, false, true).Single(i => i.IdNutriente == 15).ValorMinimo);
            // Población: la RDA.
            Assert.Equal(18m, new RIENRepository(false).ObtenerDatos("Mujer", "a", 25, 25, false, false).Single(i => i.IdNutriente == 15).ValorMinimo);
        }

        [Fact]
        public void I11_EnergiaRIEN()
        {
            var rep = new RIENRepository();
            // The same inputs as the Dal test give the same scaled value of about 2818.4 kcal, but
            // the repository returns only the energy number.
            Assert.Equal(1.75m * 2832.9m / 1.759m, rep.ObtenerEnergia(0, 2, 1.75m, "Hombre", "a", 30, 70, 2, 1.75m));
            Assert.Equal(1129m, rep.ObtenerEnergia(0, 2, 0, "Hombre", "a", 2, 13, 2, 0.9m));
            Assert.Equal(360m, rep.ObtenerEnergiaGestantes(2, 2));
            Assert.Equal(675m, rep.ObtenerEnergiaLactantes("E", "N"));
        }

        [Fact]
        public void I11_EnergiaDeLaAntropometriaDeUnGrupo()
        {
            var rep = new RIENRepository();
            // Mujer de 25 años, ligera (1,60), 1,60 m: fila de 55 kg escalada, más 505 kcal de lactancia.
            var mujer = new AntroGrupoRIEN_Mujer { Edad = new Edad { Años = 25 }, Peso = 57, Talla = 1.60m, ActividadFisica = ActividadFisica.Ligera_1_6,
                PeriodoLactancia = PeriodoLactancia.Semestre1, EstadoNutricionalLactancia = EstadoNutricionalLactancia.Opcion1 };
            // The expected energy is the 55 kg row scaled by 1.60 / 1.618, plus 505 for lactation,
            // truncated by MathUtil; the out flags report lactation on and pregnancy off.
            var energia = new global::IxveLin.Clases.RIEN.EnergiaRIEN { IMCObjetivo = 21 }.GetEnergia(19, 30, mujer, rep, "Mujer", "a", 25, out bool gestante, out bool lactante, false);
            Assert.Equal(MathUtil.TruncarDecimal(1.60m * 2082.5m / 1.618m + 505), energia);
            Assert.False(gestante);
            Assert.True(lactante);

            // Con promedio: niño de 4 y 5 años, actividad moderada (1360 y 1467 kcal).
            var niño = new AntroGrupoRIEN { Peso = 18, Talla = 1.1m, ActividadFisica = ActividadFisica.Moderada_1_75 };
            // With averaging on, the two ages' energies are averaged: (1360 + 1467) / 2 = 1413.5.
            Assert.Equal(1413.5m, new global::IxveLin.Clases.RIEN.EnergiaRIEN().GetEnergia(4, 5, niño, rep, "Hombre", "a", 0, out gestante, out lactante, true));
        }

        [Fact]
        public void I19_CostoDeActividades()
        {
            var rep = new CostoActividadRepository();
            Assert.Equal(3, rep.ObtenerCategorias().Count);
            // Category 1 with a second argument of 1 yields two activities, and Cocinar's average
            // PAR is 1.9.
            var hogarHombre = rep.ObtenerCostoActividades(1, 1);
            Assert.Equal(new[] { "Barrer", "Cocinar" }, hogarHombre.Select(i => i.Actividad).OrderBy(i => i));
            Assert.Equal(1.9m, hogarHombre.Single(i => i.Actividad == "Cocinar").PromedioPAR);
            // Categoría 0: todas; la actividad sin PAR queda fuera.
            Assert.Equal(4, rep.ObtenerCostoActividades(0, 0).Count);
        }
    }
}
