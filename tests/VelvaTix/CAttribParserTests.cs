/*
 * Pins down how the name=value parser stores typed settings as text and reads them back. Writes
 * turn ints, bools, decimals, dates and lists into strings under a name. Reads parse them back and
 * return a default when the text is missing or malformed. A whole parser can be packed into one
 * comma-text value of a parent and unpacked again. Several writers skip the store when given their
 * default, a null or an empty value, and the read methods differ in which formats they accept, so
 * each variant is recorded.
 */
using System;
using VCLClasses;
using VelvaTix;
using Xunit;

namespace Tests.VelvaTix
{
    public class CAttribParserTests
    {
        // V1: a node writes its settings into a parser, the parent keeps them as one comma-text
        // entry (as GuardarContenedor does) and loading reads them back typed.
        [Fact]
        public void V1_AjustesTipadosSobrevivenAlTextoConComas()
        {
            var nodo = new CAttribParser();
            nodo.WriteInt("numAlimentos", 3);
            // Quotes and commas inside a value are the hard case for the comma-text packing below.
            nodo.WriteString("nombre", "Arroz con \"pollo\", al horno");
            nodo.WriteBool("visible", true);
            nodo.SetValue("peso", 12.5m);
            var cols = new TStringList();
            cols.Add("a b");
            // An empty element must come back as an empty string instead of disappearing.
            cols.Add("");
            nodo.WriteStrings("Cols", cols);

            var padre = new CAttribParser();
            // ExtraerCommaText packs the whole child into a single value, and AsignarCommaText
            // restores it into an empty parser.
            padre["0"] = StrUtil.ExtraerCommaText(nodo);
            var cargado = new CAttribParser();
            StrUtil.AsignarCommaText(cargado, padre["0"]);

            Assert.Equal(3, cargado.ReadInt("numAlimentos"));
            Assert.Equal("Arroz con \"pollo\", al horno", cargado.ReadString("nombre", ""));
            Assert.True(cargado.ReadBool("visible", false));
            Assert.Equal(12.5m, cargado.GetValue("peso", 0m));
            var leidas = new TStringList();
            cargado.ReadStrings("Cols", leidas);
            Assert.Equal(new[] { "a b", "" }, new[] { leidas[0], leidas[1] });
        }

        [Fact]
        public void LecturasConDefectoCuandoFaltaOEsInvalido()
        {
            var p = new CAttribParser();
            p["n"] = "x1";
            p["d"] = "abc";
            p["f"] = "2020-13-45";
            p["coma"] = "1,5";

            // ReadInt returns its default both for non-numeric text and for a missing name.
            Assert.Equal(7, p.ReadInt("n", 7));
            Assert.Equal(7, p.ReadInt("falta", 7));
            Assert.Equal(2.5m, p.ReadDouble("d", 2.5m));
            // ReadDecimal takes no default and signals failure with null.
            Assert.Null(p.ReadDecimal("d"));
            Assert.Null(p.ReadDecimal("falta"));
            // Text that is not a valid date counts as malformed, so the given default comes back.
            Assert.Equal(new DateTime(2001, 1, 1), p.GetValue("f", new DateTime(2001, 1, 1)));
            Assert.True(p.GetValue("falta", true));
            Assert.True(p.GetValue<bool>("falta", true));
            Assert.Equal(240m, p.GetValue<decimal>("d", 240));
            // The invariant culture reads the comma as a group separator.
            Assert.Equal(15m, p.ReadDouble("coma", 0));
        }

        [Fact]
        public void BoolSeGuardaComoEnteroYCualquierNoCeroEsVerdadero()
        {
            var p = new CAttribParser();
            p.WriteBool("a", false);
            p["b"] = "5";
            p["c"] = "true";

            // WriteBool stores 0 or 1, not true or false.
            Assert.Equal("0", p["a"]);
            Assert.False(p.ReadBool("a", true));
            // Any nonzero integer reads as true, through both ReadBool and GetValue<bool>.
            Assert.True(p.ReadBool("b", false));
            Assert.True(p.GetValue<bool>("b", false));
            // ReadBool reads integers only; "true" is malformed there but not for GetValue.
            Assert.False(p.ReadBool("c", false));
            Assert.True(p.GetValue("c", false));
        }

