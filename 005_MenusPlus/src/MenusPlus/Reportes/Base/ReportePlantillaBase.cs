/*
 * Gives report templates a private menu project, seeded with a copy of the global project's age
 * groups.
 */
using IxveLin.AnalisisQuimico;

namespace MenusPlus.Reportes.Base
{
	public class ReportePlantillaBase
	{
		protected CProyectoMenus ProyectoInterno;

		public ReportePlantillaBase()
		{
			this.ProyectoInterno = new CProyectoMenus(false);
			this.ProyectoInterno.GruposEtarios.Copiar(Configuracion.Proyecto.GruposEtarios);
			this.ProyectoInterno.NotificarCambioGrupos();
		}
	}
}
