namespace IxveLin.ItemArbol
{
    public partial class NodoGUIList
    {
        private NodoGUIList _categorias;

        /// <summary>
        /// Categorías (opciones que se activan o desactivan) asociadas a los nodos; cada categoría
        /// es un NodoGUI cuyo Text es su nombre.
        /// </summary>
        public NodoGUIList Categorias => _categorias ?? (_categorias = new NodoGUIList());

        /// <summary>
        /// Nodo con ese texto, o nulo si no está en la lista.
        /// </summary>
        public NodoGUI Item(string texto) => Find(n => n.Text == texto);
    }

    public partial class NodoGUI
    {
        /// <summary>
        /// Estado de una categoría: activa o no.
        /// </summary>
        public bool Estado { get; set; }
    }
}
