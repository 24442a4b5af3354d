using System;
using System.Windows.Forms;

namespace FlexCelDesigner
{
    static class Program
    {
        /// <summary>
        /// Opens the template designer; the first argument, if any, is the template to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormDiseñadorPlantilla(args));
        }
    }
}
