/*
 * Opens a modal form to edit a portion from the property grid. The form type comes from the static
 * tipoFormulario, shared by every instance, and the form receives the edited object through its
 * Tag.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using IxveLin.Clases.Porciones;
using System.ComponentModel;

namespace IxveLin.TypeEditor
{
    public class PorcionEditor : UITypeEditor
    {
        protected IWindowsFormsEditorService _service;

        protected bool _cancel;

        /// <summary>
        /// Until this is set, the editor returns the value unchanged. The type needs a
        /// parameterless constructor and must derive from Form, or the creation or the cast throws.
        /// </summary>
        public static Type tipoFormulario;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider == null) return value;

            _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (_service == null) return value;
            if (tipoFormulario == null) return value;

            var forma = (Form)Activator.CreateInstance(tipoFormulario);
            
            if (forma != null)
            {
                forma.Tag = context.Instance;
                // On OK, the value becomes the instance's ToString text. If the instance is not a
                // PorcionBruta, null is returned.
                if (_service.ShowDialog(forma) == DialogResult.OK)
                {
                    var por = context.Instance as PorcionBruta;
                    return por?.ToString();
                }
            }

            return value;
        }
    }
}
