/*
 * Offers cooking methods for a property grid value in a drop-down list box and keeps two linked
 * properties in step. EditValue lists the NINGUNO method with factor 1 plus the food's own
 * methods, then blocks until ListBox_Click closes the drop-down through the stored service. It
 * then writes the chosen method's other half onto the edited object or objects. The property being
 * edited receives the returned value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;

namespace IxveLin.TypeEditor
{
    public class MetodoCoccionEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _service;
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider == null)
            {
                return value;
            }

            _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (_service == null)
            {
                return value;
            }

            var lista = new ListaMetodoCoccion
            {
                    new MetodoCoccion
                    {
                        Metodo = "NINGUNO",
                        Factor = 1
                    }
                };

            var cia = context.Instance as CIACustomCliente;
            var seleccionados = context.Instance as object[];

            // When several objects are selected, Instance is not a CIACustomCliente, so alimento
            // is null and only NINGUNO is offered.
            var alimento = cia?.FuenteCQ as CIAAlimento;

            if (alimento != null)
            {
                lista.AddRange(alimento.MetodosCoccion);
            }

            var listbox = new ListBox();
            listbox.Click += ListBox_Click;

            foreach (var m in lista)
            {
                listbox.Items.Add(m);
            }

            _service.DropDownControl(listbox);

            if (listbox.SelectedItem != null && listbox.SelectedIndices.Count == 1)
            {
                var selected = listbox.SelectedItem as MetodoCoccion;
                if (selected == null)
                {
                    return value;
                }


                var desc = context.PropertyDescriptor;
                // Editing FactorCocido stores the method name on the object and returns the
                // factor. Editing any other property stores the factor and returns the method
                // name. Example: choosing a method with factor 0.8 while editing FactorCocido sets
                // MetodoCoccion to its Metodo and makes 0.8 the new FactorCocido.
                if (desc.Name == "FactorCocido")
                {
                    if (cia != null)
                    {
                        cia.MetodoCoccion = selected.Metodo;
                        value = selected.Factor;
                    }
                    else
                    {
                        // For a multiple selection, every CIACustomCliente in the array gets the
                        // method and the factor becomes the returned value. If the array holds
                        // none, value stays as passed in.
                        var lista2 = seleccionados?.OfType<CIACustomCliente>();
                        if (lista2 != null) foreach (var item in lista2)
                        {
                            item.MetodoCoccion = selected.Metodo;
                            value = selected.Factor;
                        }
                    }
                }
                else
                {
                    if (cia != null)
                    {
                        cia.FactorCocido = selected.Factor;
                        return selected.Metodo;
                    }
                    else
                    {
                        var lista2 = seleccionados?.OfType<CIACustomCliente>();
                        if (lista2 != null) foreach (var item in lista2)
                        {
                            item.FactorCocido = selected.Factor;
                            value = selected.Metodo;
                        }
                    }
                }
            }

            return value;
        }


        private void ListBox_Click(object sender, EventArgs e)
        {
            _service?.CloseDropDown();
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }


    }
}
