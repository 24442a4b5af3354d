/*
 * Four plain data classes made only of auto-properties or public fields, with no behaviour; every
 * int is 0 and every string null until other code fills them in.
 */
namespace TormeRa.Importar.Menus
{
    public class GrupoTemp
    {
        public string NombreGrupo { get; set; }
        public bool Existente { get; set; }
        public int Columna { get; set; }
        public int IndexGrupo { get; set; }
    }

    public class ColumnasMenus
    {
        public int Menus { get; set; }
        public int Comidas { get; set; }
        public int Componentes { get; set; }
        public int Preparaciones { get; set; }
        public int Alimentos { get; set; }
        public int Peso { get; set; }
        public int TipoPeso { get; set; }
        public int CodigosAlimento { get; set; }
        public int Tablas { get; set; }
    }

    public class Nutriente
    {
        public int Id { get; set; }
        public int Columna { get; set; }
    }

    /// <summary>
    /// Unlike the other three, this class exposes public fields rather than properties.
    /// </summary>
    public class Opciones
    {
        public bool ImportarHojas;
        public string OmitirHojas;
        public int TablaAlimentos;
        public bool UsarAlimentosPersonalizados;
    }
}
