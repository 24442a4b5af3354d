/*
 * Imports a spreadsheet laid out as a food-frequency grid into the current project, adding one
 * menu per data row with one entry per food column. ValidarArchivo checks the labels in column 1,
 * rows 5 to 8. ProcesarArchivo opens the workbook and calls _ProcesarArchivo, which first reads
 * the food columns through ObtenerAlimentos and then walks the rows from 9 down. ObtenerAlimentos
 * classifies each column with ProcesarAlimentoTemp, and that choice decides how every row's amount
 * is added. Foods missing from the standard tree are kept in lstAlmNoExistentes and written as
 * annotations. The NuevoAlimento override uses the same lookup through PAlimentoEstandar and
 * CrearNewAlmEstandar.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using TormeRa.Clases.Importar;
using TormeRa.Dialogos;
using EvleLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa
{
/// <summary>
/// One food column of the sheet: its name, code and weight come from rows 6, 7 and 8.
/// ProcesarAlimentoTemp sets TipoAlm and AlmAdicional, which decide how each row's amount is added.
/// </summary>
public class AlimentoFFQ
{
	public string NombreAlimento { get; set; }
	public string Codigo { get; set; }
	/// <summary>
	/// Multiplier for every row's cell in this column; it is 0 when the row-8 cell is blank or not
	/// numeric.
	/// </summary>
	public decimal Peso { get; set; }
	public string Descripcion { get; set; }

	public int Columna { get; set; }
	public int Fila { get; set; }


	public enumTipoAlm TipoAlm { get; set; }
	public CIAFuenteCQ AlmAdicional { get; set; }
}

public class ImportarFormatoFFQBase : ExtraerMenu
{

	/// <summary>
	/// Gives an empty string for anything that is not a CIAAlimento, so the code comparison in the
	/// lookups has a string to trim for those entries.
	/// </summary>
	Func<CIACustomAlimento, string> GetCodContratista = (CIACustomAlimento _alm) =>
	{
		CIAAlimento alimento = _alm as CIAAlimento;
		if (alimento != null)
			return alimento.CodigoContratista;
		else
			return "";
	};



	public ImportarFormatoFFQBase(DlgProcesandoHoja dlgProcesandoHoja)
		: base(dlgProcesandoHoja)
	{ }



	/// <summary>
	/// Returns false when an error message is collected or when any exception is thrown. Exceptions
	/// are swallowed without showing a message.
	/// </summary>
	public bool ProcesarArchivo(string nombreArchivoExcel)
	{
		try
		{
			string msgError = "";
			XlsFile xls = new XlsFile();
			xls.Open(nombreArchivoExcel);
			_ProcesarArchivo(xls, ref msgError);
			if (msgError.Length > 0)
			{
				FormUtil.MensajeAlerta("Error al procesar el archivo Excel. " + msgError, "Importar formato FFQ");
				return false;
			}
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// The header columns are read and classified before any row, so every row uses the same column
	/// list. Data rows start at 9, just below the weight row.
	/// </summary>
	public void _ProcesarArchivo(XlsFile libro, ref string msgError)
	{


		List<AlimentoFFQ> alimentos = ObtenerAlimentos(libro, ref msgError);

		int fila = 9;
		int columna = 1;
		int numFilas = libro.RowCount;
		object value = null;
		decimal cantidad = 0;

		try
		{
			// The flag stays set for the whole loop and is reset in the finally block, even when
			// adding an entry throws.
			IxveLin.AnalisisQuimico.Configuracion.EstaCargando = true;


			while (fila <= numFilas)
			{
				value = libro.GetCellValue(fila, columna);
				if (value != null)
				{
					NuevoMenu(GetString(value));//Agregar Comida

					// Takes the last plan node as the menu just added, which relies on NuevoMenu
					// appending to ProyectoImp.Planes.
					CIAPlanAlimentacion planAlimentacion = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;

					foreach (AlimentoFFQ alm in alimentos)
					{
						// For example, a cell value of 2 with Peso 150 gives 300. A blank cell
						// gives 0, and the entry is still added with that amount.
						cantidad = GetDecimal(libro.GetCellValue(fila, alm.Columna)) * alm.Peso;

						CIAContenedorDieta cont = planAlimentacion.Dieta;
						CIACustomCliente alimento = null;
						// A column whose type matches none of the three cases adds nothing for
						// this row.
						switch (alm.TipoAlm)
						{
							case enumTipoAlm.AlmAdicional:
								alimento = PlanAlimentacion.Alimentos.AgregarCliente(alm.AlmAdicional, 0, true);
								alimento.Porcion = "";
								alimento.Descripcion = "";
								((CIADummyFuenteCQ)alimento).PesoNeto = cantidad;
								cont.Asociar(alimento);
								break;
							case enumTipoAlm.AlmICBF:
								// The fixed 8 is passed to AgregarCliente together with the sheet
								// code, the same as in NuevoAlimento.
								int _codigoAlimento = 8;
								alimento = PlanAlimentacion.Alimentos.AgregarCliente(_codigoAlimento, alm.Codigo, 0, true);
								alimento.Porcion = "";
								alimento.Descripcion = "";
								((CIADummyFuenteCQ)alimento).PesoNeto = cantidad;
								cont.Asociar(alimento);
								break;

							case enumTipoAlm.Anotacion:
								cont.AgregarAnotacion(alm.NombreAlimento, cantidad.ToString());
								break;
						}
					}
				}
				fila++;
			}
		}
		finally
		{
			IxveLin.AnalisisQuimico.Configuracion.EstaCargando = false;
		}
	}

	/// <summary>
	/// Scans columns 2 to ColCount on the header rows. A column counts when either its code (row 7)
	/// or its weight (row 8) is non-null, and its name comes from row 6. Each column found is
	/// classified right away.
	/// </summary>
	private List<AlimentoFFQ> ObtenerAlimentos(XlsFile libro, ref string msgError)
	{
		List<AlimentoFFQ> lstAlm = new List<AlimentoFFQ>();
		int columna = 2;
		int numCols = libro.ColCount;
		int fila = 7;
		object _cod = null;
		object _peso = null;

		while (columna <= numCols)
		{
			_cod = libro.GetCellValue(fila, columna);
			_peso = libro.GetCellValue(fila + 1, columna);

			if (_cod != null || _peso != null)
			{
				AlimentoFFQ alm = new AlimentoFFQ()
				{
					NombreAlimento = GetString(libro.GetCellValue(fila - 1, columna)),
					Codigo = GetString(_cod),
					Peso = GetDecimal(_peso),
					Columna = columna
				};
				lstAlm.Add(alm);
				ProcesarAlimentoTemp(alm);
			}
			columna++;
		}
		return lstAlm;
	}


	/// <summary>
	/// A code that parses to an integer of 1 or more makes the column AlmICBF. Anything else (text,
	/// empty, 0 or negative) is looked up in the standard tree. If the tree list is null, TipoAlm
	/// is left unchanged.
	/// </summary>
	private void ProcesarAlimentoTemp(AlimentoFFQ _alm)
	{
		int valInt = 0;
		int.TryParse(_alm.Codigo, out valInt);

		if (valInt < 1)//Es alimento con código
		{
			string nombre = _alm.NombreAlimento;
			string codigo = _alm.Codigo;
			string descripcion = _alm.Descripcion;



			CIAFuenteCQ almEstandar = null;

			// The name is trimmed and, when Posfijo is set, becomes for example "Arroz" plus "- "
			// plus Posfijo. The name search and the new food both use this form.
			nombre = Posfijo == "" ? nombre.Trim() : nombre.Trim() + "- " + Posfijo;
			string _codigoAlimento = codigo?.Trim().ToLower();

			LItemArbol lstEstandar = ArbolUtil.GetEstandarCQ();
			if (lstEstandar != null)
			{
				CIAItemArbol item = null;

				// Searches by contractor code only when the code is non-empty and not "0".
				// Searches by name only when the code is empty or "0". So a code like "A12" that
				// matches nothing is never retried by name.
				if (codigo != null && _codigoAlimento.Length > 0 && !_codigoAlimento.Equals("0"))
					item = lstEstandar.FirstOrDefault(i => (i as CIAAlimento).CodigoContratista.Trim().ToLower().Equals(_codigoAlimento));

				if (codigo == null || _codigoAlimento.Length == 0 || _codigoAlimento.Equals("0"))
				{
					if (item == null)
						item = lstEstandar.FirstOrDefault(i => i.Nombre.ToLower().Trim().Equals(nombre.ToLower().Trim()));
				}


				// A match that is a CIAFuenteCQ makes the column AlmAdicional. Without one, a new
				// food is prepared below.
				if (item != null)
				{
					almEstandar = item as CIAFuenteCQ;
					if (almEstandar != null)
					{
						_alm.TipoAlm = enumTipoAlm.AlmAdicional;
						_alm.AlmAdicional = almEstandar;
					}
				}

				if (almEstandar == null)
				{
					CIAAlimento almNew = new CIAAlimento()
					{
						Nombre = nombre,
						FFechaPrecio = DateTime.Now,
						Contratista = "",
						CodigoContratista = codigo,
						Descripcion = descripcion
					};
					almNew.SetID(Guid.NewGuid());


					NewAlmEstandar alimento = null;
					string cod = codigo.Trim();
					// ConsultarEnAlmNoExistentes decides whether the pending list is searched by
					// code. The name search runs as the fallback.
					if (ConsultarEnAlmNoExistentes(cod))//Solo si se debe realizar la consulta x Codigo
						alimento = lstAlmNoExistentes.FirstOrDefault(i => GetCodContratista(i.Alimento).Trim().Equals(cod));

					if (alimento == null)
						alimento = lstAlmNoExistentes.FirstOrDefault(i => i.Alimento.Nombre.Equals(almNew.Nombre));



					if (alimento == null)
					{

						// PesoNeto is 0 because no row quantity is known while the header is read;
						// the rows add their amounts as annotations.
						NewAlmEstandar newAlmEstandar = new NewAlmEstandar()
						{
							PesoNeto = 0,
							Alimento = almNew,
							AlimentoAnterior = almNew,
							Nombre = almNew.Nombre,
							Descripcion = almNew.Descripcion
						};

						lstAlmNoExistentes.Add(newAlmEstandar);


						// Both branches mark the column as Anotacion. Only the first occurrence of
						// a code or name adds a pending entry, so duplicates reuse it.
						_alm.TipoAlm = enumTipoAlm.Anotacion;
						return;
					}
					else
					{
						_alm.TipoAlm = enumTipoAlm.Anotacion;
						return;
					}
				}
			}

		}
		else
		{
			_alm.TipoAlm = enumTipoAlm.AlmICBF;
		}

	}


	/// <summary>
	/// Null or a failing ToString gives "", so callers can call Trim and Length without null
	/// checks.
	/// </summary>
	private static string GetString(object value)
	{
		try
		{
			if (value == null) return "";
			else return value.ToString();
		}
		catch
		{
			return "";
		}

	}
	/// <summary>
	/// Null or a value Convert.ToDecimal rejects gives 0. String conversion follows the current
	/// culture.
	/// </summary>
	private decimal GetDecimal(object value)
	{
		try
		{
			if (value == null) return 0;
			else return Convert.ToDecimal(value);
		}
		catch
		{
			return 0;
		}

	}


	/// <summary>
	/// A blank or whitespace code goes to PAlimentoEstandar, which adds the entry itself. Any other
	/// code is added with the fixed 8. Descripcion is cleared and then set to the argument.
	/// </summary>
	protected override void NuevoAlimento(string nombre,
											string codigoAlimento,
											decimal cantidad,
											string contratista,
											TipoPeso tipoPeso,
											string _fuente = null,
											bool usarPersonalizados = true,
											string descripcion = null)
	{
		// When the last plan node is not a CIAPlanAlimentacion, nothing is added.
		CIAPlanAlimentacion planAlimentacion = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;
		if (planAlimentacion != null)
		{
			CIAContenedorDieta cont = planAlimentacion.Dieta;
			CIACustomCliente alimento = null;


			string _codigoAlimento = codigoAlimento;

			if (string.IsNullOrWhiteSpace(_codigoAlimento))//Es estandar
			{
				PAlimentoEstandar(nombre,
									  codigoAlimento,
									  contratista,
									  alimento,
									  cont,
									  cantidad,
									  descripcion);
				return;
			}
			else
			{
				int _codigoAlmICBF = 8;
				alimento = PlanAlimentacion.Alimentos.AgregarCliente(_codigoAlmICBF, _codigoAlimento, 0, true);
			}

			alimento.Porcion = "";
			alimento.Descripcion = "";
			((CIADummyFuenteCQ)alimento).PesoNeto = cantidad;
			alimento.Descripcion = descripcion;
			cont.Asociar(alimento);
		}
	}

	/// <summary>
	/// Same steps as NuevoAlimento, but the plan is passed in and Descripcion is left empty.
	/// </summary>
	private void _NuevoAlimento(CIAPlanAlimentacion planAlimentacion,
								string nombre,
								string codigoAlimento,
								decimal cantidad,
								string contratista,
								string descripcion)
	{
		if (planAlimentacion != null)
		{
			CIAContenedorDieta cont = planAlimentacion.Dieta;
			CIACustomCliente alimento = null;


			string _codigoAlimento = codigoAlimento;

			if (string.IsNullOrWhiteSpace(_codigoAlimento))//Es estandar
			{
				PAlimentoEstandar(nombre,
									  codigoAlimento,
									  contratista,
									  alimento,
									  cont,
									  cantidad,
									  descripcion);
				return;
			}
			else
			{
				int _codigoAlmICBF = 8;
				alimento = PlanAlimentacion.Alimentos.AgregarCliente(_codigoAlmICBF, _codigoAlimento, 0, true);
			}

			alimento.Porcion = "";
			alimento.Descripcion = "";
			((CIADummyFuenteCQ)alimento).PesoNeto = cantidad;
			cont.Asociar(alimento);
		}
	}

	/// <summary>
	/// The alimento parameter is only a local slot that is overwritten here. Calls from
	/// NuevoAlimento pass a blank code, so only the name search runs. When the tree list is null,
	/// nothing is added.
	/// </summary>
	private void PAlimentoEstandar(string nombre,
									string codigoAlimento,
									string contratista,
									CIACustomCliente alimento,
									CIAContenedorDieta cont,
									decimal cantidad,
									string descripcion)
	{

		CIAFuenteCQ almEstandar = null;

		nombre = Posfijo == "" ? nombre.Trim() : nombre.Trim() + "- " + Posfijo;
		string _codigoAlimento = codigoAlimento?.Trim().ToLower();

		LItemArbol lstEstandar = ArbolUtil.GetEstandarCQ();
		if (lstEstandar != null)
		{
			CIAItemArbol item = null;

			if (codigoAlimento != null && _codigoAlimento.Length > 0 && !_codigoAlimento.Equals("0"))
				item = lstEstandar.Where(i => (i as CIAAlimento).CodigoContratista.Trim().ToLower().Equals(_codigoAlimento)).FirstOrDefault();

			if (codigoAlimento == null || _codigoAlimento.Length == 0 || _codigoAlimento.Equals("0"))
			{
				if (item == null)
					item = lstEstandar.Where(i => i.Nombre.ToLower().Trim().Equals(nombre.ToLower().Trim())).FirstOrDefault();
			}


			// A found item is added straight to the diet with the row quantity and description.
			if (item != null)
			{
				almEstandar = item as CIAFuenteCQ;
				alimento = PlanAlimentacion.Alimentos.AgregarCliente(almEstandar, 0, true);
				alimento.Porcion = "";
				alimento.Descripcion = descripcion;
				((CIADummyFuenteCQ)alimento).PesoNeto = cantidad;
				cont.Asociar(alimento);
			}

			if (almEstandar == null)
				CrearNewAlmEstandar(nombre, contratista, codigoAlimento, cont, cantidad, descripcion);
		}
	}

	/// <summary>
	/// Builds a CIAAlimento with a new GUID. It reuses a pending entry found by code or name, or
	/// else registers the new one with this quantity. Either way, it writes an annotation with the
	/// name and amount.
	/// </summary>
	private void CrearNewAlmEstandar(string nombre,
										string contratista,
										string codigoAlimento,
										CIAContenedorDieta cont,
										decimal cantidad,
										string descripcion)
	{
		CIAAlimento almNew = new CIAAlimento()
		{
			Nombre = nombre,
			FFechaPrecio = DateTime.Now,
			Contratista = contratista,
			CodigoContratista = codigoAlimento,
			Descripcion = descripcion
		};
		almNew.SetID(Guid.NewGuid());


		NewAlmEstandar alimento = null;
		// A null code becomes "", so the code check and comparison get a string.
		string cod = codigoAlimento?.Trim() ?? "";
		if (ConsultarEnAlmNoExistentes(cod))//Solo si se debe realizar la consulta x Codigo
			alimento = lstAlmNoExistentes.FirstOrDefault(i => GetCodContratista(i.Alimento).Trim().Equals(cod));

		if (alimento == null)			
			alimento = lstAlmNoExistentes.FirstOrDefault(i => i.Alimento.Nombre.Equals(almNew.Nombre));



		if (alimento == null)
		{

			NewAlmEstandar newAlmEstandar = new NewAlmEstandar()
			{
				PesoNeto = cantidad,
				Alimento = almNew,
				AlimentoAnterior = almNew,
				Nombre = almNew.Nombre,
				Descripcion = almNew.Descripcion
			};

			lstAlmNoExistentes.Add(newAlmEstandar);
			// A reused entry is annotated under its stored Nombre, which may differ from this
			// call's name when it was matched by code.
			cont.AgregarAnotacion(almNew.Nombre, cantidad.ToString());
		}
		else
			cont.AgregarAnotacion(alimento.Nombre, cantidad.ToString());
	}

	/// <summary>
	/// Compares the trimmed, lowercased labels in column 1, rows 5 to 8, against the expected
	/// headings. These are the rows the importer reads for names, codes and weights. An exception
	/// returns false without a message.
	/// </summary>
	public static bool ValidarArchivo(string nombreArchivoExcel)
	{
		Func<XlsFile, int, int, string> FunLetra = (file, fila, celda) =>
		{
			return GetString(file.GetCellValue(fila, celda)).Trim().ToLower();
		};


		try
		{
			XlsFile xls = new XlsFile();
			xls.Open(nombreArchivoExcel);

			if (!FunLetra(xls, 5, 1).Equals("grupo"))
			{
				FormUtil.MensajeAlerta("El archivo seleccionado no corresponde con el Formato FFQ", "Importar formato FFQ");
				return false;
			}

			if (!FunLetra(xls, 6, 1).Equals("componente"))
			{
				FormUtil.MensajeAlerta("El archivo seleccionado no corresponde con el Formato FFQ", "Importar formato FFQ");
				return false;
			}

			if (!FunLetra(xls, 7, 1).Equals("código componente"))
			{
				FormUtil.MensajeAlerta("El archivo seleccionado no corresponde con el Formato FFQ", "Importar formato FFQ");
				return false;
			}

			if (!FunLetra(xls, 8, 1).Equals("porción (g o cc)"))
			{
				FormUtil.MensajeAlerta("El archivo seleccionado no corresponde con el Formato FFQ", "Importar formato FFQ");
				return false;
			}

			return true;
		}
		catch
		{
			return false;
		}
	}
}
}
