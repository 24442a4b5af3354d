using System.Drawing;
using MenusPlus.Domain.Configuracion;

namespace TormeRa
{
    /// <summary>
    /// Opciones de los reportes guardadas en la configuración del usuario (Properties.Settings).
    /// </summary>
    public class OpcionesProyecto : IOpcionesProyecto
    {
        private static Properties.Settings Opciones => Properties.Settings.Default;

        public string ArchivoRemision
        {
            get => Opciones.ArchivoRemision;
            set => Opciones.ArchivoRemision = value;
        }

        public string RutaReportesBloque
        {
            get => Opciones.RutaReportesBloque;
            set => Opciones.RutaReportesBloque = value;
        }

        public string RutaGuardadoReporte
        {
            get => Opciones.RutaGuardadoReporte;
            set => Opciones.RutaGuardadoReporte = value;
        }

        /// <summary>
        /// Imagen que llevan las plantillas de los reportes.
        /// </summary>
        public Image ImagenPlantilla => Properties.Resources.logo5;

        public void Guardar()
        {
            Opciones.Save();
        }
    }
}
