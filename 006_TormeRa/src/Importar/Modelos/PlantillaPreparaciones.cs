/*
 * Import settings for preparations. UsarAlimentosPersonalizados starts as true and TablaPorDefecto
 * starts non-null, so a new instance is not all defaults.
 */
namespace TormeRa.Importar.Modelos
{
    public class PlantillaPreparaciones
    {
        public string RutaArchivo { get; set; }
        public bool UsarAlimentosPersonalizados { get; set; } = true;
        public int Preparacion { get; set; }
        public int Alimento { get; set; }
        public int PesoNeto { get; set; }
        public int Codigo { get; set; }
        public int TablaAlimento { get; set; }
        public string TablaPorDefecto { get; set; } = "";
        public int TipoPeso { get; set; }
    }
}
