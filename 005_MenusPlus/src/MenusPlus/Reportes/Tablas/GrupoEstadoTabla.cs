/*
 * Walks the report's selected age groups as FlexCel rows. Row i is the i-th selected name, looked
 * up in the project's groups. Moving onto a group makes it current both in the report project and
 * in the global configuration project, so computed variables refer to that group. The first visit
 * to a group triggers NotificarCambioGrupos and marks it as recalculated, while later visits only
 * switch the index.
 */
using IxveLin.Antro;
using IxveLin.Repositorios;
using FlexCel.Report;
using MenusPlus.Reportes.Menus;

namespace MenusPlus.Reportes.Tablas
{
	public class GrupoEstadoTabla : VirtualDataTableState
	{
        private int indiceGrupoActual;
		private ReporteWizard _reporte;
		private GrupoEtario GrupoActual => this.GetGrupoEtario(this.indiceGrupoActual);

		public GrupoEstadoTabla(VirtualDataTable aTableData, ReporteWizard reporte) : base(aTableData)
		{
			this._reporte = reporte;
		}

		public override object GetValue(int column)
		{
			GrupoEtario grupoActual = this.GetGrupoEtario(this.indiceGrupoActual);
			return Variables.VariableAsVariant(this.TableData.GetColumnName(column), grupoActual, false, "");
		}

		/// <summary>
		/// Random access by row reads that group directly, without making it the project's current
		/// group.
		/// </summary>
		public override object GetValue(int row, int column)
		{
			int x = row;
			GrupoEtario grupo = this.GetGrupoEtario(x);
			return Variables.VariableAsVariant(this.TableData.GetColumnName(column), grupo, false, "");
		}

		/// <summary>
		/// Stays on the last group instead of moving past it.
		/// </summary>
		public override void MoveNext()
		{
			if (this.indiceGrupoActual < this._reporte.GruposSeleccionados.Count - 1)
			{
				this.indiceGrupoActual++;
				//cargar un grupo 
				this.RecargarDatosGrupos();
			}
		}

		public override int RowCount => this._reporte.GruposSeleccionados.Count;

		/// <summary>
		/// The first group is loaded only when at least one is selected, because indexing an empty
		/// list would throw.
		/// </summary>
		public override void MoveFirst()
		{
			base.MoveFirst();
            this.indiceGrupoActual = 0;
			//cargar un grupo
			if (this._reporte.GruposSeleccionados.Count > 0)
				this.RecargarDatosGrupos();
		}

		private GrupoEtario GetGrupoEtario(int fila)
		{
			string nombreGrupo = this._reporte.GruposSeleccionados[fila];
			int indice = this._reporte.Proyecto.GruposEtarios.Indice(nombreGrupo);
			return this._reporte.Proyecto.GruposEtarios[indice];
		}

		/// <summary>
		/// The index is looked up separately in each project, since the two lists may order groups
		/// differently.
		/// </summary>
		private void RecargarDatosGrupos()
		{
			var nombre = this._reporte.GruposSeleccionados[this.indiceGrupoActual];
			var indice = this._reporte.Proyecto.GruposEtarios.Indice(nombre);
			var indiceGrupo = IxveLin.AnalisisQuimico.Configuracion.Proyecto.GruposEtarios.Indice(nombre);
			var grupo = this._reporte.Proyecto.GruposEtarios[indice];
			IxveLin.AnalisisQuimico.Configuracion.Proyecto.SetIndiceGrupo(indiceGrupo);
			if (!grupo.EstaRecargado)
			{
				this._reporte.Proyecto.IndiceGrupoActual = indice;
				this._reporte.Proyecto.NotificarCambioGrupos();
				grupo.EstaRecargado = true;
			}
			else
			{
				this._reporte.Proyecto.SetIndiceGrupo(indice);
			}
		}

	}
}
