using System;
using System.Globalization;

/// <summary>
/// Utilidades numéricas: redondeo y truncamiento con los dígitos configurados en el proyecto.
/// </summary>
public static class MathUtil
{
    /// <summary>
    /// Decimales que se conservan al truncar valores calculados.
    /// </summary>
    public static int TruncateDigits = 3;

    /// <summary>
    /// Decimales que se muestran.
    /// </summary>
    public static int DisplayDigits = 2;

    /// <summary>
    /// Decimales del peso neto.
    /// </summary>
    public static int DecimalesPesoNeto = 3;

    /// <summary>
    /// Decimales del peso servido (cocido).
    /// </summary>
    public static int DecimalesPesoServido = 2;

    /// <summary>
    /// Decimales de los costos.
    /// </summary>
    private const int DecimalesCosto = 2;

    /// <summary>
    /// Trunca hacia cero dejando el número de decimales indicado: 1.2399 con 2 da 1.23.
    /// </summary>
    public static decimal Truncar(this decimal valor, int decimales)
    {
        decimal factor = Potencia(decimales);
        return Math.Truncate(valor * factor) / factor;
    }

    public static decimal Truncar(this decimal valor)
    {
        return Truncar(valor, TruncateDigits);
    }

    public static decimal TruncarDecimal(this decimal valor)
    {
        return Truncar(valor, TruncateDigits);
    }

    public static decimal? TruncarDecimal(this decimal? valor)
    {
        return valor.HasValue ? TruncarDecimal(valor.Value) : (decimal?)null;
    }

    public static decimal TruncarPeso(this decimal valor)
    {
        return Truncar(valor, DecimalesPesoNeto);
    }

    /// <summary>
    /// Redondea al número de decimales indicado; los medios se alejan de cero.
    /// </summary>
    public static decimal Round_nDec(this decimal valor, int decimales)
    {
        return Math.Round(valor, decimales, MidpointRounding.AwayFromZero);
    }

    public static decimal RedondearDecimal(this decimal valor)
    {
        return Round_nDec(valor, DisplayDigits);
    }

    public static decimal? RedondearDecimal(this decimal? valor)
    {
        return valor.HasValue ? RedondearDecimal(valor.Value) : (decimal?)null;
    }

    public static decimal RedondearPeso(this decimal valor)
    {
        return Round_nDec(valor, DecimalesPesoNeto);
    }

    public static decimal RedondearPesoServido(this decimal valor)
    {
        return Round_nDec(valor, DecimalesPesoServido);
    }

    public static decimal RedondearCosto(this decimal valor)
    {
        return Round_nDec(valor, DecimalesCosto);
    }

    /// <summary>
    /// Redondea la diferencia que falta o sobra respecto de un rango a los decimales mostrados.
    /// </summary>
    public static decimal RedondearResiduo(this decimal valor)
    {
        return Round_nDec(valor, DisplayDigits);
    }

    /// <summary>
    /// El valor redondeado a los decimales mostrados, como texto sin ceros finales.
    /// </summary>
    public static string RedondearEnCadena(this decimal valor)
    {
        return RedondearDecimal(valor).ToString("G29");
    }

    /// <summary>
    /// Indica si el valor está entre los dos límites, incluidos; los límites pueden darse en
    /// cualquier orden.
    /// </summary>
    public static bool InRange(decimal valor, decimal limite1, decimal limite2)
    {
        return valor >= Math.Min(limite1, limite2) && valor <= Math.Max(limite1, limite2);
    }

    /// <summary>
    /// Convierte un valor a entero; si es null o no se puede convertir retorna el valor por defecto.
    /// </summary>
    public static int ToIntDef(this object valor, int def)
    {
        if (valor == null || valor is DBNull)
        {
            return def;
        }
        try
        {
            return Convert.ToInt32(valor, CultureInfo.InvariantCulture);
        }
        catch
        {
            return def;
        }
    }

    /// <summary>
    /// Nuevo peso de un hijo cuando el peso total de su contenedor cambia en dif: el hijo recibe
    /// la parte de dif proporcional a su peso (o una parte igual entre cantidad hijos si el total
    /// anterior era cero). Lo que cambió se suma a modificado.
    /// </summary>
    public static decimal GetNuevoValorProporcionalPeso(decimal valorAnterior, decimal valorHijo, decimal dif, int cantidad, ref decimal modificado)
    {
        decimal parte;
        if (valorAnterior != 0)
        {
            parte = dif * valorHijo / valorAnterior;
        }
        else
        {
            parte = cantidad != 0 ? dif / cantidad : 0;
        }
        decimal nuevo = TruncarPeso(valorHijo + parte);
        modificado += nuevo - valorHijo;
        return nuevo;
    }

    private static decimal Potencia(int decimales)
    {
        decimal factor = 1;
        for (int i = 0; i < decimales; i++)
        {
            factor *= 10;
        }
        return factor;
    }
}
