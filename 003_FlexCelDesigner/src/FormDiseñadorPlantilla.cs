/*
 * Sets the thread's culture to es-CO and, when the first command-line argument names a file with
 * an .xls extension in any letter case, opens it through the inherited AbrirArchivo.
 */
using System;
using System.Linq;
using System.Threading;
using System.Security;
using System.IO;
using System.Windows.Forms;
using FlexCel.XlsAdapter;
using FlexCel.Report;


using FlexCel.Core;
using FlexCelDesigner;
using System.Resources;
using System.Globalization;


namespace FlexCelDesigner
{
	public class FormDiseñadorPlantilla : MainForm
	{
		string ArchivoInicial;

		public FormDiseñadorPlantilla(string[] args)
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("es-CO");

			if (args == null) return;

			if (args.Any()) ArchivoInicial = args[0];

			if (string.IsNullOrEmpty(ArchivoInicial)) return;

			// Other extensions clear the path, so nothing is opened.
			if (!Path.GetExtension(ArchivoInicial).Equals(".xls", StringComparison.OrdinalIgnoreCase))
			{
				ArchivoInicial = "";
				return;
			}
			AbrirArchivo(ArchivoInicial);


		}
	}
}
