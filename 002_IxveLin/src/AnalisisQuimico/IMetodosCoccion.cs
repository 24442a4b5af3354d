/*
 * Declares the contract for objects that expose a list of cooking methods.
 */
using IxveLin.Clases;

namespace IxveLin.AnalisisQuimico
{
    #region Métodos de cocción

    public interface IMetodosCoccion
    {
        ListaMetodoCoccion MetodosCoccion { get; set; }
    }

    #endregion Métodos de cocción
}
