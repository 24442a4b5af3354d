/*
 * Tests the general helpers: enum descriptions, event-log reporting, Spanish plurals, reflection
 * over property paths and the fixed-point Currency type. The nested types give the reflection and
 * enum helpers known members to inspect. The log test points the event log at a throwaway folder
 * through an environment variable and clears that variable in finally, so other tests see the
 * default again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VelvaTix;
using Xunit;

namespace Tests.VelvaTix
{
    public class UtilTests
    {
        public enum Color
        {
            /// <summary>
            /// The Description text is used when the attribute is present; Verde has none and falls
            /// back to its member name.
            /// </summary>
            [Description("Rojo vivo")]
            Rojo,
            Verde
        }

        public class Cliente
        {
            public string Nombre { get; set; }
            public int Edad { get; set; }
            public string SoloLectura => "x";
        }

        public class Pedido
        {
            public Cliente Cliente { get; set; }
            public List<Cliente> Lineas { get; set; }
            public Dictionary<string, int> Cantidades { get; set; }
        }

        [Fact]
        public void V2_DescripcionDeEnumeracion()
        {
            Assert.Equal("Rojo vivo", EnumUtil.GetEnumDescription(Color.Rojo));
            Assert.Equal("Verde", Color.Verde.GetEnumDescription());
            Assert.Equal("Rojo vivo", Color.Rojo.GetDescription());
        }

        [Fact]
        public void ValorNoDefinidoSoloLoToleraGetDescription()
        {
            // For a value outside the enum, GetDescription returns the number as text, while
            // GetEnumDescription throws.
            Assert.Equal("99", ((Color)99).GetDescription());
            Assert.Throws<NullReferenceException>(() => EnumUtil.GetEnumDescription((Color)99));
        }

        [Fact]
        public void V3_RegistroDeErrorYAdvertencia()
        {
            Exception lanzada;
            try { throw new InvalidOperationException("fallo"); }
            catch (Exception ex) { lanzada = ex; }

            // Mono keeps the event log in files under this folder.
            var carpeta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eventlog_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + carpeta);
            try
            {
                // The error entry must include the message and a stack-trace section. A warning
                // can be logged for an exception that was never thrown, and a null exception
                // throws.
                LogUtil.AgregarError(lanzada);
                LogUtil.AgregarAdvertencia(new Exception("nunca lanzada"));
                Assert.ThrowsAny<Exception>(() => LogUtil.AgregarError(null));

                // Reads the entries back from the folder chosen by the environment variable.
                var entradas = new System.Diagnostics.EventLog("Application").Entries.Cast<System.Diagnostics.EventLogEntry>().ToList();
                Assert.Contains(entradas, e => e.EntryType == System.Diagnostics.EventLogEntryType.Error
                    && e.Message.Contains("fallo") && e.Message.Contains("Seguimiento de pila:"));
                Assert.Contains(entradas, e => e.EntryType == System.Diagnostics.EventLogEntryType.Warning && e.Message.Contains("nunca lanzada"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }
        }

        [Fact]
        public void V4_Plurales()
        {
            // PluralDe trims, collapses inner spaces and lowercases before pluralising. Camión
            // loses its accent in camiones, endings in a consonant or y add es, and a stressed
            // final vowel adds s.
            Assert.Equal("camiones rojos", "  Camión   Rojo ".PluralDe());
            Assert.Equal("redes leyes papás", "red ley papá".PluralDe());
            // With a count, 1 keeps the words exactly as written, while other counts give the
            // lowercase plural.
            Assert.Equal("1 Partido Político", "Partido Político".PluralDe(1));
            Assert.Equal("2 partidos políticos", "Partido Político".PluralDe(2));
            // ArmarPlural leaves a trailing space. The optional suffix and the explicit plural
            // form replace the defaults, as 0 meses de vida shows.
            Assert.Equal("3 casas ", "casa".ArmarPlural(3));
            Assert.Equal("1 casa ", "casa".ArmarPlural(1));
            Assert.Equal("0 meses de vida", "mes".ArmarPlural(0, "de vida", "meses"));
            // The count is left out of the text, and -1 still takes the plural.
            Assert.Equal("casas ", "casa".ArmarPluralSinValor(-1));
            // Input made only of spaces gives an empty string.
            Assert.Equal("", "   ".PluralDe());
        }

        [Fact]
        public void V5_PropiedadesPorReflexion()
        {
            var pedido = new Pedido
            {
                Cliente = new Cliente { Nombre = "Ana" },
                Lineas = new List<Cliente> { new Cliente { Nombre = "L0" }, new Cliente { Nombre = "L1" } },
                Cantidades = new Dictionary<string, int> { { "pan", 4 } }
            };

            // A path mixes property names with list indexes and dictionary keys in brackets.
            Assert.Equal("L1", PropUtil.FollowPropertyPath(pedido, "Lineas[1].Nombre"));
            Assert.Equal(4, PropUtil.FollowPropertyPath(pedido, "Cantidades[pan]"));
            Assert.True(PropUtil.AsignarValor(pedido.Cliente, "Edad", 30));
            Assert.Equal(30, PropUtil.ConsultarValor(pedido.Cliente, "Edad"));
            // A chain of member accesses in an expression becomes a dotted path.
            Assert.Equal("Cliente.Nombre", PropUtil.GetPropertyName((System.Linq.Expressions.Expression<Func<Pedido, string>>)(x => x.Cliente.Nombre)));

            var copia = new Cliente();
            // Names to copy match regardless of case. Edad is not listed, so it keeps its default
            // even though the source was set to 30.
            pedido.Cliente.CopyPropertiesTo(copia, new[] { "nombre" });
            Assert.Equal("Ana", copia.Nombre);
            Assert.Equal(0, copia.Edad);
        }

        [Fact]
        public void PropiedadesFaltantesOTiposErroneos()
        {
            var c = new Cliente { Nombre = "Ana" };

            // AsignarValor returns false instead of throwing for a wrong type, a missing name and
            // a read-only property.
            Assert.False(PropUtil.AsignarValor(c, "Edad", "treinta"));
            Assert.False(PropUtil.AsignarValor(c, "NoExiste", 1));
            Assert.False(PropUtil.AsignarValor(c, "SoloLectura", "y"));
            Assert.Equal("x", PropUtil.ConsultarValor(c, "SoloLectura"));
            // Item2 reports whether the property exists, even when its value is null.
            Assert.False(PropUtil.ConsultarValorExiste(c, "NoExiste").Item2);
            Assert.True(PropUtil.ConsultarValorExiste(new Cliente(), "Nombre").Item2);
            // A null link along the path gives null, but an unknown name throws.
            Assert.Null(PropUtil.FollowPropertyPath(new Pedido(), "Cliente.Nombre"));
            Assert.Throws<NullReferenceException>(() => PropUtil.FollowPropertyPath(c, "Falta"));
        }

        [Fact]
        public void V6_AritmeticaDeCurrency()
        {
            Currency a = 2.5m;
            Currency b = 3L;

            // Currency keeps four decimals: 2.5 × 3 = 7.5, and dividing by 2.5 gives 3 back.
            Assert.Equal(7.5m, (decimal)(a * b));
            Assert.Equal(3m, (decimal)((a * b) / a));
            Assert.Equal(5.5m, (decimal)(a + b));
            Assert.Equal(-0.5m, (decimal)(a - b));
            // 3 % 2.5 = 0.5.
            Assert.Equal(0.5m, (decimal)(b % a));
            Assert.True(a < b);
            Assert.True(a == 2.5);
            // ToString follows the current culture, so the comma is turned into a point before
            // comparing.
            Assert.Equal("2.5", ((Currency)2.5m).ToString().Replace(',', '.'));
        }

        [Fact]
        public void CurrencyRedondeoYTruncamiento()
        {
            Currency desdeDecimal = 1.23456m;
            Currency desdeDouble = 1.23456;
            Currency negativo = -1.5m;

            // From a decimal the fifth digit is dropped, from a double it is rounded: 1.23456
            // gives 1.2345 and 1.2346.
            Assert.Equal(1.2345m, (decimal)desdeDecimal);
            Assert.Equal(1.2346m, (decimal)desdeDouble);
            Assert.True((Currency)1.00004 == 1L);
            // Casting to long truncates toward zero, so -1.5 becomes -1.
            Assert.Equal(-1L, (long)negativo);
            // Division keeps four digits: 1 / 3 = 0.3333.
            Assert.Equal(0.3333m, (decimal)((Currency)1L / 3L));
            // The product uses the already truncated value: 1.2345 × 3 = 3.7035.
            Assert.Equal(3.7035m, (decimal)(desdeDecimal * 3m));
            Assert.Throws<DivideByZeroException>(() => (Currency)1L / (Currency)0L);
            // CompareTo accepts only another Currency; a decimal argument throws.
            Assert.Throws<InvalidOperationException>(() => ((IComparable)desdeDecimal).CompareTo(1.2345m));
        }
    }
}
