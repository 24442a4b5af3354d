using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Acciones;
using TormeRa.Tipos;
using System.Windows.Forms;
using EvleLia;
using BrightIdeasSoftware;
using IxveLin.RIEN.Referencias;
using IxveLin.RIEN.Sugerencias;
using IxveLin.RIEN.Categoria;
using IxveLin.RIEN.Modulo;

namespace TormeRa.ProyectoMenus
{
    /// <summary>
    /// How a food that was not found in the system is handled during import.
    /// </summary>
    public enum enumAccionAlimentoNE
    {
        Crear,
        Reemplazar,
        Ignorar
    }
}
