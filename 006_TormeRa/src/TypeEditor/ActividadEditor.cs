/*
 * Drop-down property-grid editor that lets the user pick an activity cost for the instance being
 * edited. EditValue gets the editor service, fills a virtual list box with the activity costs for
 * the instance's category and gender, and shows it as a drop-down. After the drop-down closes, it
 * copies the chosen item's PromedioPAR onto the instance and returns its Actividad text. The base
 * class handlers close the drop-down on a click or Return and set _cancel on Escape, and EditValue
 * reads _cancel once DropDownControl returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using IxveLin.BD;
using IxveLin;
using Infralution.Controls;

namespace TormeRa.TypeEditor
{
    public class ActividadEditor : UITypeEditorBase
    {
        /// <summary>
        /// Editar un valor para mostrar  distintas posibilidades de actividad
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_service != null)
                {
                    var actividad = context.Instance as _CostoActividad;

                    var listbox = new VirtualListBox { AllowMultiSelect = false };
                    
                    listbox.BeginInit();
                    listbox.MouseClick += OnListBoxMouseClick;
                    listbox.KeyDown += OnListBoxKeyDown;
                    listbox.PreviewKeyDown += OnListBoxPreviewKeyDown;
                    listbox.GetItemText += OnListOnGetItemText;
                    
                    // The list depends on the instance's IdCategoria, converted with
                    // Convert.ToInt32, and on its Genero as they stand when the drop-down opens.
                    var lista = new CostoActividadRepository().ObtenerCostoActividades(Convert.ToInt32(actividad.IdCategoria), actividad.Genero);
                    
                    listbox.DataSource = lista;
                    listbox.Height = listbox.PreferredHeight;

                    listbox.EndInit();
                    // _cancel is cleared before each showing so an Escape from an earlier edit
                    // does not discard this one; DropDownControl blocks until a handler calls
                    // CloseDropDown.
                    _cancel = false;
                    _service.DropDownControl(listbox);

                    if (!_cancel && listbox.SelectedItem != null)
                    {
                        var select = listbox.SelectedItem as CostoActividad;
                        if (select != null)
                        {
                            // PromedioPAR is written onto the edited instance as a side effect,
                            // while only the activity name becomes the returned property value.
                            actividad.PromedioPAR = select.PromedioPAR;
                            return select.Actividad;
                        }
                    }
                    else
                        return value;

                }

                return value;
            }

            return value;
        }

        /// <summary>
        /// Shows each row by its Actividad text; the hard cast requires the data source to hold
        /// only CostoActividad items.
        /// </summary>
        private void OnListOnGetItemText(object sender, GetItemTextEventArgs args)
        {
            var item = (CostoActividad)args.Item;
            args.Text = item.Actividad;
        }
    }
}
