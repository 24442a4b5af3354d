/*
 * Builds an Excel workbook for the Persona that is the project's current root, by filling FlexCel
 * templates from the "Persona" subfolder of the template path. The report text passed to
 * GenerarReporte picks the output: a name containing "Reporte-Controles" gives a control table
 * gathered from every child container, and anything else produces a controls workbook with the
 * general-information sheet copied into it. The result is kept in _xlsFile and is saved only on
 * request. Each builder replaces _reportePersona, so the builders are meant to run one after
 * another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.Parametros;
using FlexCel.XlsAdapter;
using FlexCel.Report;
using MenusPlus.Reportes;

namespace TormeRa.Antro
{
    public class ReporteWizardAntro : ReporteWizardBase
    {
        private XlsFile _xlsFile;
        private FlexCelReport _reportePersona;
        /// <summary>
        /// Read once when the wizard is created, so later changes to Configuracion.Proyecto are not
        /// seen by this instance.
        /// </summary>
        private CProyectoMenus Proyecto = Configuracion.Proyecto;

        /// <summary>
        /// When the root is not a Persona, the builders return early and _xlsFile still holds the
        /// previous workbook, or null on a first call.
        /// </summary>
        public override FlexCel.Core.ExcelFile GenerarReporte(string path, bool guardar)
        {
            CrearReporte(path);
            if (guardar) GuardarEnDisco(_xlsFile, path);
            return _xlsFile;
        }

        /// <summary>
        /// The general-info workbook's active sheet is copied into the controls workbook at
        /// position 1. The active sheet is then named "Información General", and the merged
        /// workbook becomes the result.
        /// </summary>
        internal void CrearReporte2()
        {
            var persona= Proyecto.RaizActual as Persona;
            if (persona == null) return;

            _reportePersona = new FlexCelReport();
            XlsFile infoGen = ObtenerInfoGeneral(persona);
            XlsFile infoControles = ObtenerInfoControles(persona);

            infoControles.InsertAndCopySheets(infoGen.ActiveSheet, 1,1, infoGen);
            infoControles.SheetName = "Información General";

            _xlsFile = infoControles;
        }

        /// <summary>
        /// The check is a case-sensitive substring match on the text passed in, not a file lookup.
        /// </summary>
        internal void CrearReporte2(string reporte)
        {
            if (reporte.Contains("Reporte-Controles"))
            {
                ExportarControles();
            }
            else
            {
                CrearReporte2();
            }
        }

        /// <summary>
        /// Collects controls from the children of each node in the persona's container, not from
        /// the persona itself. For example, two nodes holding 3 and 2 controls give 5 rows in the
        /// template's "Control" table. The filled workbook stays in memory.
        /// </summary>
        internal void ExportarControles()
        {
            var persona = Proyecto.RaizActual as Persona;
            if (persona == null) return;
            _reportePersona = new FlexCelReport();
            try
            {
                var controlesPersonaReporte = new List<ControlPersonaReporte>();
                persona.Contenedor.Nodos.ForEach(p =>
                {
                    controlesPersonaReporte.AddRange(p.Nodos.OfType<ControlPersona>()
                        .ToList()
                        .Select(s => new ControlPersonaReporte(s)).ToList());
                });
                
                _reportePersona.AddTable("Control", controlesPersonaReporte);
                var plantillasPath = Configuracion.PathPlantillas;
                plantillasPath = Path.Combine(plantillasPath, "Persona") + Path.DirectorySeparatorChar;

                if (!Directory.Exists(plantillasPath + "Reportes"))
                {
                    // The "Reportes" folder is created under the template folder, even though the
                    // template itself is opened from the parent folder.
                    Directory.CreateDirectory(plantillasPath + "Reportes");
                }

                var xlsFile = new XlsFile();
                xlsFile.Open(plantillasPath + "Reporte-Controles.xlsx");
                _reportePersona.Run(xlsFile);
                _xlsFile = xlsFile;
            }
            catch (Exception e)
            {
                // Writes the exception to the console and rethrows it with its original stack
                // trace.
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Kept as a thin entry point that forwards to CrearReporte2 with the report name.
        /// </summary>
        internal void CrearReporte(string reporte)
        {
            CrearReporte2(reporte);
        }

        private void CargarImagenReporte(int p)
        {
            p++;
            System.Windows.Forms.Application.DoEvents();
            _reportePersona.SetValue("Graph" + p.ToString(Propiedades.CultureInfo) + "Titulo", "cboxTipoGrafico.Text");
            FormMenusPlus form = FormMenusPlus.Principal;
            var bmp = new Bitmap(form.ClientRectangle.Width, form.ClientRectangle.Height);
            try
            {
                Rectangle area = new Rectangle(0, 0, 320, 240);
                area = form.ClientRectangle;
                form.DrawToBitmap(bmp, area);
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    _reportePersona.SetValue("Graph" + p.ToString(Propiedades.CultureInfo), ms.ToArray());
                }
            }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }
        }
        /// <summary>
        /// Uses only the persona's direct ControlPersona children, unlike ExportarControles. Scalar
        /// fields become named template values, and "Edad" receives the birth date text, which is
        /// null when no date is set.
        /// </summary>
        private XlsFile ObtenerInfoGeneral(Persona persona)
        {
            if (persona == null) return null;
            _reportePersona = new FlexCelReport();
            try
            {
                var controlesPersonaReporte = persona.Nodos.OfType<ControlPersona>()
                    .ToList()
                    .Select(s => new ControlPersonaReporte(s)).ToList();

                _reportePersona.AddTable("Control", controlesPersonaReporte);
                // Takes the date at generation time, so each run stamps the moment the report was
                // built.
                _reportePersona.SetValue("Date", DateTime.Now);
                _reportePersona.SetValue("Nombre", persona.NombreCompleto);
                _reportePersona.SetValue("Edad", persona.FechaNacimiento?.ToShortDateString());
                _reportePersona.SetValue("Genero", persona.Genero.ToString());
                _reportePersona.SetValue("TipoDocumento", persona.TipoDocumento);
                _reportePersona.SetValue("Documento", persona.Documento);
                _reportePersona.SetValue("Ocupacion", persona.Estado);
                _reportePersona.SetValue("Correo", persona.Correo);
                _reportePersona.SetValue("Telefono", persona.Telefono);
                _reportePersona.SetValue("Direccion", persona.Direccion);
                _reportePersona.SetValue("AcudienteNombre", persona.AcudienteNombre);
                _reportePersona.SetValue("AcudienteTelefono", persona.AcudienteTelefono);
                _reportePersona.SetValue("AcudienteParentesco", persona.AcudienteParentesco);
                _reportePersona.SetValue("EPS", persona.EPS);
                _reportePersona.SetValue("IPS", persona.IPS);
                _reportePersona.SetValue("Medico", persona.Nutricionista);
                
                var plantillasPath = Configuracion.PathPlantillas;
                plantillasPath = Path.Combine(plantillasPath, "Persona") + Path.DirectorySeparatorChar;

                if (!Directory.Exists(plantillasPath + "Reportes"))
                {
                    Directory.CreateDirectory(plantillasPath + "Reportes");
                }

                var xlsFile = new XlsFile();
                xlsFile.Open(plantillasPath + "HeadInfoGeneralRepPersona.xlsx");
                _reportePersona.Run(xlsFile);
                return xlsFile;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
        /// <summary>
        /// Fills the same "Control" table as the general-info report but with a different template
        /// and no scalar values. Its workbook is the one that receives the copied general-info
        /// sheet.
        /// </summary>
        private XlsFile ObtenerInfoControles(Persona persona)
        {
            if (persona == null) return null;
            _reportePersona = new FlexCelReport();
            try
            {
                var controlesPersonaReporte = persona.Nodos.OfType<ControlPersona>()
                    .ToList()
                    .Select(s => new ControlPersonaReporte(s)).ToList();
                _reportePersona.AddTable("Control", controlesPersonaReporte);
                
                var plantillasPath = Configuracion.PathPlantillas;
                plantillasPath = Path.Combine(plantillasPath, "Persona") + Path.DirectorySeparatorChar;

                if (!Directory.Exists(plantillasPath + "Reportes"))
                {
                    Directory.CreateDirectory(plantillasPath + "Reportes");
                }

                var xlsFile = new XlsFile();
                xlsFile.Open(plantillasPath + "InfoGeneralRepPersona.xlsx");
                _reportePersona.Run(xlsFile);
                return xlsFile;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
