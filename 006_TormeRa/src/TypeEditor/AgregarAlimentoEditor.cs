/*
 * Drop-down editor for a menu element that searches foods matching the current text and adds the
 * chosen one to the enclosing custom container of a plan. When the context instance is an
 * ElementoMenu, it normalizes the current value and passes it with Principal's source tables to
 * the inherited FiltrarDatos, which fills Encontrados for the list box. After a selection, it
 * locates the target container in Plan through the element's parent or grandparent. It then hands
 * the container and the food to the AgregarAlimento callback and returns the food's display name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Infralution.Controls;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Clases.Menus;
using IxveLin.ItemArbol;
using static TormeRa.FormMenusPlus;
using EvleLia;
using MPDalc;
using MenusPlus.Domain.Tipos;
using TormeRa.Ciclo;
using IxveLin;
using IxveLin.Extensiones;
using VelvaTix;

namespace TormeRa.TypeEditor
{
    public class AgregarAlimentoEditor : BaseAlimentoEditor
    {
        /// <summary>
        /// Obtiene o establece [ agregar alimento].
        /// </summary>
        /// <value>[ agregar alimento].</value>
        public Action<CIACustomContenedor, ComposicionAlimento> AgregarAlimento { get; set; }

        /// <summary>
        /// El plan de alimentación.
        /// </summary>
        public CIAPlanAlimentacion Plan;

        /// <summary>
        /// Llamado para editar  el menu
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
                    var lista = new ListaDescripcionValor();
                    lista.Add(new DescripcionValor() { Descripcion = "Ninguno", Valor = 1 });

                    var c = context?.Instance as ElementoMenu;

                    if (c != null)
                    {

                        var arbol = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;

                        NodosEncontrados.Clear();
                        // A null value becomes an empty string; for example, "  Pollo Asado "
                        // becomes "pollo asado". Blank text makes FiltrarDatos return with no
                        // results.
                        var textoCaseLower = value?.ToString().ToLower().Trim().QuitarAcentos() ?? "";
                        
                        var lista1 = Principal.TablasFuente;

                        // If the instance is not an ElementoMenu this call is skipped, so
                        // Encontrados still holds whatever the previous search on this editor left
                        // in it.
                        FiltrarDatos(lista1, textoCaseLower);
                    }

                    var listbox = new VirtualListBox { AllowMultiSelect = false };
                    listbox.BeginInit();
                    listbox.MouseClick += OnListBoxMouseClick;
                    listbox.KeyDown += OnListBoxKeyDown;
                    listbox.PreviewKeyDown += OnListBoxPreviewKeyDown;
                    listbox.GetItemText += OnListOnGetItemText;
                    listbox.DataSource = Encontrados;
                    listbox.Height = listbox.PreferredHeight;
                    // The width is fixed at 300 because each entry's text combines source, id,
                    // name and description.
                    listbox.Width = 300;

                    listbox.EndInit();
                    _cancel = false;
                    _service.DropDownControl(listbox);

                    if (!_cancel && listbox.SelectedItem != null)
                    {
                        var select = listbox.SelectedItem as ComposicionAlimento;
                        if (select != null)
                        {
                            // Si el padre de este nodo es personalizado, entonces el padre es él  no el padre
                            var planActual = CicloMenus.BuscarItem(c?.Padre, Plan) as CIACustomContenedor;

                            if (planActual == null)
                            {
                                // Falls back to the grandparent when the parent does not resolve
                                // to a CIACustomContenedor in Plan; planActual may still be null
                                // when the callback runs.
                                planActual = CicloMenus.BuscarItem(c?.Padre?.Padre, Plan) as CIACustomContenedor;
                            }


                            AgregarAlimento?.Invoke(planActual, select);
                            // Custom foods, which have a Fuente, are named by the Fuente's Nombre;
                            // table foods are named by their own Nombre.
                            return select.Fuente?.Nombre ?? select.Nombre;
                        }
                    }
                    else
                        return value;

                }

                return value;
            }

            return value;
        }
    }
}
