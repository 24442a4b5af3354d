using System.ComponentModel;
using VelvaTix;
using IxveLin.AnalisisQuimico;

namespace IxveLin.Clases
{
    /// <summary>
    /// Método de cocción con su factor de conversión del peso neto al peso cocido.
    /// </summary>
    public class MetodoCoccion
    {
        public MetodoCoccion()
        {
        }

        public MetodoCoccion(CIACustomCliente cliente, string metodo, decimal factor)
        {
            Cliente = cliente;
            Metodo = metodo;
            Factor = factor;
        }

        /// <summary>
        /// Alimento cliente al que se aplica; null para un método de la lista de un alimento.
        /// </summary>
        [Browsable(false)]
        public CIACustomCliente Cliente { get; }

        public string Metodo { get; set; } = "";

        public decimal Factor { get; set; } = 1M;

        /// <summary>
        /// Copia método y factor; el cliente no cambia.
        /// </summary>
        public void Copiar(MetodoCoccion origen)
        {
            if (origen == null)
                return;
            Metodo = origen.Metodo;
            Factor = origen.Factor;
        }

        public void Cargar(CAttribParser datos)
        {
            Metodo = datos.ReadString("Metodo", "");
            Factor = datos.ReadDouble("Factor", 1M);
        }

        public void Guardar(CAttribParser datos)
        {
            datos["Metodo"] = Metodo;
            datos.SetValue("Factor", Factor);
        }

        public override string ToString() => $"{Metodo} ({Factor})";
    }
}
