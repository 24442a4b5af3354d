/*
 * Carries a food's source and code numbers together with a decimal amount as one copyable value.
 */
namespace IxveLin.Modelos
{
    public struct CDatosAlimento
    {
        public int Fuente;
        public int Codigo;
        public decimal Cantidad;

        public CDatosAlimento(int fuente, int codigo, decimal cant)
        {
            this.Fuente  = fuente;
            this.Codigo  = codigo;
            this.Cantidad = cant;
        }
    }
}
