using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Tipos;

namespace TormeRa.Acciones
{
    /// <summary>
    /// Delegado necesario en el momento en que se hace una requierio en el ListViewEditorMenu o TreeListAlimento
    /// </summary>
    /// <param name="accion"></param>
    public delegate void OnAccionDelegate(Accion accion);

    /// <summary>
    /// Fields are private with no members that read them.
    /// </summary>
    public struct Contexto
    {
        BrightIdeasSoftware.TreeListView Arbol;
        IxveLin.AnalisisQuimico.CIAContenedorDieta Contenedor;
    }

    /// <summary>
    /// Implemented by views that expose an undo stack for a menu project and mark where a group of
    /// actions starts and ends.
    /// </summary>
    public interface IAcciones
    {
        AccionesGui Acciones { get; }
        IxveLin.AnalisisQuimico.CProyectoMenus Proyecto { get; }
        void IniciarAcciones();
        void FinalizarAcciones();
    }

}
