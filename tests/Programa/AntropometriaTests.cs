using System;
using System.IO;
using IxveLin.Antro.Indices;
using TormeRa.Antro;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Índices antropométricos sobre la base de referencia que se genera con la compilación
    /// (Datos/Antro.db), abierta como al iniciar el programa: DBHelper.Ruta y Global.Init.
    /// </summary>
    public class AntropometriaTests
    {
        private static readonly object Bloqueo = new object();

        private static void AbrirReferencia()
        {
            lock (Bloqueo)
            {
                if (DBHelper.Ruta != null) return;
                DBHelper.Ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Datos", "Antro.db");
                Global.Init(DBHelper.Ruta, 0, "NA", false);
            }
        }

        private static AnthropometricResult AlNacer(Gender sexo, decimal? peso, decimal? talla = null) =>
            AnthroComputation.GetAnthroResult(0m, sexo, peso, talla, true, false, null, null, null, null, AnthroMode.WHO);

        [Fact]
        public void T20_PuntajeZYPercentilAlNacer()
        {
            AbrirReferencia();
            var r = AlNacer(Gender.Boy, 3.35m, 49.88m);
            // LMS del niño al nacer: ((3.35/3.3464)^0.3487 - 1) / (0.3487 * 0.14602) = 0.007.
            Assert.Equal(0.01m, r.ZW4A);
            Assert.Equal(50.3m, r.PW4A);
            Assert.Equal(0m, r.ZLH4A);
        }

        [Fact]
        public void T20_PuntajeZALos27Meses()
        {
            AbrirReferencia();
            // Niña de 2 años y 3 meses (821 días) de pie, como la visita llama al cálculo.
            var r = AnthroComputation.GetAnthroResult(new DateTime(2022, 1, 15), new DateTime(2024, 4, 15), Gender.Girl, 11m, 88m, false, false, null, null, null, null, AnthroMode.WHO);
            // LMS de la niña a los 821 días: ((11/12.0961)^-0.3032 - 1) / (-0.3032 * 0.12471) = -0.77.
            Assert.Equal(-0.77m, r.ZW4A);
            // Peso para la talla de 88 cm: ((11/12.1478)^-0.3833 - 1) / (-0.3833 * 0.08899) = -1.14.
            Assert.Equal(-1.14m, r.ZW4LH);
        }

        [Fact]
        public void T20_LaBaseDeReferenciaEsLaIndicadaAlIniciar()
        {
            AbrirReferencia();
            var copia = Tests.IxveLin.BaseIxveLin.ArchivoTemporal(".db");
            File.Copy(DBHelper.Ruta, copia);
            try
            {
                DBHelper.DisposeConnection();
                Global.Init(copia, 0, "NA", false);
                Assert.Contains(copia, DBHelper.GetNewConnection().ConnectionString);
            }
            finally
            {
                DBHelper.DisposeConnection();
                Global.Init(DBHelper.Ruta, 0, "NA", false);
                File.Delete(copia);
            }
        }

        [Fact]
        public void CadaSexoSeEvaluaConSuPropiaTabla()
        {
            AbrirReferencia();
            // El mismo peso queda más alto para una niña, cuya mediana es 3.2322 kg.
            Assert.Equal(0.25m, AlNacer(Gender.Girl, 3.35m).ZW4A);

            var curvaNino = AnthroComputation.GetReferenceDataArrays(GraphIndicator.Weight4Age, GraphDisplayType.zScore, Gender.Boy, AnthroMode.WHO);
            var curvaNina = AnthroComputation.GetReferenceDataArrays(GraphIndicator.Weight4Age, GraphDisplayType.zScore, Gender.Girl, AnthroMode.WHO);
            Assert.Equal(3.3464, curvaNino.M[0], 4);
            Assert.Equal(3.2322, curvaNina.M[0], 4);
        }

        [Fact]
        public void SinSexoOConPesoMinimoElIndiceEsDesconocido()
        {
            AbrirReferencia();
            var sinSexo = AlNacer(Gender.Undefined, 3.35m);
            Assert.Equal(decimal.MinValue, sinSexo.ZW4A);
            Assert.Equal(-1m, sinSexo.AgeInDays);

            // Por debajo de 0.9 kg el peso no se evalúa.
            Assert.Equal(decimal.MinValue, AlNacer(Gender.Boy, 0.5m).ZW4A);
            // Sin fila de referencia (el brazo se mide desde los 91 días) tampoco hay puntaje.
            Assert.Equal(decimal.MinValue, AnthroComputation.GetAnthroResult(30m, Gender.Boy, 4m, null, true, false, null, 11m, null, null, AnthroMode.WHO).ZMUAC4A);
        }
    }
}
