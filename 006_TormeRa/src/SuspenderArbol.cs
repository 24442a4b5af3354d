using System;
using Infralution.Controls.VirtualTree;

namespace TormeRa
{
    /// <summary>
    /// Suspende el dibujo y la actualización de datos de un árbol mientras dura el bloque using;
    /// al salir los reanuda y, si se pidió, vuelve a leer las filas.
    /// </summary>
    public sealed class SuspenderArbol : IDisposable
    {
        private readonly VirtualTree _arbol;
        private readonly bool _actualizar;

        public SuspenderArbol(VirtualTree arbol, bool actualizar)
        {
            _arbol = arbol;
            _actualizar = actualizar;
            _arbol?.SuspendLayout();
            _arbol?.SuspendDataUpdate();
        }

        public void Dispose()
        {
            if (_arbol == null || _arbol.IsDisposed) return;
            _arbol.ResumeDataUpdate();
            _arbol.ResumeLayout();
            if (_actualizar)
                _arbol.UpdateRows(true);
        }
    }
}
