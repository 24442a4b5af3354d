/*
 * Search result entry holding a tree item with menu, type and path text; its display text is the
 * item's name, prefixed when it is a pattern.
 */
using IxveLin.ItemArbol;

namespace EvleLia
{
    public class NodoResultadoBusqueda
    {
        public NodoResultadoBusqueda()
        {
            Item = null;
            Menu = "";
            Tipo = "";
            Ruta = "";
        }

        public string Menu;
        public CIAItemArbol Item;
        public string Ruta;
        public string Tipo;
        public bool EsMinutaPatron;

        public override string ToString()
        {
            // A null Item yields only the prefix or an empty string.
            return (EsMinutaPatron ? "[Patrón] - " : "") + ((EnlaceNodoGUI)Item)?.Nombre;
        }
    }
}
