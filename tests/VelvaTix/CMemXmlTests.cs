/*
 * Checks the XML store of chart definitions, where each chart is a name with a list of variable
 * names, addressed by its position. An instance is bound to a file when it is built and Save
 * writes back to that file. Every test therefore starts from a new temporary file that holds only
 * an empty root element.
 */
using System.Collections.Generic;
using System.IO;
using XmlFiles;
using Xunit;

namespace Tests.VelvaTix
{
    public class CMemXmlTests
    {
        private static string ArchivoNuevo()
        {
            var archivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // Charts can only be added under this root element. A missing file leaves no root, so
            // adding fails.
            File.WriteAllText(archivo, "<graficos/>");
            return archivo;
        }

        // V7: charts defined and saved are read back, by a new instance and by LoadFromFile.
        [Fact]
        public void V7_DefinicionesDeGraficosSeGuardanYSeCargan()
        {
            var archivo = ArchivoNuevo();
            var xml = new CMemXml(archivo);
            xml.AgregarGrafico("Macros");
            xml.AgregarVariables(new List<string> { "PROTEINAS", "GRASAS" }, "Macros");
            xml.AgregarGrafico("Costo");
            xml.AgregarVariables(new List<string> { "COSTO" }, "Costo");
            xml.Save();

            // LoadFromFile replaces what an instance read from another file, and ends with the
            // same view as opening the saved file directly.
            var otro = new CMemXml(ArchivoNuevo());
            otro.LoadFromFile(archivo);

            foreach (var leido in new[] { new CMemXml(archivo), otro })
            {
                Assert.Equal(2, leido.NumeroGraficos());
                // Identifiers are zero-based positions in insertion order.
                Assert.Equal(1, leido.ObtenerIdentificadorGrafico("Costo"));
                Assert.Equal(new List<string> { "PROTEINAS", "GRASAS" }, leido.ObtenerVariables(0));
                Assert.Equal("Costo", leido.ObtenerListaGraficos()[1].Value);
            }
        }

        [Fact]
        public void VariablesReemplazanBorrarCorreIndicesYNombreDesconocidoNoHaceNada()
        {
            var xml = new CMemXml(ArchivoNuevo());
            xml.AgregarGrafico("A");
            xml.AgregarGrafico("B");
            xml.AgregarVariables(new List<string> { "X", "Y" }, "B");
            // Adding variables replaces the existing list instead of appending, and an unknown
            // chart name is ignored without error.
            xml.AgregarVariables(new List<string> { "Z" }, "B");
            xml.AgregarVariables(new List<string> { "W" }, "NoExiste");

            Assert.Equal(new List<string> { "Z" }, xml.ObtenerVariables(1));
            // Lookup by name is case-sensitive.
            Assert.Equal(-1, xml.ObtenerIdentificadorGrafico("b"));

            // Deleting shifts later charts down, so index 1 no longer exists and reading it
            // throws.
            xml.BorrarGrafico(0);
            Assert.Equal("B", xml.NombreGrafico(0));
            Assert.Throws<System.NullReferenceException>(() => xml.ObtenerVariables(1));
        }

        [Fact]
        public void ArchivoFaltanteDejaDocumentoVacioYLoadFromFileFalla()
        {
            var faltante = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var xml = new CMemXml(faltante);

            Assert.Equal(0, xml.NumeroGraficos());
            // Without a root element NumeroGraficos reports 0, but adding a chart throws.
            Assert.Throws<System.NullReferenceException>(() => xml.AgregarGrafico("A"));
            Assert.Throws<FileNotFoundException>(() => xml.LoadFromFile(faltante));
        }
    }
}
