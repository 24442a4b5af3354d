/*
 * Hides the menu and cycle trees and suspends the working tree's layout and data updates while a
 * wrapped method runs, then resumes them afterwards. Both halves pass their steps to the main
 * form's EjecutarAsincronico. Unlike BloquearArbolesAspect, it neither disables the form nor
 * clears the tree root.
 */
using PostSharp.Aspects;
using System;

namespace TormeRa.Aspectos
{
    [Serializable]
    class OcultarArbolesAspect : OnMethodBoundaryAspect
    {
        private FormMenusPlus _mp => FormMenusPlus.Principal;

        public override void OnEntry(MethodExecutionArgs args)
        {
            _mp.EjecutarAsincronico(() =>
              {    
                  Visible(false);                 
                  _mp.Trabajo.ControlMenus.ManArbol.Arbol.HideToolTip();
                  _mp.Trabajo.ControlMenus.ManArbol.Arbol.SuspendLayout();
                  _mp.Trabajo.ControlMenus.ManArbol.Arbol.SuspendDataUpdate();
                  System.Windows.Forms.Application.DoEvents();
              });
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            _mp.EjecutarAsincronico(() =>
              {
                  // Steps run in reverse order of OnEntry's: data updates resume first, then
                  // layout, then the trees are shown.
                  _mp.Trabajo.ControlMenus.ManArbol.Arbol.ResumeDataUpdate();
                  _mp.Trabajo.ControlMenus.ManArbol.Arbol.ResumeLayout();
                  Visible(true);
                  System.Windows.Forms.Application.DoEvents();
              });
        }

        private void Visible(bool visible)
        {
            if (_mp.ManejadorMenus != null)
            {
                _mp.ManejadorMenus.ManArbol.Arbol.Visible = visible;
                if (_mp.controlMenuActual.ManArbol != null)
                {
                    _mp.controlMenuActual.ManArbol.Arbol.Visible = visible;
                }
            }

            // The cycle tree is skipped when either the cycle control or its tree is null.
            if (_mp.ControlCiclo != null&&_mp.ControlCiclo.ManArbol!=null)
            {
                _mp.ControlCiclo.ManArbol.Arbol.Visible = visible;
            }
        }
    }
}
