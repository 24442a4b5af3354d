using System.Collections.Generic;
using System.Linq;
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using MPBll.RIEN;
using Xunit;

namespace Tests.Rien
{
    [Collection("BaseDatos")]
    public class EnergiaTests
    {
        public EnergiaTests() => BaseDatosRien.Abrir();

        [Fact]
        public void B1_EnergiaDeUnaPersona()
        {
            // Hombre de 30 años, 70 kg, 1,75 m, actividad moderada (1,75), IMC objetivo 21: fila de
            // 65 kg (2832,9 kcal, 43,6 kcal/kg, talla de referencia 1,759 m) escalada a 1,75 m.
            var hombre = BaseDatosRien.Persona(Genero.Hombre, 30, 70, 1.75m);
            var r = EnergiaBll.GetEnergiaIndividuo(hombre, 21, FuenteCalculoEnergia.RIEN);
            Assert.Equal(MathUtil.TruncarDecimal(1.75m * 2832.9m / 1.759m), r.Key);
            Assert.Equal(MathUtil.TruncarDecimal(1.75m * 43.6m / 1.759m), r.Value);
        }

        [Fact]
        public void B1_GestacionLactanciaYMeses()
        {
            // Mujer de 25 años, 1,60 m, ligera (1,60): fila de 55 kg (2082,5 kcal, talla 1,618 m),
            // más 285 kcal del segundo trimestre repartiendo en tres.
            var gestante = BaseDatosRien.Persona(Genero.Mujer, 25, 57, 1.60m, ActividadFisica.Ligera_1_6);
            gestante.Gestacion = Gestacion.T2;
            gestante.AdicionEnergiaGestante = AdicionEnergiaGestante.Tres;
            Assert.Equal(MathUtil.TruncarDecimal(1.60m * 2082.5m / 1.618m + 285), EnergiaBll.GetEnergiaIndividuo(gestante, 21, FuenteCalculoEnergia.RIEN).Key);

            // Lactancia en el primer semestre con adecuada reserva de grasa: 505 kcal más.
            var lactante = BaseDatosRien.Persona(Genero.Mujer, 25, 57, 1.60m, ActividadFisica.Ligera_1_6);
            lactante.PeriodoLactancia = PeriodoLactancia.Semestre1;
            lactante.EstadoNutricionalLactancia = EstadoNutricionalLactancia.Opcion1;
            Assert.Equal(MathUtil.TruncarDecimal(1.60m * 2082.5m / 1.618m + 505), EnergiaBll.GetEnergiaIndividuo(lactante, 21, FuenteCalculoEnergia.RIEN).Key);

            // Niño de 1 mes con fórmula: 110 kcal/kg por el peso de referencia de 5,50 kg.
            var bebe = BaseDatosRien.Persona(Genero.Hombre, 0, 5.6m, 0.57m, ActividadFisica.NoAplica, meses: 1);
            bebe.AlimentacionBebe = Alimentacion.ConFormular;
            var e = EnergiaBll.GetEnergiaIndividuo(bebe, 0, FuenteCalculoEnergia.RIEN);
            Assert.Equal(605m, e.Key);
            Assert.Equal(110m, e.Value);

            // Niño de 3 meses con leche materna que pesa 6,0 kg, menos que los 6,94 de referencia:
            // 82 kcal/kg por 6,94 kg.
            var liviano = BaseDatosRien.Persona(Genero.Hombre, 0, 6.0m, 0.61m, ActividadFisica.NoAplica, meses: 3);
            liviano.AlimentacionBebe = Alimentacion.ConLecheMaterna;
            Assert.Equal(new KeyValuePair<decimal, decimal>(569.08m, 82m), EnergiaBll.GetEnergiaIndividuo(liviano, 0, FuenteCalculoEnergia.RIEN));
        }

        [Fact]
        public void B2_EnergiaSchofield()
        {
            // (15,057 × 70 + 692,2) × 1,5 = 2619,285
            Assert.Equal(2619.285m, EnergiaBll.GetEnergiaSchofieldPeso(1.5m, Genero.Hombre, 25, 70));
            // 30 años ya es la banda 30-60: (8,126 × 60 + 845,6) × 1,75
            Assert.Equal((8.126m * 60 + 845.6m) * 1.75m, EnergiaBll.GetEnergiaSchofieldPeso(1.75m, Genero.Mujer, 30, 60));
            Assert.Equal(0m, EnergiaBll.GetEnergiaSchofieldPeso(1.5m, Genero.Hombre, 17, 70));

            // Desde la persona: el factor sale de la actividad (vigorosa 2,05) y no hay kcal/kg.
            var hombre = BaseDatosRien.Persona(Genero.Hombre, 25, 70, 1.75m, ActividadFisica.Vigorosa_2_05);
            var r = EnergiaBll.GetEnergiaIndividuo(hombre, 21, FuenteCalculoEnergia.SchofieldPeso);
            Assert.Equal(MathUtil.TruncarDecimal((15.057m * 70 + 692.2m) * 2.05m), r.Key);
            Assert.Equal(0m, r.Value);
        }

        [Fact]
        public void B3_BandasDeEdadParaEnergia()
        {
            var años = EnergiaBll.ObtenerGrupos(10, 30, "a");
            Assert.Equal(new[] { 10, 11, 12, 13, 14, 15, 16, 17, 18, 30 }, años.Select(i => i.EdadMinima));
            Assert.Equal(60, años.Last().EdadMaxima);
            var meses = EnergiaBll.ObtenerGrupos(0, 5, "m");
            Assert.Equal(6, meses.Count);
            Assert.All(meses, i => Assert.Equal("m", i.TipoEdad));
        }

        [Fact]
        public void B14_PesoDeReferenciaDelBebe()
        {
            Assert.Equal(6.41m, PesoBebeBll.GetPeso(3, Genero.Mujer));
            Assert.Equal(6.94m, PesoBebeBll.GetPeso(3, Genero.Hombre));
            Assert.Equal(0m, PesoBebeBll.GetPeso(12, Genero.Hombre));
        }
    }
}
