/*
 * Base for file servers: subclasses implement Guardar and call the protected On methods to raise
 * progress events, which let a listener show progress with a total, update it per food or
 * preparation index, and close it.
 */
using System;

using IxveLin.AnalisisQuimico;

namespace IxveLin.Servidores
{
    public abstract class ServidorArchivo
    {
        public abstract void Guardar(string archivo);

        public event EventHandler CerrarProgreso;
        public event EventHandler<IndiceEventArgs> ActualizarProgresoPreparaciones;
        public event EventHandler<IndiceEventArgs> ActualizarProgresoAlimentos;
        public event EventHandler<IndiceEventArgs> MostrarProgreso;

        protected void OnCerrarProgreso()
        {
            // Passes null rather than EventArgs.Empty, so CerrarProgreso handlers must not read
            // their argument.
            CerrarProgreso?.Invoke(this, null);
        }

        protected void OnActualizarProgesoPreparaciones(int i)
        {
            ActualizarProgresoPreparaciones?.Invoke(this, new IndiceEventArgs(i));
        }

        protected void OnActualizarProgresoAlimentos(int i)
        {
            ActualizarProgresoAlimentos?.Invoke(this, new IndiceEventArgs(i));
        }

        protected void OnMostrarProgreso(int numAlm)
        {
            MostrarProgreso?.Invoke(this, new IndiceEventArgs(numAlm));
        }
    }
}
