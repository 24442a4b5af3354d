/*
 * Declares the contract for price data: contractor code, unit quantity, price and price date.
 */
using System;

namespace IxveLin.Modelos
{
    public interface IPrecioFuente
    {
        string CodigoContratista { get; set; }

        decimal CantUnidad { get; set; }

        decimal Precio { get; set; }

        DateTime FechaPrecio { get; set; }
    }
}
