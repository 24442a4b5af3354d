/*
 * Virtual FlexCel table whose columns are every variable name in Variables.ListaVariablesTodas. A
 * DataTable holds only that schema, never any rows. Row counts and values come from whoever
 * handles the events on the single State object, which CreateState hands out every time. That
 * means all readers share one cursor and one set of handlers. Data is either the chemical data
 * given at construction or, when that is null, whatever OnValorActual returns at the time it is
 * read.
 */
using System;
using System.Data;
using System.Globalization;
using IxveLin.AnalisisQuimico;
using IxveLin.Repositorios;
using FlexCel.Report;
using VCLClasses;

namespace MenusPlus.Reportes.Tablas
{
	public class NodoVirtualDataSource : VirtualDataTable
	{

		private CIACQuimica FData;
		private string[] FColumnCaptions;
		/// <summary>
		/// Holds the schema only; the column order here defines the column indices.
		/// </summary>
		public DataTable Tabla;
		public NodoVirtualDataSourceState State;

		public DataTable CrearTabla(string nombreTabla)
		{

			var tabla = new DataTable(nombreTabla);
			this.AgregarColumnas(tabla);
			return tabla;
		}

		public void AgregarColumnas(DataTable tabla)
		{

			tabla.Columns.Clear();
			TStringList varlist = Variables.ListaVariablesTodas;
			int count = varlist.Count;

			for (int i = 0; i < count; i++)
				tabla.Columns.Add(varlist[i]);

		}

		public NodoVirtualDataSource(VirtualDataTable createdBy, CIACQuimica data, string[] columnCaptions, string tableName) : base(tableName, createdBy)

		{
			FData = data;
			FColumnCaptions = columnCaptions;
			this.Tabla = CrearTabla(tableName);
			this.State = new NodoVirtualDataSourceState(this) { Tabla = this.Tabla };
		}

		public NodoVirtualDataSource(CIACQuimica data, string tableName) : base(tableName, null)
		{
			FData = data;
			FColumnCaptions = null;
			this.Tabla = CrearTabla(tableName);
			this.State = new NodoVirtualDataSourceState(this) { Tabla = this.Tabla };
		}

		public override int ColumnCount
		{
			get
			{
				return Tabla.Columns.Count;
			}
		}

		/// <summary>
		/// The name is trimmed first, so " Energia " matches "Energia"; a null name or no match
		/// gives -1.
		/// </summary>
		public override int GetColumn(string columnName)
		{

			if (columnName == null)
				return -1;

			columnName = columnName.Trim();
			return Tabla.Columns.IndexOf(columnName);
		}

		public override string GetColumnName(int columnIndex)
		{

			return Tabla.Columns[columnIndex].ColumnName;

		}

		public override string GetColumnCaption(int columnIndex)
		{

			return Tabla.Columns[columnIndex].ColumnName;

		}

		public override CultureInfo Locale => CultureInfo.CurrentCulture;
		
		/// <summary>
		/// Returns the same State instance every time, instead of creating a new one.
		/// </summary>
		public override VirtualDataTableState CreateState(string sort, TMasterDetailLink[] masterDetailLinks, TSplitLink splitLink)
		{
			
			return this.State;
		}

		/// <summary>
		/// Falls back to the delegate only when no data was given; it yields null if neither exists
		/// or the result is not a CIACQuimica.
		/// </summary>
		public CIACQuimica Data => this.FData ?? (this.OnValorActual?.Invoke() as CIACQuimica);


		public ValorActualDelegate OnValorActual { get; set; }

        private int indice;
        public int Indice
        {
            get { return indice; }
            set { indice = value; }
        }
        /// <summary>
        /// With no filter, it returns a new source bound to the data current now, with a fresh
        /// State that has no handlers, so its RowCount is 0 until handlers are attached. Any filter
        /// goes to FlexCel's own filtering.
        /// </summary>
        public override VirtualDataTable FilterData(string newDataName, string rowFilter)
		{

			if (string.IsNullOrEmpty(rowFilter))
				return new NodoVirtualDataSource(this, this.Data, FColumnCaptions, TableName);
			else
				return base.FilterData(newDataName, rowFilter);

		}

	}
}
