/*
 * What to do with a food entry: create it, replace it, or ignore it.
 */
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Acciones;
using TormeRa.Tipos;
using System.Windows.Forms;
using EvleLia;
using BrightIdeasSoftware;

namespace TormeRa.ProyectoMenus
{
    public enum enumAccionAlimentoNE
    {
        Crear,
        Reemplazar,
        Ignorar
    }
}
