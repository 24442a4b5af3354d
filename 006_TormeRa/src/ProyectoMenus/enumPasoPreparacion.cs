/*
 * Steps two to five are numbered explicitly from 1, so each value is one less than its step
 * number.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.ProyectoMenus;
using TormeRa.Tipos;
using System.Runtime.CompilerServices;

namespace TormeRa.ProyectoMenus
{
    public enum enumPasoPreparacion
    {
        paso2 = 1,
        paso3 = 2,
        paso4 = 3,
        paso5 = 4,
    }
}
