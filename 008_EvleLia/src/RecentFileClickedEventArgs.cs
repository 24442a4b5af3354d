using System;

namespace EvleLia {
    /// <summary>
    /// Nombre del Archivo
    /// </summary>
    public class RecentFileClickedEventArgs : EventArgs {
        #region Propiedades

        /// <summary>
        /// Nombre del Archivo
        /// </summary>
        public string FileName { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="RecentFileClickedEventArgs" />.
        /// </summary>
        /// <param name="fileName"> Nombre del archivo </param>
        public RecentFileClickedEventArgs(string fileName) {
            // The name is stored exactly as given, with no check, so handlers must cope with a
            // null or empty file name.
            this.FileName = fileName;
        }

        #endregion
    }
}
