/*
 * Tests food lookups in the composition tables and in the user's custom foods through
 * ComposicionAlimentoDalc. Both searches return their results through a callback, which the
 * helpers point at List.Add to collect the matches. Before each test, the constructor opens the
 * RIEN test database and sets the project with BaseDatosRien.Proyecto(1, 13).
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin.AnalisisQuimico;
using MPDalc;
using Xunit;

namespace Tests.Rien
{
    [Collection("BaseDatos")]
    public class ComposicionAlimentoTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public ComposicionAlimentoTests()
        {
            BaseDatosRien.Abrir();
            BaseDatosRien.Proyecto(1, 13);
        }

        static List<ComposicionAlimento> Buscar(string texto, int tabla, bool soloCodigos = false)
        {
            var lista = new List<ComposicionAlimento>();
            ComposicionAlimentoDalc.BuscarAlimentosTabla(texto, tabla, lista.Add, soloCodigos);
            return lista;
        }

        [Fact]
        public void A2_BuscarEnTablaDeComposicion()
        {
            var arroz = Buscar("arroz", 0).Single();
            Assert.Equal("A001", arroz.IdAlimento);
            Assert.Equal("Cereales y derivados", arroz.Grupo);
            Assert.Equal("Tabla de composición A", arroz.NombreFuente);
            // Un valor por nutriente del proyecto: energía y calcio.
            Assert.Equal(new[] { 360m, 9m }, arroz.Nutrientes);
        }

        [Fact]
        public void A2_BuscarPorCodigoGrupoYPalabras()
        {
            // Codes match regardless of case, and the table number chooses where to search: 1003
            // is found in table 2, and A002, written as a002, in table 0.
            Assert.Equal("Huevo entero, crudo", Buscar("1003", 2).Single().Nombre);
            Assert.Equal("Pan blanco", Buscar("a002", 0).Single().Nombre);
            // El nombre del grupo también encuentra sus alimentos.
            Assert.Equal("Leche entera", Buscar("leches", 0).Single().Nombre);
            // Todas las palabras deben estar en el nombre.
            Assert.Equal("Pollo, pechuga sin piel", Buscar("pechuga pollo", 0).Single().Nombre);
            Assert.Empty(Buscar("pollo frito", 0));
            // Text made only of spaces returns nothing rather than every row.
            Assert.Empty(Buscar("  ", 0));

            var dalc = new ComposicionAlimentoDalc();
            // This overload fills ListadoAlimentos instead of calling back; with these arguments
            // the single carrot row carries 835 in Nutriente.
            dalc.ConsultarAlimentos(0, "zanahoria", new[] { "zanahoria" }, 25);
            Assert.Equal(835m, dalc.ListadoAlimentos.Single().Nutriente);
        }

        [Fact]
        public void A3_BuscarEnAlimentosPersonalizados()
        {
            // A new ServidorFuentesCQ replaces the global one, so only the two foods added here
            // can match.
            Configuracion.ServidorFuentesCQ = new CServidorFuentesCQ();
            Configuracion.ServidorFuentesCQ.Alimentos.Asociar(new CIAAlimento { Nombre = "Arepa de maíz", CodigoContratista = "P-01" });
            Configuracion.ServidorFuentesCQ.Alimentos.Asociar(new CIAAlimento { Nombre = "Colada de avena", CodigoContratista = "P-02" });
            List<ComposicionAlimento> Personalizados(string texto, bool soloCodigos)
            {
                var lista = new List<ComposicionAlimento>();
                ComposicionAlimentoDalc.BuscarAlimentosPersonalizados(texto, lista.Add, soloCodigos);
                return lista;
            }

            // Matching ignores case and accents, so AREPA maiz finds Arepa de maíz; the contractor
            // code becomes IdAlimento and the source reads Personalizado.
            var arepa = Personalizados("AREPA maiz", false).Single();
            Assert.Equal("P-01", arepa.IdAlimento);
            Assert.Equal("Personalizado", arepa.NombreFuente);
            Assert.Equal(2, arepa.Nutrientes.Count);
            // Con solo códigos el nombre no cuenta; el código sí.
            Assert.Empty(Personalizados("arepa", true));
            Assert.Equal("Colada de avena", Personalizados("p-02", true).Single().Nombre);
            // Empty text returns every custom food, unlike the blank search in the composition
            // tables.
            Assert.Equal(2, Personalizados("", false).Count);
        }
    }
}
