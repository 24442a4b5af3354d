/*
 * Looks up localized messages in the FlexCelDesigner.FldMsg resources of the running assembly,
 * keying each by its FldMsg member's name and formatting in any arguments given.
 */
using System.Text;
using System.Windows.Forms;
using FlexCel.XlsAdapter;
using FlexCel.Report;
using System.Data;
using FlexCel.Core;
using System.Resources;
using System.Reflection;

namespace FlexCelDesigner
{
	sealed public class FldMessages
	{
		FldMessages() { }

		public static string GetString(FldMsg ResName, params object[] args)
		{
			// Without arguments the text skips string.Format, so braces in it stay literal.
			if (args.Length == 0)
			{
				return rm.GetString(ResName.ToString());
			}
			else
			{
				return string.Format(rm.GetString(ResName.ToString()), args);
			}
		}

		internal static readonly ResourceManager rm = new ResourceManager("FlexCelDesigner.FldMsg", Assembly.GetExecutingAssembly());
	}

	public enum FldMsg
	{
		strDatasets,
		strExtras,
		strConfigSheet,
		strUserDefined,
		strReportVars,
		strReportExpressions,
		strFormats,
		strConfig
	}
}
