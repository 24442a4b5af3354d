/*
 * Gives Preparacion, a listable ElementoPadre, a settable integer Indice as its only own state.
 */
using IxveLin.Antro;
using IxveLin.Clases.Menus;
using System.Windows.Forms;

namespace IxveLin.Clases.Menus
{
    public class Preparacion : ElementoPadre, IElementoListado
    {
        public int Indice { get; set; }
    }
}
