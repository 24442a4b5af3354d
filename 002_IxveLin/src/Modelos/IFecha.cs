/*
 * Declares the contract for objects that carry a settable date.
 */
using IxveLin.Clases;
using System;

namespace IxveLin.Modelos
{
    public interface IFecha
    {
        DateTime Fecha { get; set; }
    }
}
