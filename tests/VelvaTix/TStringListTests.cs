/*
 * Covers the string list's comma text and its name=value lines. Comma text splits on commas and on
 * unquoted spaces, strips quotes and reads a doubled quote as a literal one, and must read its own
 * output back unchanged. Name lookups ignore case, and an empty value deletes the line.
 */
using System.Collections.Specialized;
using VCLClasses;
using VelvaTix;
using Xunit;

namespace Tests.VelvaTix
{
    public class TStringListTests
    {
        [Theory]
        [InlineData("a,b c,\"d,e\",\"f\"\"g\"")]
        [InlineData("\"\"")]
        [InlineData("a,")]
        [InlineData(",a")]
        public void CommaTextVaYVuelveSinCambios(string original)
        {
            // Writing the parsed items back and parsing them again must give the same items,
            // including empty items at either end.
            var l = new TStringList { CommaText = original };
            var copia = new TStringList { CommaText = l.CommaText };

            Assert.Equal(l.Count, copia.Count);
            for (int i = 0; i < l.Count; i++)
            {
                Assert.Equal(l[i], copia[i]);
            }
        }

        [Fact]
        public void CommaTextSeparaPorEspaciosSinComillasYQuitaComillas()
        {
            // Leading spaces are skipped and the unquoted space splits uno from dos. On output,
            // quotes are added only where an item needs them.
            var l = new TStringList { CommaText = "  uno dos, \"tres cuatro\" ,\"a\"\"b\"" };

            Assert.Equal(new[] { "uno", "dos", "tres cuatro", "a\"b" }, new[] { l[0], l[1], l[2], l[3] });
            Assert.Equal(4, l.Count);
            Assert.Equal("uno,dos,\"tres cuatro\",\"a\"\"b\"", l.CommaText);

            l.CommaText = "";
            Assert.Equal(0, l.Count);
            Assert.Equal("", l.CommaText);
        }

        [Fact]
        public void ValuesBuscaNombresSinDistinguirMayusculasYVacioBorra()
        {
            var l = new TStringList();
            // Setting a new name appends a name=value line. The value may itself contain an equals
            // sign, because only the first one separates the name.
            l.Values("Clave", "a=b");
            l.Add("sinIgual");

            Assert.Equal("a=b", l.Values("clave"));
            // A line without an equals sign has no name, so name lookups skip it.
            Assert.Equal("", l.Values("sinIgual"));
            Assert.Equal(0, l.IndexOfName("CLAVE"));
            Assert.Equal(-1, l.IndexOfName("sinIgual"));
            Assert.Equal("Clave", l.Names(0));
            Assert.Equal("", l.ValueFromIndex(1));

            // Setting an existing name in a different case replaces that line and keeps the new
            // spelling.
            l.Values("CLAVE", "c");
            Assert.Equal(2, l.Count);
            Assert.Equal("CLAVE=c", l[0]);

            // An empty value deletes the line, and an index past the end throws TStringListError.
            l.Values("clave", "");
            Assert.Equal(1, l.Count);
            Assert.Throws<TStringListError>(() => l[1]);
        }

        [Fact]
        public void LeerSeccionYRecorridoUsanLineasNombreValor()
        {
            var seccion = new NameValueCollection { { "className", "CIAMenu" }, { "nombre", "Lunes" } };
            var p = new CAttribParser();
            // Reading the same section twice overwrites the names instead of duplicating them.
            StrUtil.LeerSeccion(p, seccion);
            StrUtil.LeerSeccion(p, seccion);

            Assert.Equal(2, p.Count);
            var lineas = new System.Collections.Generic.List<string>();
            foreach (string s in p)
            {
                lineas.Add(s);
            }
            Assert.Equal(new[] { "className=CIAMenu", "nombre=Lunes" }, lineas);
            // Text ends every line with CRLF, the last one included.
            Assert.Equal("className=CIAMenu\r\nnombre=Lunes\r\n", p.Text);
        }

        [Fact]
        public void SortOrdenaSinDistinguirMayusculas()
        {
            var l = new TStringList();
            l.AddRange(new[] { "b", "C", "a" });
            // The sort ignores case, so C comes after b.
            l.Sort();

            Assert.Equal("a,b,C", l.CommaText);
        }
    }
}
