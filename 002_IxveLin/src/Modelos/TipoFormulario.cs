namespace MenusPlus.App.Tipos
{
    /// <summary>
    /// Ventana de la aplicación en la que se seleccionó un elemento (historial de navegación).
    /// </summary>
    public enum TipoFormulario
    {
        MenusPlus
    }
}
