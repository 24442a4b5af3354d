/*
 * Checks the domain models that compute values outside the food tree: age differences, body
 * composition and arm anthropometry, weekly averages across days, calorie distribution,
 * property-grid converters, and text and path helpers. Several tests build a fresh project with
 * BaseIxveLin.NuevoProyecto, because controls and paths read project settings. The macronutrient
 * tests feed amounts through the OnGetCantNutriente delegate, and the models read it again on
 * every access.
 */
using System;
using System.Globalization;
using System.Linq;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Clases;
using IxveLin.Converter;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using IxveLin.Vistas;
using Xunit;

namespace Tests.IxveLin
{
    [Collection("BaseDatos")]
    public class ModelosTests
    {
        [Fact]
        public void I14_EdadYComposicionCorporalDeUnControl()
        {
            var edad = new Edad();
            // 20 de enero a 5 de marzo de un año no bisiesto: 28 + 5 - 20 = 13 días y un mes.
            edad.CalcularEdad(new DateTime(2000, 1, 20), new DateTime(2023, 3, 5));
            // Age is written as years-months-days.
            Assert.Equal("23-1-13", edad.ToString());
            edad.CalcularEdad(new DateTime(2023, 3, 6), new DateTime(2023, 3, 5));
            // A birth date after the reference date gives zero, not a negative age.
            Assert.Equal("0-0-0", edad.ToString());

            BaseIxveLin.NuevoProyecto();
            var control = new ControlPersona { Genero = Genero.Hombre, Peso = 70m, Edad = new Edad { Años = 25 } };
            // The four folds add up to 40 mm, which is the log10(40) in the equation.
            control.Biceps = control.Triceps = control.Suprailiaco = control.Subescapular = 10m;
            // Durnin, hombre de 20 a 29 años: D = 1,1631 - 0,0632 × log10(40); Siri: 4,95 / D - 4,5.
            double d = 1.1631 - 0.0632 * Math.Log10(40);
            // The model truncates to three decimals, so the expected value is truncated the same
            // way before the comparison.
            Assert.Equal(Math.Truncate(d * 1000) / 1000, (double)control.ComposicionCorporal.DensidadCorporal.Value, 3);
            Assert.Equal(Math.Truncate((4.95 / d - 4.5) * 1000) / 1000, (double)control.ComposicionCorporal.PorcentajeGrasa.Value, 3);

            control.Edad = new Edad { Años = 12 };
            // At 12 years old the age falls outside the equation's bracket, so no density is
            // computed.
            Assert.Null(control.ComposicionCorporal.DensidadCorporal);

            // Brazo: circunferencia muscular C - π·T; área grasa = área total - área muscular.
            var brazo = control.AntropometriaBrazo;
            brazo.CircunferenciaBrazo.Valor = 300m;
            brazo.Triceps.Valor = 10m;
            // With C = 300 and T = 10, the muscle circumference is 300 − 10π ≈ 268.584.
            Assert.Equal(300 - 10 * Math.PI, (double)brazo.CircuanferenciaMuscularBrazo.Valor, 6);
            double cm = 300 - 10 * Math.PI;
            // Each area is circumference² / (4π), so the fat area is (300² − cm²) / (4π).
            Assert.Equal((300 * 300 - cm * cm) / (4 * Math.PI), (double)brazo.AreaGrasaBrazo.Valor, 3);
        }

        [Fact]
        public void I15_SemanaPromediaSusDiasYSeGuarda()
        {
            var proyecto = BaseIxveLin.NuevoProyecto();
            var semana = proyecto.AgregarSemana();
            semana.Nombre = "Semana 1";
            var lunes = semana.AgregarPlanAlimentacion("Lunes");
            var almuerzo = new CIAContenedorDieta { Nombre = "Almuerzo" };
            lunes.Dieta.Asociar(almuerzo);
            MPUtil.CrearAlimentoDummy(almuerzo, out _, 0, "A001", 100m, true);
            var martes = semana.AgregarPlanAlimentacion("Martes");
            // Analysed while Tuesday is still empty, so that day must not lower the average.
            semana.AnalizarContenedor();
            // Un día sin alimentos no entra en el promedio.
            Assert.Equal(360m, semana.CantNutriente(LNutrientes.nut_calorias));
            var cena = new CIAContenedorDieta { Nombre = "Cena" };
            martes.Dieta.Asociar(cena);
            MPUtil.CrearAlimentoDummy(cena, out _, 0, "E001", 50m, true);
            // 360 kcal el lunes y 60 el martes.
            Assert.Equal(210m, semana.CantNutriente(LNutrientes.nut_calorias));

            var cadena = proyecto.GuardarEnCadena();
            var cargado = BaseIxveLin.NuevoProyecto();
            // The second argument says the string holds project data and is not a file path.
            cargado.Cargar(cadena, true);
            var semana2 = (Semana)cargado.Planes.Nodos.Single();
            Assert.Equal("Semana 1", semana2.Nombre);
            // After loading, the week keeps its name and its days in insertion order.
            Assert.Equal(new[] { "Lunes", "Martes" }, semana2.Nodos.Select(n => n.Nombre));
        }

