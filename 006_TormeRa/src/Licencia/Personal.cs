/*
 * Defines a concrete license type that reports the name "Profesional", returns -1 for each of its
 * six numeric limits and true for reports. It adds no actions through Incluye and lists two in
 * Excluye.
 */
using MenusPlus.Domain.Tipos;

namespace TormeRa.Licencia
{
    public class Personal : TipoLicencia
    {
        public override string Nombre
        {
            get
            {
                return "Profesional";
            }
        }

        public override int MaxMenus
        {
            get
            {
                // Every Max property in this class returns the same -1, so code reading these
                // limits must handle -1 rather than a positive count.
                return -1;
            }
        }

        public override int MaxPersonas
        {
            get
            {
                return -1;
            }
        }

        public override int MaxControles
        {
            get
            {
                return -1;
            }
        }

        public override int MaxAlimentos
        {
            get
            {
                return -1;
            }
        }

        public override int MaxPreparaciones
        {
            get
            {
                return -1;
            }
        }

        public override int MaxSemanas
        {
            get
            {
                return -1;
            }
        }

        public override bool UsarReportes
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Initialized to an empty array rather than null, so code iterating Incluye gets zero
        /// items.
        /// </summary>
        internal override AccionMenusPlus[] Incluye { get; } =
        {
        };

        /// <summary>
        /// Holds two actions, VerAyudaComandosPorVoz and ExportarReportes.
        /// </summary>
        internal override AccionMenusPlus[] Excluye { get; } =
        {
            AccionMenusPlus.VerAyudaComandosPorVoz,
            AccionMenusPlus.ExportarReportes
        };
   }
}
