using System;
using System.Globalization;
using FlexCel.Core;

namespace MenusPlus.Reportes.Tipos
{
    public static class ValorCeldaUtil
    {
        /// <summary>
        /// A cell value as a decimal: numbers as they are, a formula by its result, text when it
        /// reads as a number (current culture first, then invariant); anything else gives valorDefecto.
        /// </summary>
        public static decimal ToDecimalDefault(this object valor, decimal valorDefecto)
        {
            if (valor is TFormula formula) valor = formula.Result;
            switch (valor)
            {
                case null:
                    return valorDefecto;
                case string texto:
                    if (decimal.TryParse(texto, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return d;
                    return decimal.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : valorDefecto;
                case bool _:
                    return valorDefecto;
                case IConvertible c:
                    try { return c.ToDecimal(CultureInfo.InvariantCulture); }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return valorDefecto; }
                default:
                    return valorDefecto;
            }
        }
    }
}
