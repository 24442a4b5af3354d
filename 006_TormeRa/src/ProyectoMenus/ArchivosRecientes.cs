using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TormeRa.ProyectoMenus
{
    /// <summary>
    /// Lista de los últimos proyectos abiertos, del más reciente al más antiguo, guardada una ruta
    /// por línea en un archivo del usuario.
    /// </summary>
    internal class ArchivosRecientes
    {
        private const int MaximoArchivos = 10;
        private readonly string _archivo;

        public ArchivosRecientes(string archivo)
        {
            _archivo = archivo;
        }

        public List<string> MruList { get; } = new List<string>();

        /// <summary>
        /// Abre el proyecto elegido en la lista.
        /// </summary>
        public Action<string> OnAbrirArchivo { get; set; }

        public void CargarLista()
        {
            MruList.Clear();
            if (!File.Exists(_archivo)) return;
            MruList.AddRange(File.ReadAllLines(_archivo)
                .Where(l => !string.IsNullOrWhiteSpace(l))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Take(MaximoArchivos));
        }

        /// <summary>
        /// Un archivo ya listado pasa al primer lugar en vez de repetirse.
        /// </summary>
        public void AddRecentFileToMruList(string archivo)
        {
            if (string.IsNullOrWhiteSpace(archivo)) return;
            var ruta = Path.GetFullPath(archivo);
            MruList.RemoveAll(a => string.Equals(a, ruta, StringComparison.OrdinalIgnoreCase));
            MruList.Insert(0, ruta);
            if (MruList.Count > MaximoArchivos)
                MruList.RemoveRange(MaximoArchivos, MruList.Count - MaximoArchivos);
            Guardar();
        }

        /// <summary>
        /// Quita de la lista los archivos que ya no existen.
        /// </summary>
        public void RemoverArchivosInvalidos()
        {
            if (MruList.RemoveAll(a => !File.Exists(a)) > 0)
                Guardar();
        }

        public void AbrirArchivo(string archivo)
        {
            OnAbrirArchivo?.Invoke(archivo);
        }

        private void Guardar()
        {
            File.WriteAllLines(_archivo, MruList);
        }
    }
}
