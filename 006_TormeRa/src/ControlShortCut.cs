/*
 * Handles Ctrl+C, Ctrl+V and Ctrl+X by finding the focused control inside nested containers and
 * calling Copy, Paste or Cut on it. A ComboBox is wrapped in myComboBox; other controls must
 * implement IControlShortCut. It returns true only when a shortcut was handled.
 */
using System.Windows.Forms;

namespace TormeRa
{
    public static class ControlShortCut
    {
        public static bool EjecutarShortCut(Control frm, Keys keyData)
        {
            IControlShortCut i;
            var c = FindFocusedControl(frm);
            if (c is ComboBox c2)
            {
                // A ComboBox is wrapped here because it is not used as an IControlShortCut
                // directly.
                i = new myComboBox(c2);
            }
            else
                i = c as IControlShortCut;
            if (i == null) return false;
            return EjecutarShortCut(i, keyData);
        }
        private static bool EjecutarShortCut(IControlShortCut i, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.C:
                    i.Copy();
                    return true;
                case Keys.Control | Keys.V:
                    i.Paste();
                    return true;
                case Keys.Control | Keys.X:
                    i.Cut();
                    return true;
                // Delete is not handled here; it passes on to the control.
                case Keys.Delete:
                    return false;
                default:
                    return false;
            }
        }
        public static Control FindFocusedControl
            (Control control)
        {
            var container = control as ContainerControl;
            // Follows ActiveControl down through each ContainerControl; a container with no active
            // control yields null, which leads to false.
            return (null != container) ? FindFocusedControl(container.ActiveControl) : control;
        }
    }
}
