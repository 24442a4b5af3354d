/*
 * Builds the records an undo system keeps for tree edits, and at undo time finds the tree items
 * those records point to again. Each Crear method serializes the one item with CopiarEnCadena. It
 * stores that string with the item's container, its index and the live item; the move builders
 * also keep the old and new index. The three NoExiste checks return true only after showing an
 * error that the undo cannot be done. They return false when the caller can go on with the item
 * placed in the out parameter.
 */
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using System.Linq;

namespace TormeRa.Acciones
{
    public static class AccionUtil
    {
        /// <summary>
        /// Finds the parent an action refers to. It returns false at once when the stored Padre is
        /// the given container or indicePadre is zero or more, and itemPadre then keeps the stored
        /// Padre. Only a negative index starts a search by HerenciaPadre.
        /// </summary>
        public static bool NoExisteItemPadre(Accion accion, int indicePadre, CIACustomContenedor contenedor, out CIAItemArbol itemPadre)
        {
            itemPadre = accion?.Padre;
            if (itemPadre == contenedor)
            {
                return false;
            }

            if (indicePadre >= 0)
            {
                return false;
            }

            var listaEncontrados = new LItemArbol();
            // Collects every node under contenedor.Nodos that matches HerenciaPadre; only the
            // first match is used below.
            ArbolUtil.BuscarPorHerencia2(contenedor.Nodos, accion.HerenciaPadre, listaEncontrados);
            if (listaEncontrados.Count == 0)
            {
                // The error is shown here, so a caller only has to stop when true comes back.
                EvleLia.FormUtil.MensajeError("No se puede deshacer la operación.  No se encontró el contenedor");
                return true;
            }

            itemPadre = listaEncontrados.FirstOrDefault();
            return false;
        }


        /// <summary>
        /// Follows the same pattern as NoExisteItemPadre for the action's own item, searching by
        /// HerenciaHijo. It has no shortcut for the item being the container itself.
        /// </summary>
        public static bool NoExisteAccionItem(AccionElemento accion, int indice, CIACustomContenedor contenedor, out CIAItemArbol item)
        {
            item = accion?.Item;
            if (indice >= 0)
            {
                return false;
            }

            var listaEncontrados1 = new LItemArbol();
            ArbolUtil.BuscarPorHerencia2(contenedor.Nodos, accion.HerenciaHijo, listaEncontrados1);

            if (listaEncontrados1.Count == 0)
            {
                EvleLia.FormUtil.MensajeError("No se puede deshacer la operación.  No se encontró el elemento");
                return true;
            }

            item = listaEncontrados1.FirstOrDefault();
            return false;
        }

        /// <summary>
        /// Checks that the node now at nuevoIndice under itemPadre is the moved item. It compares
        /// that node's path, built with the "&gt; " separator, against the stored RutaHijo. When
        /// indice is negative, itemPadre must be a CIACustomContenedor.
        /// </summary>
        public static bool NoExisteAccionIndiceNuevo(AccionMover accionMover, int indice, CIAItemArbol itemPadre, int nuevoIndice, out CIAItemArbol item)
        {
            item = accionMover?.Item;
            if (indice >= 0)
            {
                return false;
            }

            var contenedor = itemPadre as CIACustomContenedor;
            // With 3 nodes, a nuevoIndice of 3 or more fails here, and 0 to 2 go on.
            if (contenedor.Nodos.Count <= nuevoIndice)
            {
                EvleLia.FormUtil.MensajeError("No se puede deshacer la operación.  No se encontró el elemento");
                return true;
            }

            // item keeps this node even when the path check below fails and true is returned.
            item = contenedor.Nodos[nuevoIndice];
            if (item.Ruta("> ") == accionMover.RutaHijo)
            {
                return false;
            }

            EvleLia.FormUtil.MensajeError("No se puede deshacer la operación.  El nombre del elemento no coincide");
            return true;

        }

        /// <summary>
        /// When contenedor is null, it is taken from the item. Indice is read now, so the record
        /// holds the item's position at the moment of creation.
        /// </summary>
        internal static AccionAgregar CrearAccionAgregar(CIAItemArbol item, CIACustomContenedor contenedor)
        {
            if (contenedor == null)
                contenedor = item.GetContenedor();
            return new AccionAgregar
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = contenedor,
                Indice = item.Indice,
                Item = item
            };

        }

        /// <summary>
        /// Makes the same record as CrearAccionAgregar, but always takes the container from the
        /// item.
        /// </summary>
        public static AccionModificar CrearAccionModificar(CIAItemArbol item)
        {
            var contenedor = item.GetContenedor();
            return new AccionModificar
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = contenedor,
                Indice = item.Indice,
                Item = item
            };

        }

        /// <summary>
        /// Unlike the other builders, this one assigns no Indice.
        /// </summary>
        public static AccionBorrar CrearAccionBorrar(CIAItemArbol itemArbol)
        {
            var contenedor = itemArbol.GetContenedor();
            return new AccionBorrar
            {
                CadenaElemento = new LItemArbol { itemArbol }.CopiarEnCadena(),
                Padre = contenedor,
                Item = itemArbol
            };

        }

        /// <summary>
        /// Takes nuevoIndice before anteriorIndice, the reverse of the directional builders below.
        /// It reads the container from the Contenedor property rather than from GetContenedor().
        /// </summary>
        public static AccionMover CrearAccionMover(CIAItemArbol item, int nuevoIndice, int anteriorIndice)
        {
            return new AccionMover
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = item.Contenedor,
                Indice = item.Indice,
                NuevoIndice = nuevoIndice,
                AnteriorIndice = anteriorIndice,
                Item = item
            };

        }


        /// <summary>
        /// Each directional builder fills the same fields as CrearAccionMover but creates its own
        /// AccionMover subclass, so the record's type carries the direction.
        /// </summary>
        public static AccionMover CrearAccionMoverArriba(CIAItemArbol item, int anteriorIndice, int nuevoIndice)
        {
            return new AccionMoverArriba
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = item.Contenedor,
                Indice = item.Indice,
                NuevoIndice = nuevoIndice,
                AnteriorIndice = anteriorIndice,
                Item = item
            };

        }


        public static AccionMover CrearAccionMoverAbajo(CIAItemArbol item, int anteriorIndice, int nuevoIndice)
        {
            return new AccionMoverAbajo
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = item.Contenedor,
                Indice = item.Indice,
                NuevoIndice = nuevoIndice,
                AnteriorIndice = anteriorIndice,
                Item = item
            };

        }

        public static AccionMover CrearAccionMoverIzquierda(CIAItemArbol item, int anteriorIndice, int nuevoIndice)
        {
            return new AccionMoverIzquierda
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = item.Contenedor,
                Indice = item.Indice,
                NuevoIndice = nuevoIndice,
                AnteriorIndice = anteriorIndice,
                Item = item
            };

        }

        public static AccionMover CrearAccionMoverDerecha(CIAItemArbol item, int anteriorIndice, int nuevoIndice)
        {
            return new AccionMoverDerecha
            {
                CadenaElemento = new LItemArbol { item }.CopiarEnCadena(),
                Padre = item.Contenedor,
                Indice = item.Indice,
                NuevoIndice = nuevoIndice,
                AnteriorIndice = anteriorIndice,
                Item = item
            };

        }

    }
}
