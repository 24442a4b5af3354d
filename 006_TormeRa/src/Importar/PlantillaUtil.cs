/*
 * Dialog-driven helpers for saving and loading option files. GuardarPlantilla asks for a name
 * until it contains no invalid file-name characters, then builds a .json path and hands it to the
 * caller's save callback. CargarPlantilla shows DlgCargarOpcionesImportar for a folder and hands
 * the chosen path to the caller's load callback. Both return the path only when the callback
 * reports true, and null on cancel or failure.
 */
using IxveLin;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using EvleLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TormeRa.Importar
{
    public static class PlantillaUtil
    {
        /// <summary>
        /// Both sets are built once from the platform's invalid characters, so each validation is a
        /// hash lookup per character.
        /// </summary>
        static HashSet<char> _invalidCharacters = new HashSet<char>(Path.GetInvalidPathChars());
        static HashSet<char> _invalidFileCharacters = new HashSet<char>(Path.GetInvalidFileNameChars());

        public static string GuardarPlantilla(string path, Func<string, bool> guardarPlantilla, string plantilla = null)
        {
            path.ValidarDirectorioLocalUser();

            string plantillaDeafult = "";
            // The format text after the colon starts with a space, so the default name has a space
            // between "opciones" and the date.
            plantillaDeafult = string.IsNullOrWhiteSpace(plantilla) ? $"opciones{DateTime.Now: yyyy-MM-dd}" : plantilla;
            string nombre;
            // Repeats until the user enters a valid name or cancels; cancelling returns null at
            // once.
            while (true)
            {
                var titulo = "Ingrese el nombre del archivo de opciones";
                nombre = "";
                var rx = new Regex(RegexUtil.NombreArchivo);
                using(var form = new DlgAgregarContenedor { TitleText="<b>Archivo de opciones</b>", Titulo = { Text = titulo}, txtNombre = {Text = plantillaDeafult}})
                {
                    if(form.MostrarDialogo() != DialogResult.OK)
                        return null;
                    nombre = form.txtNombre.Text;
                }
                
                var invalids = System.IO.Path.GetInvalidFileNameChars();

                // An empty name also fails this check, so it loops back to the prompt with the
                // warning.
                if (IsFileNameValid(nombre))
                    break;
                else
                    FormUtil.MensajeAlerta("Error: El nombre del archivo tiene caracteres no válidos: " + String.Join("", _invalidFileCharacters), "Archivo de opciones");
            }
            // For a name such as semana1, the callback receives the text path plus "\semana1.json"
            // after ArchivoLocalUser has processed it.
            var newPath = (path + "\\" + nombre + ".json").ArchivoLocalUser();
            
            // A false result from the callback leads to the error message and null, so callers can
            // test for null alone.
            if (guardarPlantilla(newPath))
                return newPath;

            FormUtil.MensajeError("Se ha presentado un error al intentar guardar el archivo", "Error en guardar archivo de opciones");
            
            return null;
        }
        static bool ValidarNombre(string nombre, TipoOpcionesImportacion TipoBackup)
        {
            return !File.Exists(nombre);
        }
        public static bool IsPathValid(string filePath)
        {
            return !string.IsNullOrEmpty(filePath) && !filePath.Any(pc => _invalidCharacters.Contains(pc));
        }
        public static bool IsFileNameValid(string filePath)
        {
            return !string.IsNullOrEmpty(filePath) && !filePath.Any(pc => _invalidFileCharacters.Contains(pc));
        }

        /// <summary>
        /// The load callback runs inside FormClosed, while the dialog is closing. An exception from
        /// it is caught and reported, and plantilla stays null.
        /// </summary>
        public static string CargarPlantilla(string path, Func<string, bool> cargarPlantilla)
        {
            string plantilla = null;
            using (var form = new DlgCargarOpcionesImportar(path))
            {
                form.FormClosed += (sender, e) =>
                 {
                     if (form.DialogResult == DialogResult.OK)
                     {
                         try
                         {
                             Cursor.Current = Cursors.WaitCursor;
                             if (cargarPlantilla(form.Plantilla))
                             {
                                 plantilla = form.Plantilla;
                             }
                         }
                         catch
                         {
                             FormUtil.MensajeError("Se ha presentado un error al intentar cargar el archivo", "Cargar archivo de opciones");
                             return;
                         }
                         finally
                         {
                             Cursor.Current = Cursors.Default;
                         }
                     }
                 };
                form.MostrarDialogo();
                // The return runs after the modal dialog has closed, so plantilla already holds
                // the result set in FormClosed.
                return plantilla;
            }
        }
    }
}