        [Fact]
        public void I16_DistribucionCaloricaDeLosMacronutrientes()
        {
            // 25 g de proteína (100 kcal), 10 g de grasa (90 kcal), 50 g de CHO (200 kcal).
            var gramos = new System.Collections.Generic.Dictionary<int, decimal>
            {
                [LNutrientes.nut_proteinas] = 25m, [LNutrientes.nut_grasas] = 10m, [LNutrientes.nut_cho] = 50m,
                [LNutrientes.nut_p_animal] = 20m, [LNutrientes.nut_p_vegetal] = 5m, [LNutrientes.nut_calorias] = 400m
            };
            decimal Cantidad(int i) => gramos.TryGetValue(i, out var v) ? v : 0m;

            // Mode 2 adds up the calories from grams: 25×4 + 10×9 + 50×4 = 390, and protein gets
            // 100 / 390 = 25.641%.
            var porSumatoria = new CAuxValorCalorico(2);
            porSumatoria.OnGetCantNutriente += Cantidad;
            Assert.Equal(390m, porSumatoria.Calorias);
            Assert.Equal(25.641m, porSumatoria.Proteinas);

            // Mode 1 divides by the stored calorie total (400), so 200 kcal of carbohydrate gives
            // 50%.
            var porTotal = new CAuxValorCalorico(1);
            porTotal.OnGetCantNutriente += Cantidad;
            Assert.Equal(400m, porTotal.Calorias);
            Assert.Equal(50m, porTotal.CHO);

            var proteina = new CDistribucion(0);
            proteina.OnGetCantNutriente += Cantidad;
            // Protein split by source: 20 of 25 g is animal (80%) and 5 g is vegetable (20%).
            Assert.Equal(80m, proteina.Animal);
            Assert.Equal(20m, proteina.Vegetal);
            gramos[LNutrientes.nut_proteinas] = 0m;
            // With zero total protein, the share is 0 instead of failing, and it is recomputed
            // from the delegate on each read.
            Assert.Equal(0m, proteina.Animal);
        }

        [Fact]
        public void I20_ConvertidoresDeLaGrillaDePropiedades()
        {
            var inv = CultureInfo.InvariantCulture;
            var porcentaje = new PorcentajeDecimalConverter();
            // A percentage with a sign and a bare fraction both turn into the same decimal, 0.25.
            Assert.Equal(0.25m, porcentaje.ConvertFrom(null, inv, "25 %"));
            Assert.Equal(0.25m, porcentaje.ConvertFrom(null, inv, "0.25"));
            // Empty text gives null, not zero.
            Assert.Null(porcentaje.ConvertFrom(null, inv, ""));
            Assert.Equal("25 %", porcentaje.ConvertTo(null, inv, 0.25m, typeof(string)));
            Assert.Equal(0.3d, "30%".ToPorcentaje());
            // Text that is not a number falls back to the given default.
            Assert.Equal(0.5d, "no es número".ToPorcentaje(0.5d));

            var edad = (Edad)new EdadConverter().ConvertFrom(null, inv, "5-3-2");
            Assert.Equal((5, 3, 2), (edad.Años, edad.Meses, edad.Dias));
            Assert.Equal("Sí", new SiNoConverter().ConvertTo(null, inv, true, typeof(string)));
            Assert.Equal(false, new SiNoConverter().ConvertFrom(null, inv, "No"));
            // A negative weight is refused with an ArgumentException.
            Assert.Throws<ArgumentException>(() => new ValidarPesoConverter().ConvertFrom(null, inv, "-1"));
            Assert.Equal("Activo", new EnumConverter2(typeof(Prueba)).ConvertTo(null, inv, Prueba.A, typeof(string)));
            // Conversion matches the Description text without regard to case.
            Assert.Equal(Prueba.A, new EnumConverter2(typeof(Prueba)).ConvertFrom(null, inv, "activo"));
        }

        /// <summary>
        /// Test enum: A has a Description, so its text is shown through the converter. B has none.
        /// </summary>
        public enum Prueba
        {
            [System.ComponentModel.Description("Activo")] A,
            B
        }

        [Fact]
        public void I21_UtilidadesDeTextoColumnasYRutas()
        {
            // Indexes start at 1: 26 is Z, and 28 goes past Z by two, giving AB. An index of 0
            // gives an empty string.
            Assert.Equal("Z", ExcelUtil.ColumnIndexToColumnLetter(26));
            Assert.Equal("AB", ExcelUtil.ColumnIndexToColumnLetter(28));
            Assert.Equal("", ExcelUtil.ColumnIndexToColumnLetter(0));
            // The line break becomes a space and the double quotes are removed.
            Assert.Equal("dos lineas", MPUtil.FormatString("dos\r\n\"lineas\""));

            var proyecto = BaseIxveLin.NuevoProyecto();
            BaseIxveLin.PlanConAlmuerzo(proyecto, out var almuerzo);
            // The path joins the plan and the meal with "> ", and BuscarPorRuta resolves it back
            // to the same object.
            Assert.Equal("Lunes> Almuerzo", almuerzo.Ruta());
            Assert.Same(almuerzo, proyecto.BuscarPorRuta("Lunes> Almuerzo"));
        }
    }
}