        [Fact]
        public void ListaSeGuardaComoCantidadMasElementosYSobrantesNoSeLeen()
        {
            var p = new CAttribParser();
            var larga = new TStringList();
            larga.AddRange(new[] { "x", "y", "z" });
            // A list is stored as a count plus one entry per index. Writing a shorter list updates
            // the count but leaves the higher-index entries in place.
            p.WriteStrings("Cols", larga);
            var corta = new TStringList();
            corta.Add("q");
            p.WriteStrings("Cols", corta);

            Assert.Equal("1", p["ColsCount"]);
            Assert.Equal("q", p["Cols_0"]);
            // Cols_2 is left over from the longer list. ReadStrings stops at the count, so it
            // never reads that entry.
            Assert.Equal("z", p["Cols_2"]);
            var leidas = new TStringList();
            // ReadStrings empties the destination before filling it, and a list that does not
            // exist reads as empty.
            leidas.Add("viejo");
            p.ReadStrings("Cols", leidas);
            Assert.Equal(1, leidas.Count);
            Assert.Equal("q", leidas[0]);

            p.ReadStrings("NoExiste", leidas);
            Assert.Equal(0, leidas.Count);
        }

        [Fact]
        public void EscriturasConDefectoONulasConservanElValorAnterior()
        {
            var p = new CAttribParser();
            p.WriteString("s", "viejo");
            // The third argument is the default, and writing a value equal to it leaves the stored
            // value untouched.
            p.WriteString("s", "defecto", "defecto");
            // The next calls also keep the earlier value: an empty string here, a null decimal, a
            // bool equal to its default, and GuardarProp with 0.
            p.WriteStringNotNull("s", "");
            p.SetValue("d", 1.5m);
            p.SetValue("d", (decimal?)null);
            p.WriteBool("b", true);
            p.WriteBool("b", false, false);
            p.GuardarProp(5, "i");
            p.GuardarProp(0, "i");

            Assert.Equal("viejo", p["s"]);
            // Decimals are stored with a point as the separator.
            Assert.Equal("1.5", p["d"]);
            Assert.Equal("1", p["b"]);
            Assert.Equal("5", p["i"]);

            // An empty value removes the entry altogether.
            p.GuardarProp((decimal?)null, "d");
            Assert.Equal(-1, p.IndexOfName("d"));
            Assert.Null(p.ReadDecimal("d"));
        }

        [Fact]
        public void FechasComoTicksSoloSeLeenConCargarProp()
        {
            var p = new CAttribParser();
            var fecha = new DateTime(2024, 5, 6, 7, 8, 9);
            // GuardarProp stores a date as ticks. GetValue cannot parse that, so only CargarProp
            // restores it, while GetValue falls back to its default.
            p.GuardarProp(fecha, "f");

            var leida = DateTime.MinValue;
            p.CargarProp(ref leida, "f");
            Assert.Equal(fecha, leida);
            Assert.Equal(DateTime.MaxValue, p.GetValue("f", DateTime.MaxValue));

            DateTime? nula = fecha;
            // For a missing name, CargarProp still overwrites the ref: a nullable becomes null and
            // a plain DateTime becomes MinValue.
            p.CargarProp(ref nula, "falta");
            Assert.Null(nula);
            var porDefecto = fecha;
            p.CargarProp(ref porDefecto, "falta");
            Assert.Equal(DateTime.MinValue, porDefecto);
        }

        [Fact]
        public void TextoMultilineaConservaLosSaltosDeLinea()
        {
            var p = new CAttribParser();
            // CRLF and bare LF are both encoded, so the stored value holds no newline, and
            // ConEnter turns every break back into CRLF.
            p.GuardarMultilinea("Notas", "línea 1\r\nlínea 2\nfin");

            Assert.DoesNotContain("\n", p["Notas"]);
            Assert.Equal("línea 1\r\nlínea 2\r\nfin", StrUtil.ConEnter(p["Notas"]));
        }
    }
}
