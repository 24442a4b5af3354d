using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infralution.Controls;

namespace TormeRa.TypeEditor
{
    /// <summary>
    /// Common drop-down behaviour: Escape sets _cancel, and Return or a click closes the list,
    /// after which the editor reads the selection.
    /// </summary>
    public class UITypeEditorBase : UITypeEditor
    {
        protected IWindowsFormsEditorService _service;
        protected bool _cancel;

       
        /// <summary>
        /// Mostrar el dialogo de texto como un tipo de editor
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Escape is caught in PreviewKeyDown so it is seen before the list handles the key.
        /// </summary>
        protected void OnListBoxPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The editors clear _cancel before each drop-down is shown, so it applies only
                // to the current edit.
                _cancel = true;
                _service.CloseDropDown();
            }
        }

        protected void OnListBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _service.CloseDropDown();
            }
        }

        protected void OnListBoxMouseClick(object sender, MouseEventArgs e)
        {
            _service.CloseDropDown();
        }
    }
}
