/*
 * Declares the abstract members each license type must supply: a display name, six integer limits,
 * a reports flag and two internal arrays of included and excluded actions, which Personal fills
 * with fixed values.
 */
using MenusPlus.Domain.Tipos;

namespace TormeRa.Licencia
{
    public abstract class TipoLicencia
    {
        public abstract string Nombre { get; }
        public abstract int MaxMenus { get; }
        public abstract int MaxPersonas { get; }
        public abstract int MaxControles { get; }
        public abstract int MaxAlimentos { get; }
        public abstract int MaxPreparaciones { get; }
        public abstract int MaxSemanas { get; }
        public abstract bool UsarReportes { get; }

        internal abstract AccionMenusPlus[] Incluye { get; }

        internal abstract AccionMenusPlus[] Excluye { get; }
    }
}
