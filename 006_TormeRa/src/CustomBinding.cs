using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Extensiones;
using EvleLia;
using Infralution.Controls.VirtualTree;
using System.Collections.Generic;

namespace TormeRa
{
    /// <summary>
    /// Enlace de filas del árbol de menús: guarda el formulario y los manejadores que se invocan al
    /// soltar elementos, y resuelve el contenedor y la posición de destino de una caída.
    /// Desplazamientos: -1 encima de la fila, 0 dentro de la fila, 1 debajo de la fila.
    /// </summary>
    public class CustomBinding : ObjectRowBinding
    {
        public FormMenusPlus Form { get; set; }

        public ListaItemArbolDelegate OnSoltarAgregar;

        public ListaItemArbolDelegate OnSoltarBorrar;

        public OnAgregarDelegate OnAgregar;

        public bool EsManejadorMenus { get; set; }

        protected int GetSiblingOffset(RowDropLocation dropLocation)
        {
            switch (dropLocation)
            {
                case RowDropLocation.Above:
                    return -1;
                case RowDropLocation.Below:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Encima o debajo: el contenedor del destino; dentro: el propio destino.
        /// </summary>
        protected CIAItemArbol GetItemContenedor(int siblingOffset, CIAItemArbol destino)
        {
            if (siblingOffset == 0)
                return destino;
            return destino?.Contenedor ?? destino;
        }

        /// <summary>
        /// Posición del destino en su contenedor (encima), la siguiente (debajo), o -1 para agregar al
        /// final cuando se suelta dentro de la fila o el destino no tiene contenedor.
        /// </summary>
        protected int GetIndexNuevaUbicacion(int siblingOffset, CIAItemArbol destino)
        {
            if (siblingOffset == 0 || destino?.Contenedor == null)
                return -1;
            var index = destino.Contenedor.Nodos.IndexOf(destino);
            if (index < 0)
                return -1;
            return siblingOffset > 0 ? index + 1 : index;
        }

        /// <summary>
        /// Borra de sus contenedores los elementos de las filas arrastradas. Los resultados de
        /// búsqueda no se borran: se copian.
        /// </summary>
        protected void EliminarElementos(List<Row> filas)
        {
            var eliminar = new LItemArbol();
            foreach (var fila in filas)
            {
                if (fila.Item is NodoResultadoBusqueda)
                    return;
                if (fila.Item is CIAItemArbol item)
                    eliminar.Add(item);
            }
            OnSoltarBorrar?.Invoke(eliminar);

            foreach (var item in eliminar)
            {
                if (item is CIAAlimentoCliente alimentoCliente)
                    item.GetPlanAlimentacion()?.Alimentos.RemoverCliente(alimentoCliente);
                item.Contenedor?.Borrar(item);
            }
        }
    }
}
