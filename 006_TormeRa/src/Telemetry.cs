using System;
using System.IO;
using IxveLin.Extensiones;

/// <summary>
/// Registro de eventos y excepciones de la aplicación en el archivo Telemetria.log de la carpeta
/// local del usuario. Un fallo al escribir no interrumpe el programa.
/// </summary>
public static class Telemetry
{
    private static readonly object _lock = new object();

    public static void TrackException(Exception ex)
    {
        if (ex == null) return;
        Escribir("Excepción", ex.ToString());
    }

    public static void TrackEvent(string evento)
    {
        Escribir("Evento", evento);
    }

    private static void Escribir(string tipo, string texto)
    {
        try
        {
            lock (_lock)
            {
                File.AppendAllText(MPUtil.ArchivoLocalUser("Telemetria.log"),
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{tipo}] {texto}{Environment.NewLine}");
            }
        }
        catch (Exception)
        {
        }
    }
}
