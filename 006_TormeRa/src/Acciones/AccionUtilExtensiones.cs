/*
 * Forwards each call unchanged to the matching AccionUtil method, so the results, the out values
 * and any exceptions are AccionUtil's own. The only difference is that the first argument can be
 * written as the receiver.
 */
using IxveLin.ItemArbol;

namespace TormeRa.Acciones
{
    /// <summary>
    /// Las operaciones de AccionUtil escritas como métodos del elemento o de la acción
    /// (item.CrearAccionModificar(), accion.NoExisteItemPadre(...)).
    /// </summary>
    public static class AccionUtilExtensiones
    {
        public static bool NoExisteItemPadre(this Accion accion, int indicePadre, CIACustomContenedor contenedor, out CIAItemArbol itemPadre) =>
            AccionUtil.NoExisteItemPadre(accion, indicePadre, contenedor, out itemPadre);

        public static bool NoExisteAccionItem(this AccionElemento accion, int indice, CIACustomContenedor contenedor, out CIAItemArbol item) =>
            AccionUtil.NoExisteAccionItem(accion, indice, contenedor, out item);

        /// <summary>
        /// The container is passed on as the second argument, as AccionUtil takes it.
        /// </summary>
        public static AccionAgregar CrearAccionAgregar(this CIAItemArbol item, CIACustomContenedor contenedor) =>
            AccionUtil.CrearAccionAgregar(item, contenedor);

        public static AccionModificar CrearAccionModificar(this CIAItemArbol item) =>
            AccionUtil.CrearAccionModificar(item);

        public static AccionBorrar CrearAccionBorrar(this CIAItemArbol itemArbol) =>
            AccionUtil.CrearAccionBorrar(itemArbol);
    }
}
