namespace IxveLin.ItemArbol
{
    /// <summary>
    /// Cambio de posición de un grupo: IndiceAnterior es -1 para un grupo nuevo.
    /// </summary>
    public class CambioGrupos
    {
        public int IndiceNuevo { get; set; }
        public int IndiceAnterior { get; set; }
    }
}
