using System.ComponentModel;
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;

namespace IxveLin.Clases.Porciones
{
    /// <summary>
    /// Porción bruta de un alimento cliente: la cantidad en su medida casera del peso bruto.
    /// Lee y escribe a través del cliente.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PorcionBruta : Porcion
    {
        public PorcionBruta(CIACustomCliente cliente)
        {
            Cliente = cliente;
        }

        [Browsable(false)]
        public CIACustomCliente Cliente { get; }

        public override decimal Cantidad
        {
            get => Cliente.Cantidad;
            set => Cliente.Cantidad = value;
        }

        public override MedidaCasera Medida
        {
            get => Cliente.MedidaCasera;
            set => Cliente.MedidaCasera = value;
        }
    }
}
