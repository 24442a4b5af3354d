/*
 * Project options: file and folder paths, a template image, and a save operation.
 */
namespace MenusPlus.Domain.Configuracion
{
    public interface IOpcionesProyecto
    {
        string ArchivoRemision { get; set; }

        string RutaReportesBloque { get; set; }

        string RutaGuardadoReporte { get; set; }

        System.Drawing.Image ImagenPlantilla { get; }

        void Guardar();
    }
}
