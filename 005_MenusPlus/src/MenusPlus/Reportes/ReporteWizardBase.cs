/*
 * Base for report wizards: it asks where to save, names the file, writes the workbook in one of
 * four formats and records the result. Subclasses override GenerarReporte(path, guardar) to fill
 * an ExcelFile. They are expected to call GuardarEnDisco, which appends the final file name to
 * ReportesGenerados. TipoArchivo drives both the file-dialog filter in GuardarReporte and the
 * extension and writer in GuardarEnDisco, so it must be set before either call. Templates are
 * tracked as name-to-folder pairs, which GetExcelFiles and AgregarArchivos fill and
 * ObtenerRutaPlantilla resolves to a path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using FlexCel.Core;
using FlexCel.Render;
using MenusPlus.Domain.Configuracion;
using FlexCel.XlsAdapter;
using MenusPlus.Reportes.Tipos;
using Syncfusion.DocIO.DLS;
using Syncfusion.Pdf.Parsing;

namespace MenusPlus.Reportes
{
	public class ReporteWizardBase
	{
		/// <summary>
		/// Maps each written file's name to its full path.
		/// </summary>
		public Dictionary<string, string> ReportesGenerados { get; set; } = new Dictionary<string, string>();
		/// <summary>
		/// Maps a template name (file name without extension) to the folder holding it.
		/// </summary>
		public Dictionary<string, string> Plantillas { get; set; } = new Dictionary<string, string>();
		private IOpcionesProyecto _opciones;
		public TipoPaso PasoActual;
		protected XlsFile _xlsPlantilla;
		public TipoArchivo TipoArchivo { get; set; }
		public string Plantilla { get; set; }

		/// <summary>
		/// The base version throws NotSupportedException, so calling GenerarReporte on a wizard
		/// that does not override this always fails.
		/// </summary>
		public virtual ExcelFile GenerarReporte(string path, bool guardar)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Builds the report and saves it at path.
		/// </summary>
		public ExcelFile GenerarReporte(string path)
		{
			return GenerarReporte(path, true);
		}

		/// <summary>
		/// The program's options, where GuardarReporte reads and keeps the folder of the last
		/// report; the program sets it before saving.
		/// </summary>
		public IOpcionesProyecto Opciones
		{
			get => _opciones;
			set => _opciones = value;
		}

		/// <summary>
		/// The extension of path is ignored; it is replaced by the one for TipoArchivo. An existing
		/// file is never overwritten.
		/// </summary>
		protected void GuardarEnDisco(ExcelFile xls, string path)
		{
			var directorio = Path.GetDirectoryName(path);
			var nombreArchivo = Path.GetFileNameWithoutExtension(path);

			//Generar un nuevo nombre para el archivo
			var indice = 0;
			var extension = "";

			// A local function that reads indice and extension at call time, so the loop below
			// sees each increment.
			string NombreArchivo()
			{
				var nuevoNombre = nombreArchivo + (indice == 0 ? "" : $" ({indice})");
				return Path.Combine(directorio, nuevoNombre + extension);
			}

			switch (TipoArchivo)
			{
				case TipoArchivo.Excel:
					extension = ".xlsx";
					break;
				case TipoArchivo.Pdf:
					extension = ".pdf";
					break;
				case TipoArchivo.Html:
					extension = ".html";
					break;
				case TipoArchivo.Word:
					extension = ".docx";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Example: if "Menu.xlsx" and "Menu (1).xlsx" already exist, the file is written as
			// "Menu (2).xlsx".
			while (File.Exists(NombreArchivo()))
			{
				indice++;
			}

			path = NombreArchivo();

			switch (TipoArchivo)
			{
				case TipoArchivo.Excel:
					// The workbook is saved to memory first, and the whole byte array is then
					// written to the file.
					using (MemoryStream stream = new MemoryStream())
					{
						xls.Save(stream, TFileFormats.Xlsx);
						stream.Position = 0; //reset the stream
						File.WriteAllBytes(path, stream.ToArray()); // create a file and write the contents of memory stream to it.
					}
					break;
				case TipoArchivo.Pdf:
					using (FlexCelPdfExport pdf = new FlexCelPdfExport(xls, true))
					{
						pdf.ExportAllVisibleSheets(path, false, "Índice");
					}
					break;
				case TipoArchivo.Html:
					using (FlexCelHtmlExport html = new FlexCelHtmlExport(xls, true))
					{
						html.HtmlVersion = THtmlVersion.Html_5;
						// All sheets go into one HTML file, each preceded by a rule and its sheet
						// name.
						html.ExportAllVisibleSheetsAsOneHtmlFile(path, null, null,
							"<hr/><#SheetName>");
					}
					break;
				// The sheets are rendered to a PDF in memory, and each page is rasterized into a
				// PNG picture. The pictures are stacked in a landscape Word section with zero
				// margins, so the document holds page images, not editable cells.
				case TipoArchivo.Word:
					using (FlexCelPdfExport pdf = new FlexCelPdfExport(xls, true))
					{
						MemoryStream outputStream = new MemoryStream();
						pdf.BeginExport(outputStream);
						pdf.ExportAllVisibleSheets(false, "Índice");
						pdf.EndExport();

						WordDocument doc = new WordDocument();
						var sect = doc.AddSection();
						sect.PageSetup.Margins.All = 0;
						var para = sect.AddParagraph();
						doc.LastSection.PageSetup.Orientation = PageOrientation.Landscape;
						using (PdfLoadedDocument Pdf = new PdfLoadedDocument(outputStream))
						{
							for (int i = 0; i < Pdf.Pages.Count; i++)
							{
								Bitmap bitMap = Pdf.ExportAsImage(i);
								MemoryStream stream = new MemoryStream();
								bitMap.Save(stream, ImageFormat.Png);
								bitMap.Dispose();
								var word = para.AppendPicture(stream.ToArray());
								// Each picture is stretched to the full page size, which is
								// possible because the margins are zero.
								word.Width = sect.PageSetup.PageSize.Width;
								word.Height = sect.PageSetup.PageSize.Height;
								stream.Dispose();
								// A collection is forced after every page so that page images are
								// reclaimed before the next one is rendered.
								GC.Collect();
								GC.WaitForPendingFinalizers();
							}
						}
						doc.Save(path);
					}
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			// Dictionary.Add throws if the same file name was already recorded.
			this.ReportesGenerados.Add(Path.GetFileName(path), path);
		}

		/// <summary>
		/// Draws a faint watermark (alpha 30 of 255) rotated 45 degrees about the page centre.
		/// PageSize is in hundredths of an inch, and multiplying by 72/100 gives points, e.g. a
		/// width of 850 becomes 612 points, with the centre at 306.
		/// </summary>
		private void flexCelPdfExport1_AfterGeneratePage(object sender, PageEventArgs e)
		{
			using (Brush brush = new SolidBrush(Color.FromArgb(30, 25, 25, 25)))
			{
				using (TUIFont font = TUIFont.Create("Arial", 48))
				{
					double x = e.File.PageSize.Width * 72.0 / 100.0 / 2;
					double y = e.File.PageSize.Height * 72.0 / 100.0 / 2;
					var size = (SizeF)e.File.MeasureString("Versión de Evaluación - MenusPlus", font);
					e.File.Rotate(x, y, 45);
					e.File.DrawString("Versión de Evaluación - MenusPlus", font, (TUIBrush)brush, x - size.Width / 2, y + size.Height / 2);
				}
			}
		}

		/// <summary>
		/// Merges templates in: an existing name takes the new folder, and a new name is added.
		/// </summary>
		public void AgregarArchivos(Dictionary<string, string> files)
		{
			var b = files.ToList();
			b.ForEach(f =>
			{
				if (this.Plantillas.Keys.Contains(f.Key))
				{
					this.Plantillas[f.Key] = f.Value;
				}
				else
				{
					this.Plantillas.Add(f.Key, f.Value);
				}
			});
		}

		/// <summary>
		/// Scans only the top level of path for .xlsx files. It skips "~$" files, which Excel
		/// creates as lock files for open workbooks. Two files cannot share a name here, so Add
		/// does not collide.
		/// </summary>
		public Dictionary<string, string> GetExcelFiles(string path)
		{
			Dictionary<string, string> files = new Dictionary<string, string>();
			var di = new DirectoryInfo(path);
			foreach (var fi in di.GetFiles("*.xlsx"))
			{
				var name = Path.GetFileNameWithoutExtension(fi.Name);
				if (name.StartsWith("~$"))
				{
					continue;
				}

				files.Add(name, Path.GetDirectoryName(fi.FullName));
			}

			return files;
		}

		/// <summary>
		/// Requires Opciones to be set. The saved folder falls back to the user's Documents when it
		/// is exactly "C:\" or no longer exists. It returns "" on cancel, and otherwise the chosen
		/// path, after storing and saving its folder for the next time.
		/// </summary>
		public string GuardarReporte(string fileName = "")
		{
			//Configurar ruta
			if (this._opciones.RutaGuardadoReporte.Equals("C:\\"))
			{
				this._opciones.RutaGuardadoReporte = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}

			if (!Directory.Exists(this._opciones.RutaGuardadoReporte))
			{
				this._opciones.RutaGuardadoReporte = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			//Fin de configurar ruta

			var filtro = "";
			switch (TipoArchivo)
			{
				case TipoArchivo.Excel:
					filtro = "Archivos xlsx (*.xlsx)|*.xlsx";
					break;
				case TipoArchivo.Pdf:
					filtro = "Archivos PDF (*.pdf)|*.pdf";
					break;
				case TipoArchivo.Html:
					filtro = "Archivos HTML (*.htm)|*.htm";
					break;
				case TipoArchivo.Word:
					filtro = "Archivos Word (*.docx)|*.docx";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			var save = new SaveFileDialog()
			{
				Filter = filtro,
				InitialDirectory = this._opciones.RutaGuardadoReporte,
				FileName = fileName
			};

			if (save.ShowDialog() != DialogResult.OK)
			{
				return "";
			}

			this._opciones.RutaGuardadoReporte = Path.GetDirectoryName(save.FileName);
			this._opciones.Guardar();

			return save.FileName;
		}

		/// <summary>
		/// Throws KeyNotFoundException for an unknown name; e.g. "Menu" with folder "D:\T" gives
		/// "D:\T\Menu.xlsx".
		/// </summary>
		public string ObtenerRutaPlantilla(string plantilla)
		{
			return this.Plantillas[plantilla] + "\\" + plantilla + ".xlsx";
		}
	}
}
