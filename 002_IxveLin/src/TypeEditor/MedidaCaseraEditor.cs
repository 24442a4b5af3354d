/*
 * Offers household measures for a property grid value in a drop-down list box. EditValue fetches
 * the editor service, builds the choices, shows the list and blocks until the drop-down closes.
 * ListBox_Click closes it through the same service, which is why the service is kept in a field.
 * The chosen MedidaCasera is returned; otherwise the incoming value is kept.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace IxveLin.TypeEditor
{
    public class MedidaCaseraEditor : UITypeEditor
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

            // The gram entry with weight 1 always comes first, so even an instance that is not a
            // CIACustomCliente, such as a multiple selection, gets one choice.
            var lista = new ListaMedidaCasera
            {
                    new MedidaCasera
                    {
                        Medida = "gramo",
                        Peso = 1
                    }
                };

            var cia = context.Instance as CIACustomCliente;
            var seleccionados = context.Instance as object[];

            // The fixed measures are added for any custom client. The food's own measures follow
            // only when FuenteCQ is a CIAAlimento.
            if (cia != null)
            {
                var alimento = cia.FuenteCQ as CIAAlimento;
                var medidasCasera = new ListaMedidaCasera
                    {
                        new MedidaCasera("cucharadita", 5),
                        new MedidaCasera("cucharada", 10),
                        new MedidaCasera("paquete", 30),
                        new MedidaCasera("unidad pequeña", 50)
                    };

                lista.AddRange(medidasCasera);

                if (alimento != null)
                {
                    lista.AddRange(alimento.MedidasCaseras);
                }
            }

            var listbox = new ListBox();
            listbox.Click += ListBox_Click;

            foreach (var m in lista)
            {
                listbox.Items.Add(m);
            }

            _service.DropDownControl(listbox);

            // Closing the drop-down with nothing selected returns the original value.
            if (listbox.SelectedItem != null && listbox.SelectedIndices.Count == 1)
            {
                var selected = listbox.SelectedItem as MedidaCasera;
                if (selected != null)
                {
                    return selected;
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
