using System;
using System.Text;
using System.Diagnostics;

namespace VelvaTix
{
    /// <summary>
    /// Metodos estáticos para manipular log del OS
    /// </summary>
    public class LogUtil
    {
        /// <summary>
        /// Builds the message from the full ToString text, a Spanish heading, then the stack trace.
        /// For an exception that was never thrown the trace is null, and AppendLine writes only a
        /// line break.
        /// </summary>
        private static string Reporte(Exception ex)
        {
            StringBuilder StringBuilder = new StringBuilder();
            StringBuilder.AppendLine(ex.ToString());
            StringBuilder.AppendLine("Seguimiento de pila:");
            StringBuilder.AppendLine(ex.StackTrace);
            return StringBuilder.ToString();
        }
        /// <summary>
        /// Agrega una entrada de tipo error en el log del OS.
        /// </summary>
        /// <param name="ex">Excepción que se registrará</param>
        /// <remarks>
        /// Requiere permiso para Administrar el registro de eventos de este equipo.
        /// <para>Escribe en el Visor de eventos en la sección de Aplicación</para>
        /// </remarks> 
        public static void AgregarError(Exception ex)
        {
            // Nothing here catches a failed log write or a null ex, so both reach the caller.
            // AgregarAdvertencia behaves the same way and differs only in the entry type.
            EventLog eventLog = new EventLog();
            eventLog.Source = "Application";
            eventLog.WriteEntry(Reporte(ex), EventLogEntryType.Error);
        }

        /// <summary>
        /// Agrega una entrada de tipo advertencia en el log del OS.
        /// </summary>
        /// <param name="ex">Excepción que se registrará</param>
        /// <remarks>
        /// Requiere permiso para Administrar el registro de eventos de este equipo.
        /// <para>Escribe en el Visor de eventos en la sección de Aplicación</para>
        /// </remarks> 
        public static void AgregarAdvertencia(Exception ex)
        {
            EventLog eventLog = new EventLog();
            eventLog.Source = "Application";
            eventLog.WriteEntry(Reporte(ex), EventLogEntryType.Warning);
        }
    }

}
