namespace IxveLin.Vistas
{
    /// <summary>
    /// Returns the nutrient quantity for the given index.
    /// </summary>
    public delegate decimal GetCantNutrienteEvent(int index);
}
