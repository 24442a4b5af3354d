/*
 * Provides a drop-down property editor that shows the GetItems list in a single-select
 * FastObjectListView. EditValue saves its arguments in inherited fields, lets the subclass add
 * columns through IniciarColumnas, assigns the rows and blocks in DropDownControl. The mouse and
 * key handlers store GetValue of the selected row in _value and close the drop-down, and _value is
 * then returned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BrightIdeasSoftware;

namespace IxveLin.TypeEditor
{
    public abstract class ObjectListViewTypeEditor : ListaTypeEditor2
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _serviceProvider = provider;
            _context = context;
            _editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            _value = value;
            if (_editorService == null)
            {
                return value;
            }


            var list = GetItems(context);
            if (list == null) return value;

            var arbol = new FastObjectListView
            {
                MultiSelect = false,
                BorderStyle = BorderStyle.None,
                GridLines = true,
                FullRowSelect = true,
                Width = 350
            };

            IniciarColumnas(arbol);
            
            arbol.Objects = list;

            // A mouse-up with no selected row still closes the drop-down, leaving _value as the
            // incoming value.
            arbol.MouseUp += (sender2, e2) =>
            {
                var list2 = sender2 as FastObjectListView;
                if (list2?.SelectedObject != null) _value = GetValue(list2.SelectedObject);
                _editorService.CloseDropDown();
            };
            arbol.KeyDown += (sender2, e2) =>
            {
                switch (e2.KeyCode)
                {
                    case Keys.Return:
                        var list2 = sender2 as FastObjectListView;
                        if (list2?.SelectedObject != null) _value = GetValue(list2.SelectedObject);
                        _editorService.CloseDropDown();
                        e2.QuitarDing();
                        break;
                    // Escape closes without updating _value, which cancels the edit.
                    case Keys.Escape:
                        _editorService.CloseDropDown();
                        break;
                }
            };

            // The height is twice the preferred height, computed after the columns and rows have
            // been set.
            arbol.Height = arbol.PreferredSize.Height * 2;
            // Focuses the list when the drop-down shows it, so that Return and Escape reach the
            // KeyDown handler.
            arbol.VisibleChanged += (sender, args) => arbol.Focus();
            arbol.AutoSizeColumns();
            
            _editorService.DropDownControl(arbol);

            return _value;
        }

        protected virtual void IniciarColumnas(FastObjectListView arbol)
        {

        }
    }
}
