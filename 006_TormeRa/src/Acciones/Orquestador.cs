namespace TormeRa.Acciones
{
    /// <summary>
    /// Mantiene al día el estado (activo o inactivo) de las acciones de la ventana principal y del
    /// módulo abierto, según lo que cada acción evalúa en su OnActivar.
    /// </summary>
    internal static class Orquestador
    {
        internal static void ActualizarAcciones(FormMenusPlus mp)
        {
            if (mp == null || mp.IsDisposed) return;
            foreach (var accion in mp.Acciones.Values)
                accion?.Actualizar();
            var modulo = mp.ModuloActual;
            if (modulo == null || modulo.IsDisposed) return;
            foreach (var accion in modulo.Acciones.Values)
                accion?.Actualizar();
        }
    }
}
