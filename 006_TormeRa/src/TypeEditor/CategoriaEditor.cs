/*
 * A drop-down editor that lists activity cost categories, plus an extra "Todas las categorías"
 * entry with key 0. Choosing an entry writes its key into the edited _CostoActividad's IdCategoria
 * and returns its name as the new property value. It relies on the inherited _service, _cancel and
 * list handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using IxveLin.AnalisisQuimico;
using Infralution.Controls;
using IxveLin.BD;

namespace TormeRa.TypeEditor
{
    public class CategoriaEditor : UITypeEditorBase
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (_service != null)
                {
                    var actividad = context.Instance as _CostoActividad;
                    
                        

                    var lb = new VirtualListBox
                    {
                        AllowMultiSelect = false,
                        TextSearchEnabled = false

                    };
                    // BeginInit and EndInit bracket the setup, so the data source and height are
                    // applied as one batch.
                    lb.BeginInit();
                    lb.MouseClick += OnListBoxMouseClick;
                    lb.KeyDown += OnListBoxKeyDown;
                    lb.PreviewKeyDown += OnListBoxPreviewKeyDown;
                    lb.GetItemText += OnListOnGetItemText;

                    var categorias = new CostoActividadRepository().ObtenerCategorias();
                    // The key-0 entry is appended after the repository's categories, so it appears
                    // last.
                    categorias.Add(new KeyValuePair<long, string>(0,"Todas las categorías"));
                    lb.DataSource = categorias;

                    // PreferredHeight is read after the data source is set, so the drop-down is
                    // sized to the loaded items.
                    lb.Height = lb.PreferredHeight;
                    lb.EndInit();

                    _cancel = false;
                    _service.DropDownControl(lb);
                    // Keeps the old value when Escape was pressed or no item was selected.
                    if (_cancel || (lb.SelectedItem == null))
                    {
                        return value;
                    }
                    else if (lb.SelectedItem is KeyValuePair<long, string> seleccion)
                    {
                        // The category id is stored on the activity, while the property itself
                        // receives the category name.
                        actividad.IdCategoria = seleccion.Key;
                        return seleccion.Value;
                    }
                }
                return value;
            }
            return value;
        }

        /// <summary>
        /// Each row shows the category name and never the numeric key.
        /// </summary>
        private void OnListOnGetItemText(object sender, GetItemTextEventArgs args)
        {
            var item = (KeyValuePair<long,string>) args.Item;
            args.Text = item.Value;
        }
    }
}
