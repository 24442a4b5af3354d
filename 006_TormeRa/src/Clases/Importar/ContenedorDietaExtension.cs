using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;

namespace TormeRa.Clases.Importar
{
    /// <summary>
    /// Para los importadores, el contenedor de un elemento es el propio elemento si es un
    /// contenedor de dieta, o si no el contenedor de dieta que lo contiene (ArbolUtil.GetContenedor);
    /// dentro de este espacio de nombres tiene prioridad sobre la extensión general de IxveLin, que
    /// devuelve siempre el padre.
    /// </summary>
    internal static class ContenedorDietaExtension
    {
        internal static CIAContenedorDieta GetContenedor(this CIAItemArbol itemArbol) => ArbolUtil.GetContenedor(itemArbol);
    }
}
