using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System;
using static IxveLin.Clases.DatosGrupo;

namespace EvleLia.TypeEditor {
    /// <summary>
    /// Editor del <see cref="CaMacronutriente.FactorCocido" />
    /// </summary>
    public class FactorCocidoEditor : UITypeEditor {
        /// <summary>
        /// Obtiene el estilo de edición
        /// </summary>
        /// <param name="context">Contexto: ITypeDescriptorContext</param>
        /// <returns>Estilo de edición</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            // Modal style makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Obtiene el valor editado
        /// </summary>
        /// <param name="context">Contexto: ITypeDescriptorContext</param>
        /// <param name="provider">Proveedor: IServiceProvider</param>
        /// <param name="value">Valor: Object</param>
        /// <returns>Valor editado: Object</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            // provider is used directly, so it must not be null.
            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (svc == null) {
                return null ;
            }

            return null;
        }
    }
}
