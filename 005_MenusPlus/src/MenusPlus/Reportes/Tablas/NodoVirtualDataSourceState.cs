/*
 * Lets outside code supply a virtual table's contents through events instead of overriding it.
 * Each request raises an event carrying the table name, and the handler fills in the answer on the
 * event args. With no handler attached, the table reports zero rows, returns null values and
 * ignores moves.
 */
using System;
using System.Data;
using IxveLin.AnalisisQuimico;
using FlexCel.Report;

namespace MenusPlus.Reportes.Tablas
{
	public class StringEventArgs : EventArgs
	{
		public string Value { get; set; }

		public StringEventArgs(string value)
		{
			this.Value = value;
		}
	}

	/// <summary>
	/// NumeroRegistros starts at 0 and is set by the row-count handler.
	/// </summary>
	public class TablaEventArgs : EventArgs
	{
		public string NombreTabla { get; set; }

		public int NumeroRegistros { get; set; }

		public TablaEventArgs(string value)
		{
			this.NombreTabla = value;
		}
	}

	public class ColumnaEventArgs : EventArgs
	{
		public string Tabla { get; set; }

		public int Columna { get; set; }

		/// <summary>
		/// Filled by the handler; it stays null if the handler sets nothing.
		/// </summary>
		public object Valor { get; set; }

		public ColumnaEventArgs(string tabla, int columna)
		{
			this.Tabla = tabla;
			this.Columna = columna;
		}
	}

	public class FilaColumnaEventArgs : ColumnaEventArgs
	{
		public int Fila { get; set; }

		public FilaColumnaEventArgs(string tabla, int fila, int columna) : base(tabla, columna)
		{
			this.Fila = fila;
		}
	}

	public class NodoVirtualDataSourceState : VirtualDataTableState
	{
		/// <summary>
		/// Supplies the table name sent with every event; it must be set before any event is
		/// raised.
		/// </summary>
		public DataTable Tabla;

		public NodoVirtualDataSourceState(NodoVirtualDataSource aTableData) : base(aTableData)
		{
		}

		public CIACQuimica Data => ((NodoVirtualDataSource)TableData).Data;

		/// <summary>
		/// Example: a handler that sets NumeroRegistros to 7 makes FlexCel read 7 rows.
		/// </summary>
		public override int RowCount
		{
			get
			{
				if (this.OnRowCount == null)
				{
					return 0;
				}

				var args = new TablaEventArgs(this.Tabla.TableName);
				this.OnRowCount?.Invoke(this, args);
				return args.NumeroRegistros;
			}
		}

		/// <summary>
		/// Reads the current row, as tracked by the handlers for moves.
		/// </summary>
		public override object GetValue(int column)
		{
			if (this.OnGetValue == null)
			{
				return null;
			}
			var tablaEventArgs = new ColumnaEventArgs(this.Tabla.TableName, column);
			this.OnGetValue?.Invoke(this, tablaEventArgs);
			return tablaEventArgs.Valor;

		}

		/// <summary>
		/// Reads a given row directly, without moving the cursor.
		/// </summary>
		public override object GetValue(int row, int column)
		{
			if (this.OnGetValueRow == null)
			{
				return null;
			}
			var filaColumnaEventArgs = new FilaColumnaEventArgs(this.Tabla.TableName, row, column);
			this.OnGetValueRow?.Invoke(this, filaColumnaEventArgs);
			return filaColumnaEventArgs.Valor;
		}

		public event EventHandler<TablaEventArgs> OnRowCount;

		public event EventHandler<ColumnaEventArgs> OnGetValue;

		public event EventHandler<FilaColumnaEventArgs> OnGetValueRow;

		public event EventHandler<StringEventArgs> OnMoveFirst;

		public event EventHandler<StringEventArgs> OnMoveNext;

		/// <summary>
		/// The cursor position is kept entirely by the handlers; this class stores none.
		/// </summary>
		public override void MoveFirst()
		{
			this.OnMoveFirst?.Invoke(this, new StringEventArgs(this.Tabla.TableName));
		}

		public override void MoveNext()
		{
			this.OnMoveNext?.Invoke(this, new StringEventArgs(this.Tabla.TableName));
		}
	}
}
