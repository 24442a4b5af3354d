/*
 * Hosts a person editor beside a button panel, and at run time keeps the main window's tree in
 * step with it: a selection in the editor selects the same item in the tree, and a modification
 * refreshes the editor and then the tree rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public partial class ucPersonas : UserControl
    {
        private bool _designMode;

        public ucPersonas()
        {
            InitializeComponent();

            // The DesignMode property is not yet set inside a constructor, so the license usage
            // mode detects the designer instead.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            if (_designMode)
                return;

            EditorPersonas.OnRegistroModificado += DoRegistroModificadado;
            EditorPersonas.OnRegistroSelecionado += DoRegistroSeleccionado;
        }

        private void DoRegistroSeleccionado(object sender, EventArgs e)
        {
            // Selects the editor's current record in the main window's tree.
            FormMenusPlus.Principal.Trabajo.ControlMenus.ManArbol.Arbol.SelectedItem = EditorPersonas.Seleccion;
        }

        private void DoRegistroModificadado(object sender, EventArgs e)
        {
            if (_designMode)
                return;

            EditorPersonas.Actualizar(false);
            FormMenusPlus.Principal.Trabajo.ControlMenus.ManArbol.Arbol.UpdateRows(true);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // The new person starts with placeholder names.
            EditorPersonas.AgregarPersona("- Nombres - ", "- Apellidos -");
        }

        private void btnAgregarControl_Click(object sender, EventArgs e)
        {
            EditorPersonas.AgregarControl();
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            EditorPersonas.BorrarControl();
        }
    }
}
