/*
 * Base for property-grid editors that drop down a list: a subclass supplies the items through
 * GetItems and may map the chosen item to the stored value through GetValue. EditValue saves the
 * provider, context, editor service and incoming value in fields so subclass code can use them. It
 * then builds a ListBox, shows it with DropDownControl and returns the mapped selection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace IxveLin.TypeEditor
{
    /// <summary>
    /// Editor de lista desplegable: muestra los elementos de GetItems y devuelve GetValue del
    /// elegido. Sin elección, o sin servicio de edición, el valor no cambia.
    /// </summary>
    public abstract class ListaTypeEditor2 : UITypeEditor
    {
        protected IServiceProvider _serviceProvider;
        protected ITypeDescriptorContext _context;
        protected IWindowsFormsEditorService _editorService;
        protected object _value;

        /// <summary>
        /// Ancho de la lista desplegable.
        /// </summary>
        public int Width { get; set; } = 250;

        protected abstract IList GetItems(ITypeDescriptorContext context);

        /// <summary>
        /// By default the chosen item itself becomes the value.
        /// </summary>
        protected virtual object GetValue(object item) => item;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) =>
            UITypeEditorEditStyle.DropDown;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _serviceProvider = provider;
            _context = context;
            // Without an editor service no drop-down can be shown, so the value is returned
            // unchanged.
            _editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            _value = value;
            if (_editorService == null)
                return value;

            var items = GetItems(context);
            if (items == null)
                return value;

            var lista = new ListBox
            {
                BorderStyle = BorderStyle.None,
                SelectionMode = SelectionMode.One,
                Width = Width
            };
            foreach (var item in items)
                lista.Items.Add(item);
            // A click closes the list and keeps the clicked item selected.
            lista.Click += (s, e) => _editorService.CloseDropDown();
            lista.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
                {
                    // Escape clears the selection, so after the drop-down closes SelectedItem is
                    // null and the original value is kept; Return keeps the current selection.
                    if (e.KeyCode == Keys.Escape)
                        lista.ClearSelected();
                    _editorService.CloseDropDown();
                    e.QuitarDing();
                }
            };

            // DropDownControl returns only after CloseDropDown is called or the drop-down is
            // dismissed, so the selection is read afterwards.
            _editorService.DropDownControl(lista);

            if (lista.SelectedItem != null)
                _value = GetValue(lista.SelectedItem);
            return _value;
        }
    }
}
