/*
 * Checks how nutrient values, adequacy states, search nodes and the menu guard become text. The
 * constructor switches the current culture to invariant, so decimals format with a dot. Dispose
 * restores the saved culture. xUnit builds a new instance for each test, so every test runs under
 * the invariant culture. The BaseDatos collection keeps these tests from running in parallel with
 * the database tests, and the AMDR test relies on that shared data.
 */
using System;
using System.Globalization;
using EvleLia;
using EvleLia.Vistas;
using IxveLin;
using IxveLin.ItemArbol;
using Xunit;

namespace Tests.EvleLia
{
    [Collection("BaseDatos")]
    public class ValoresTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor body runs, so it holds the culture that was in effect
        /// before the switch.
        /// </summary>
        private readonly CultureInfo _cultura = CultureInfo.CurrentCulture;
        private static readonly string NL = Environment.NewLine;

        public ValoresTests() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        public void Dispose() => CultureInfo.CurrentCulture = _cultura;

        /// <summary>
        /// Each read returns a new nutrient, so no test can change another test's instance.
        /// </summary>
        private static CNutriente Hierro => new CNutriente(15, "Hierro", "hierro", "mg");

        // E6: the cell text gives amount, coverage and what is missing; the tooltip adds the unit.
        [Fact]
        public void E6_TextoYAyudaDelNutriente()
        {
            var valor = new ValorNutriente { Nutriente = Hierro, Cantidad = 35, Adecuacion = 70, Recomendado = 50 };

            // The text has three lines: the amount, the adequacy with one decimal, and ▼ with the
            // shortfall (50 − 35 = 15).
            Assert.Equal($"35{NL}70.0%{NL}▼ 15", valor.ToString());
            // This assertion is exact: a NewLine follows the first line, and a bare \n comes
            // before the remaining-amount line.
            Assert.Equal($"Aporte de 35 mg{NL} - Cubierto el 70.0% de 50 mg recomendado\n - 15 mg restante", valor.Tooltip);
        }

        [Fact]
        public void EncimaSoloSeMuestraPasadoUnMaximoDistintoDeCero()
        {
            // A maximum of 0 counts as no maximum, so 140% coverage adds no ▲ line.
            var sinMaximo = new ValorNutriente { Nutriente = Hierro, Cantidad = 70, Adecuacion = 140, Recomendado = 50, Maximo = 0 };
            var conMaximo = new ValorNutriente { Nutriente = Hierro, Cantidad = 70, Adecuacion = 140, Recomendado = 50, Maximo = 60 };
            var sinNutriente = new ValorNutriente { Cantidad = 12.5m, Adecuacion = 83.33m, Recomendado = 50 };

            Assert.Equal($"70{NL}140.0%", sinMaximo.ToString());
            // With a maximum of 60, the excess line shows 70 − 60 = 10.
            Assert.Equal($"70{NL}140.0%{NL}▲ 10", conMaximo.ToString());
            // Without a Nutriente there is no ▼ line, and 83.33 rounds to 83.3% for display.
            Assert.Equal($"12.5{NL}83.3%", sinNutriente.ToString());
            // Without a Nutriente the tooltip is empty.
            Assert.Equal("", new ValorNutriente { Adecuacion = 5 }.Tooltip);
        }

        [Fact]
        public void EstadosDeAdecuacionLineal()
        {
            // Builds an AMDR value with no plan. Adecuacion is fixed at 10, so the percentage in
            // the output comes from the property and not from amount ÷ recommendation.
            ValorNutrienteAmdr Valor(decimal? cantidad, decimal? recomendado, decimal? maximo) =>
                new ValorNutrienteAmdr(null) { Nutriente = Hierro, Cantidad = cantidad, Adecuacion = 10, Recomendado = recomendado, Maximo = maximo };

            // The tuple holds the amount, the Adecuacion as set, the state and the gap: 35 falls
            // 15 short of 50, so the state is INAD.
            Assert.Equal((35m, 10m, "INAD", 15m), Valor(35, 50, null).CalcularAdecuacion());
            Assert.Equal("ADE", Valor(50, 50, null).CalcularAdecuacion().estadoAdecuacion);
            Assert.Equal("ADE", Valor(55, 50, 60).CalcularAdecuacion().estadoAdecuacion);
            Assert.Equal("EXC", Valor(70, 50, 60).CalcularAdecuacion().estadoAdecuacion);
            // With no maximum, anything above the recommendation already counts as EXC.
            Assert.Equal("EXC", Valor(55, 50, null).CalcularAdecuacion().estadoAdecuacion);
            Assert.Equal("NA", Valor(55, null, null).CalcularAdecuacion().estadoAdecuacion);
            // A null amount gives zeros and NA, whatever the recommendation is.
            Assert.Equal((0m, 0m, "NA", 0m), Valor(null, 50, null).CalcularAdecuacion());
            // The ▲ line is 70 − 60 = 10, and the middle line is the fixed 10.0%.
            Assert.Equal($"70{NL}10.0%{NL}▲ 10", Valor(70, 50, 60).ToString());
        }

        [Fact]
        public void AmdrSinMaximoCuentaComoExcesoSinFallar()
        {
            // Builds a project with a Monday plan, so that the AMDR value can read the group's
            // recommendations.
            var proyecto = Tests.Reportes.BaseReportes.NuevoProyecto(false);
            var lunes = (global::IxveLin.AnalisisQuimico.CIAPlanAlimentacion)proyecto.Planes.Nodos[0];
            // Sets only the AMDR minimum (0.05) for the first group, leaving no maximum, and then
            // turns on the project's AMDR alerts.
            lunes.Recomendaciones.DatosGrupos[0].AmdrProteinas.Minimo = 0.05m;
            proyecto.UsarAlertasAMDR.Checked = true;
            var proteinas = new CNutriente((int)global::IxveLin.Basicas.Nutriente.PROTEINAS, "Proteínas", "proteinas", "g");
            var valor = new ValorNutrienteAmdr(lunes) { Nutriente = proteinas, Cantidad = 20, Adecuacion = 100 };

            Assert.Equal("EXC", valor.CalcularAdecuacion().estadoAdecuacion);
            // When there is no maximum, the state is EXC but the text still shows no ▲ line.
            Assert.DoesNotContain("▲", valor.ToString());
            // The tooltip shows the range as a percentage: the 0.05 minimum appears as 5, next to
            // 0.
            Assert.Contains("AMDR 5-0%", valor.Tooltip);
        }

        // E10: a search result shows its item's name, marked when it comes from a pattern menu.
        [Fact]
        public void E10_NodoDeBusqueda()
        {
            var nodo = new NodoResultadoBusqueda { Item = new CIAItemArbol { Nombre = "Arroz" }, EsMinutaPatron = true };

            // EsMinutaPatron adds the [Patrón] prefix before the item's name.
            Assert.Equal("[Patrón] - Arroz", nodo.ToString());
            // A node with no Item turns into an empty string.
            Assert.Equal("", new NodoResultadoBusqueda().ToString());
        }

        // E9: only menu nodes pass the guard; an empty selection is refused.
        [Fact]
        public void E9_GuardaDeMenu()
        {
            // A null selection is refused: the guard reports that it is not a menu.
            Assert.True(MenusPlusUtil.NoEsMenu(null));
            Assert.False(new CIAItemArbol().NoEsMenu());
        }
    }
}
