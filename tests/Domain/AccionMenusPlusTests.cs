using MenusPlus.Domain.Tipos;
using VelvaTix;
using Xunit;

namespace Tests.Domain
{
    public class AccionMenusPlusTests
    {
        // D3: each action shows its label; actions without one show their own name.
        [Fact]
        public void D3_EtiquetasDeLasAcciones()
        {
            Assert.Equal("Reporte lista de mercado", AccionMenusPlus.ReporteListaMercado.GetDescription());
            Assert.Equal("Precios de alimentos", EnumUtil.GetEnumDescription(AccionMenusPlus.PreciosAlimentos));
            Assert.Equal("Guardar", AccionMenusPlus.Guardar.GetDescription());
        }
    }
}
