using MenusPlus.Domain.Tipos;

namespace TormeRa.Licencia
{
    /// <summary>
    /// Tier with no numeric limits, reports enabled and no excluded actions; actions that list it
    /// in TiposLicencia (such as the groups view) run only with this tier.
    /// </summary>
    public class Empresarial : TipoLicencia
    {
        public override string Nombre => "Empresarial";

        public override int MaxMenus => -1;

        public override int MaxPersonas => -1;

        public override int MaxControles => -1;

        public override int MaxAlimentos => -1;

        public override int MaxPreparaciones => -1;

        public override int MaxSemanas => -1;

        public override bool UsarReportes => true;

        internal override AccionMenusPlus[] Incluye { get; } =
        {
        };

        internal override AccionMenusPlus[] Excluye { get; } =
        {
        };
    }
}
