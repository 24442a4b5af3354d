namespace TormeRa
{
    /// <summary>
    /// Identificadores (ID_GRUPO de GrupoAlimentos) de los grupos de alimentos de las tablas de
    /// composición que tienen un grupo de intercambio propio en las listas GABA.
    /// </summary>
    public static class CIGrupoAlimentos
    {
        public const int PanPapasCereales = 1;
        public const int FrutasFruitos = 2;
        public const int VegetalesExcedentarios = 3;
        public const int LecheYEquivalentes = 4;
        public const int LegProFullFetePatE = 5;
        public const int GrasasYAceites = 6;
        public const int CereaTuberosPapaA = 10;
        public const int AzucarMieles = 11;
    }
}
