using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms.Design;

namespace EvleLia.TypeEditor {
    /// <summary>
    /// Editor que pinta una <see cref="Image"/>
    /// </summary>
    public class ImagenEditor : UITypeEditor {
        #region Propiedades

        /// <summary>
        /// Imagen
        /// </summary>
        public Image Imagen { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Recuperar si se puede pintar
        /// </summary>
        /// <param name="context">Contexto</param>
        /// <returns>Si se puede pintar</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
            return true;
        }

        /// <summary>
        /// Pintar el valor
        /// </summary>
        /// <param name="e">Evento</param>
        public override void PaintValue(PaintValueEventArgs e) {
            // Draws Imagen at its natural size from the top-left of the cell, without scaling.
            // Imagen must be set before the grid paints, because DrawImage rejects a null image.
            e.Graphics.DrawImage(Imagen, e.Bounds.X, e.Bounds.Y);
        }

        #endregion
    }
}
