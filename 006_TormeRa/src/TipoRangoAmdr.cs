namespace TormeRa
{
    /// <summary>
    /// Posición de un límite en un rango AMDR (GetAmdr): 0 el mínimo, 1 el máximo.
    /// </summary>
    public enum TipoRangoAmdr
    {
        MinimoRecomendado = 0,
        MaximoRecomendado = 1
    }
}
