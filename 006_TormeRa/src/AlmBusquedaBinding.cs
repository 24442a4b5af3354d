namespace TormeRa
{
    /// <summary>
    /// Enlace de las filas de alimentos encontrados (ComposicionAlimento) en el árbol de búsqueda;
    /// se arrastran al árbol de menús, cuyo enlace agrega el alimento al soltarlo.
    /// </summary>
    public class AlmBusquedaBinding : CustomBinding
    {
    }
}
