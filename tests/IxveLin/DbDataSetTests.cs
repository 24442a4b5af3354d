/*
 * Checks the TDataSet cursor of the IxveLin tables against the food database that BaseIxveLin
 * opens once per run. It covers walking with First, Next and Eof, Locate by one or two fields,
 * FieldByName on missing fields or past the end, and Consultar with its stored result rows. Tests
 * that need altered data copy the database to a temporary file and edit the copy. They then point
 * the static SQLiteDataSet.Conexion at a read-only connection on that copy for the length of the
 * test and restore the shared connection afterwards.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Xunit;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.BD;

namespace Tests.IxveLin
{
    /// <summary>
    /// xUnit runs classes in the same collection one at a time, which matters because tests here
    /// swap the static shared connection.
    /// </summary>
    [Collection("BaseDatos")]
    public class DbDataSetTests
    {
        /// <summary>
        /// xUnit builds the class once per test; Abrir returns at once when
        /// Configuracion.ConexionAQ is already set, so only the first test opens the database.
        /// </summary>
        public DbDataSetTests()
        {
            BaseIxveLin.Abrir();
        }

        [Fact]
        public void I1_Recorrido_EofEsFalsoTrasElUltimoRegistro()
        {
            TDataSet nutrientes = new TablaNutriente();
            int leidos = 0;
            nutrientes.First();
            // Here Eof stays true while the cursor is on a record and turns false once Next moves
            // past the last one, so this loop reads every row.
            while (nutrientes.Eof)
            {
                // Nutrient ids are expected to run 0, 1, 2… in reading order, so the counter
                // doubles as the expected ID_NUT.
                Assert.Equal(leidos, nutrientes.FieldByName("ID_NUT").AsInteger);
                leidos++;
                nutrientes.Next();
            }
            Assert.Equal(108, leidos);
            // After the walk the cursor is past the end, and FieldByName gives null rather than
            // the last row's field.
            Assert.Null(nutrientes.FieldByName("ID_NUT"));
        }

        [Fact]
        public void I1_RecorridoPorRowid_LeeTambienLaUltimaFila()
        {
            // Six groups are expected with "Adultos" last, which shows the final row is read and
            // not dropped.
            TDataSet recomendaciones = new TablaComposicionRec();
            var grupos = new List<string>();
            recomendaciones.First();
            while (recomendaciones.Eof)
            {
                grupos.Add(recomendaciones.FieldByName("GRUPO").AsString);
                recomendaciones.Next();
            }
            Assert.Equal(6, grupos.Count);
            Assert.Equal("Adultos", grupos[5]);
        }

        [Fact]
        public void I1_TablaDeRecomendacionesSinFilas_SeAbreVacia()
        {
            // Emptying the copy's table checks that a table with no rows still opens, and that
            // First leaves Eof false with no current record.
            ConRecomendacionesTras("delete from ComposicionRec", recomendaciones =>
            {
                recomendaciones.First();
                Assert.False(recomendaciones.Eof);
                Assert.Null(recomendaciones.FieldByName("GRUPO"));
            });
        }

        [Fact]
        public void I1_RecorridoPorRowid_SaltaLasFilasBorradas()
        {
            // Deleting rowids 1 and 3 leaves gaps; the expected four groups show the walk skips
            // the missing rowids and carries on to the rows after them.
            ConRecomendacionesTras("delete from ComposicionRec where rowid in (1, 3)", recomendaciones =>
            {
                var grupos = new List<string>();
                for (recomendaciones.First(); recomendaciones.Eof; recomendaciones.Next())
                {
                    grupos.Add(recomendaciones.FieldByName("GRUPO").AsString);
                }
                Assert.Equal(new[] { "Niños y niñas", "Mujeres", "Lactantes", "Adultos" }, grupos);
            });
        }

        private static void ConRecomendacionesTras(string cambio, System.Action<TDataSet> prueba)
        {
            var copia = BaseIxveLin.ArchivoTemporal(".db");
            // Changes go to a copy so the database next to the test binaries stays intact for
            // every other test.
            File.Copy(Configuracion.BaseDatos, copia);
            // Pooling=false makes closing the connection release the file, so File.Delete at the
            // end can remove the copy.
            using (var conexion = new SQLiteConnection("Data Source=" + copia + ";Pooling=false"))
            {
                conexion.Open();
                new SQLiteCommand(cambio, conexion).ExecuteNonQuery();
            }
            // The shared connection is kept here and put back in finally, so a failing assertion
            // inside prueba cannot leave later tests reading the temporary copy.
            var compartida = SQLiteDataSet.Conexion;
            // Read Only=True is translated to SqliteOpenMode.ReadOnly, so the table under test
            // cannot alter the copy.
            SQLiteDataSet.Conexion = new SQLiteConnection("Data Source=" + copia + ";Pooling=false;Read Only=True");
            try
            {
                // The table is built only after the swap, while the copy's connection is in place.
                prueba(new TablaComposicionRec());
            }
            finally
            {
                SQLiteDataSet.Conexion = compartida;
                File.Delete(copia);
            }
        }

        [Fact]
        public void I1_LocatePorUnCampo_DejaElCursorEnElRegistroOPasadoElFinal()
        {
            TDataSet grupos = new TablaGrupoAlimentos();
            // A hit returns true and leaves the cursor on the matching record, whose other fields
            // FieldByName then reads.
            Assert.True(grupos.Locate("ID_GRUPO", 7));
            Assert.Equal(4, grupos.FieldByName("ID_GRUPO_P").AsInteger);
            Assert.Equal("Leches", grupos.FieldByName("NOMBRE").AsString);

            // A miss returns false and leaves the cursor past the end, the same state as after a
            // full walk: Eof false and fields null.
            Assert.False(grupos.Locate("ID_GRUPO", 99));
            Assert.False(grupos.Eof);
            Assert.Null(grupos.FieldByName("NOMBRE"));
        }

        [Fact]
        public void I1_LocatePorDosCampos_BuscaElAlimentoDeLaTabla()
        {
            TDataSet alimentos = new TablaComposicionAlimento();
            // The two key fields are joined with a semicolon and their values follow in the same
            // order, the text value already quoted. Food 1003 exists in table 2 but not in table
            // 1.
            Assert.True(alimentos.Locate("ID_TABLA;ID_ALM", 2, "'1003'"));
            Assert.Equal("Huevo entero, crudo", alimentos.FieldByName("NOMBRE").AsString);
            Assert.Equal(12.6m, alimentos.FieldByName("N2").AsDecimal);
            Assert.Equal(88, alimentos.FieldByName("PC").AsInteger);

            Assert.False(alimentos.Locate("ID_TABLA;ID_ALM", 1, "'1003'"));
        }

        [Fact]
        public void I1_LocateSinDosCamposEnLaClave_NoEncuentra()
        {
            TDataSet fuentes = new TablaRec();
            // One field name with two values does not match, and Locate reports false instead of
            // throwing.
            Assert.False(fuentes.Locate("ID_F_REC", new object[] { 1, "x" }));
        }

        [Fact]
        public void I1_FieldByNameDeCampoInexistente_DevuelveNull()
        {
            TDataSet nutrientes = new TablaNutriente();
            nutrientes.First();
            // An unknown field name gives null even with the cursor on a record.
            Assert.Null(nutrientes.FieldByName("NO_EXISTE"));
        }

        [Fact]
        public void I1_Consultar_GuardaLosRegistrosDeLaConsulta()
        {
            TDataSet alimentos = new TablaComposicionAlimento();
            // Consultar runs the given SQL and returns whether rows came back; the rows are kept
            // for RegistrosCount and FieldByNameList to read by index.
            Assert.True(alimentos.Consultar("select * from ComposicionAlimento where ID_TABLA = 2 and NOMBRE like '%fr%'"));
            Assert.Equal(1, alimentos.RegistrosCount());
            Assert.Equal("Fríjol rojo, crudo", alimentos.FieldByNameList(0, "NOMBRE").AsString);

            Assert.False(alimentos.Consultar("select * from ComposicionAlimento where NOMBRE like '%zzz%'"));
        }
    }
}
