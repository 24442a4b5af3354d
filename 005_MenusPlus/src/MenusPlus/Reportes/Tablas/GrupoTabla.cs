/*
 * Virtual FlexCel table listing the report's selected age groups. Its columns come from the
 * Columnas list, and each state it creates is a new GrupoEstadoTabla that walks the groups.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using IxveLin.AnalisisQuimico;
using IxveLin.Repositorios;
using FlexCel.Report;
using MenusPlus.Reportes.Menus;
using VCLClasses;

namespace MenusPlus.Reportes.Tablas
{
	public class GrupoTabla : VirtualDataTable
	{
		/// <summary>
		/// A column's position in this list is its index for GetColumn and GetColumnName; an
		/// unknown name gives -1.
		/// </summary>
		public List<string> Columnas { get; } = new List<string>();

		public GrupoTabla(string aTableName, VirtualDataTable aCreatedBy, ReporteWizard reporte) : base(aTableName, aCreatedBy)
		{
			this._reporte = reporte;
		}

		/// <summary>
		/// Sort and links are ignored; each call returns a new cursor starting on the first group.
		/// </summary>
		public override VirtualDataTableState CreateState(string sort, TMasterDetailLink[] masterDetailLinks, TSplitLink splitLink)
		{
			return new GrupoEstadoTabla(this, this._reporte);
		}

		public override int GetColumn(string columnName)
		{
			return this.Columnas.IndexOf(columnName);
		}

		public override string GetColumnName(int columnIndex)
		{
			return this.Columnas[columnIndex];
		}

		public override string GetColumnCaption(int columnIndex)
		{
			return this.Columnas[columnIndex];
		}

		public override CultureInfo Locale => CultureInfo.CurrentCulture;

		public override int ColumnCount => this.Columnas.Count;

		private ReporteWizard _reporte;

		public DataTable CrearTabla()
		{
			var tabla = new DataTable(this.TableName);
			this.AgregarColumnas(tabla);
			return tabla;
		}

		/// <summary>
		/// Replaces any existing columns with one string column per entry of Columnas, in order.
		/// </summary>
		public void AgregarColumnas(DataTable tabla)
		{
			tabla.Columns.Clear();
			int count = this.Columnas.Count;

			for (int i = 0; i < count; i++)
				tabla.Columns.Add(this.Columnas[i]);

		}

	}
}
