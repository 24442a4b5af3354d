/*
 * Locks the UI while a wrapped method runs. A shared working dialog is shown, the main form is
 * disabled, and the project trees are emptied, frozen and hidden. OnEntry runs EjecutarEntrar
 * through the dialog's Invoke. OnExit hands EjecutarSalir to a delayed invoke, which refills the
 * tree and undoes each entry step.
 */
using TormeRa.Dialogos;
using PostSharp.Aspects;
using System;
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;

namespace TormeRa.Aspectos
{
    [Serializable]
    class BloquearArbolesAspect : OnMethodBoundaryAspect
    {
        /// <summary>
        /// This dialog is shared by every use of the aspect. It is created on the first entry and
        /// only hidden on exit, so later entries reuse and recenter it.
        /// </summary>
        public static TrabajandoDlg dlg;
        private FormMenusPlus _mp => FormMenusPlus.Principal;

        public override void OnEntry(MethodExecutionArgs args)
        {
            if (dlg == null)
            {
                dlg = new TrabajandoDlg();
            }
            else
            {
                dlg.Centrar();
            }
            dlg.Show(_mp);
            // Invoke waits until EjecutarEntrar has run, so the form is locked before the wrapped
            // method continues.
            dlg.Invoke(new MethodInvoker(EjecutarEntrar));
            Console.WriteLine("BloquearArbolesAspect- OnEntry");
        }

        private void EjecutarEntrar()
        {           
            _mp.Enabled = false;
            dlg.Activar = true;
            // Clearing the root empties the tree before updates are suspended; EjecutarSalir
            // assigns Configuracion.Proyecto.Planes back as the root.
            _mp.Trabajo.ControlMenus.ManArbol.AsignarRaiz((IxveLin.ItemArbol.CIAItemArbol)null);
            _mp.Trabajo.ControlMenus.ManArbol.Arbol.ShowColumnHeaders = false;
            Application.DoEvents();
            _mp.Trabajo.ControlMenus.ManArbol?.Arbol.SuspendLayout();
            _mp.Trabajo.ControlMenus.ManArbol?.Arbol.SuspendDataUpdate();          
            Visible(false);
            Application.DoEvents();
            Console.WriteLine("BloquearArbolesAspectOnEntry - BeginInvoke");
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            // Restoration is not done inline but deferred through InvokeDelayed with a value of
            // 1000.
            EvleLia.FormUtil.InvokeDelayed(new MethodInvoker(EjecutarSalir), 1000);
        }

        private void EjecutarSalir()
        {
            _mp.Trabajo.ControlMenus.ManArbol.AsignarRaiz(Configuracion.Proyecto.Planes);
            Application.DoEvents();
            _mp.Trabajo.ControlMenus.ManArbol.Arbol.ShowColumnHeaders = true;      
            _mp.Trabajo.ControlMenus.ManArbol?.Arbol.ResumeDataUpdate();
            _mp.Trabajo.ControlMenus.ManArbol?.Arbol.ResumeLayout();
            Application.DoEvents();
            Visible(true);
            Application.DoEvents();
            // The dialog is hidden rather than disposed, which keeps it available for reuse in
            // OnEntry.
            dlg.Activar = false;
            dlg.Hide();
            _mp.Enabled = true;
            _mp.Show();
            _mp.BringToFront();
            Application.DoEvents();
            Console.WriteLine("BloquearArbolesAspect - OnExit - EndInvoke");
        }

        private void Visible(bool visible)
        {
            // The current menu control's tree is only touched when the menu handler has a tree.
            if (_mp.ManejadorMenus?.ManArbol!=null)
            {
                _mp.ManejadorMenus.ManArbol.Arbol.Visible = visible;
                if (_mp.controlMenuActual.ManArbol != null)
                {
                    _mp.controlMenuActual.ManArbol.Arbol.Visible = visible;
                }
            }

            if (_mp.ControlCiclo.ManArbol != null)
            {
                _mp.ControlCiclo.ManArbol.Arbol.Visible = visible;
            }

        }
    }
}
