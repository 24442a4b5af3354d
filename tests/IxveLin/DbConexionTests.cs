/*
 * Checks that opening the test database loads the catalogues the rest of the program reads through
 * Configuracion.ConexionAQ. The constructor reopens the database before every test. The assertions
 * pin the exact counts and a few known rows of the test data, so changing that data means updating
 * these numbers.
 */
using Xunit;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.Repositorios;

namespace Tests.IxveLin
{
    [Collection("BaseDatos")]
    public class DbConexionTests
    {
        public DbConexionTests()
        {
            BaseIxveLin.Abrir();
        }

        [Fact]
        public void I1_ConexionDBase_CargaNutrientesGruposMedidasYTablas()
        {
            var conexion = (ConexionDBase)Configuracion.ConexionAQ;

            Assert.Equal(108, conexion.Nutrientes.Count);
            // The global nutrient count has to match the size of the loaded list.
            Assert.Equal(108, Configuracion.FNUM_NUTRIENTES);
            Assert.Equal("Energía", conexion.Nutrientes.Nutriente((int)Nutriente.CALORIAS).Nombre);
            // Column N1 of the foods table takes its display label from the name of the calorie
            // nutrient.
            Assert.Equal("Energía", conexion.AlimentosTb.FieldByName("N1").DisplayLabel);
            Assert.Equal(2, conexion.TablasCQ.Count);
            Assert.Equal(4, conexion.MedidasPeso.Count);
            Assert.Equal(453.59m, conexion.MedidasPeso.BuscarPorId(3).Valor);
            Assert.Equal(5, conexion.MedidasVolumen.Count);
            // Diez grupos (con el 100 de los personalizados) más la raíz; los de ID_GRUPO_P = 0 cuelgan de la raíz.
            Assert.Equal(11, conexion.GruposAlimentos.Count);
            Assert.Equal(8, conexion.GrupoRaiz.Grupos.Count);
            // The parent link is the same object as the group found by id, not a copy.
            Assert.Same(conexion.GruposAlimentos.BuscarPorId(4), conexion.GruposAlimentos.BuscarPorId(8).Padre);
        }

        [Fact]
        public void I18_VariableQueNoEsNutriente_TomaSuDescripcionDeConfigDescripcion()
        {
            // The description for PESO_NETO comes from configuration, not from the nutrient list.
            Assert.Equal("Peso neto (g)", Variables.VariableDescription("PESO_NETO"));
        }
    }
}
