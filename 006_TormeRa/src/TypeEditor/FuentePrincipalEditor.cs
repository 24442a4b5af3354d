/*
 * A drop-down editor that picks a composition-table food as the main source of a CIAAlimento. For
 * an alimento instance, it turns the current text into lowercase, trimmed, accent-free search
 * terms and passes them, together with the set of published tables, to the inherited FiltrarDatos.
 * The list then shows Encontrados. Choosing a ComposicionAlimento sets the alimento's source from
 * the table and food ids, runs OnActualizarInterface, and returns the alimento's table name as the
 * new value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using EvleLia;
using Infralution.Controls;
using MPDalc;
using VelvaTix;
using IxveLin.Modelos;
using IxveLin.BD;

namespace TormeRa.TypeEditor
{
    public class FuentePrincipalEditor : BaseAlimentoEditor
    {
        /// <summary>
        /// Runs after a source is applied, so the caller can refresh what it displays.
        /// </summary>
        public Action OnActualizarInterface;
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (_service != null)
                {
                    var listaDescrips = new ListaDescripcionValor
                        { new DescripcionValor { Descripcion = "Ninguno", Valor = 1 } };


                    // The search only runs when the edited object is a CIAAlimento.
                    var alimento = context?.Instance as CIAAlimento;

                    if (alimento != null)
                    {

                        var raiz = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;

                        NodosEncontrados.Clear();

                        // A null value becomes an empty search string instead of null.
                        var terminos = (value != null
                            ? StrUtil.QuitarAcentos(value.ToString().ToLower().Trim())
                            : null) ?? "";
                        // TablasPublicadas supplies the table set that FiltrarDatos receives
                        // together with the terms.
                        HashSet<TablaFuente> ocultarTipo = TablaFuenteUtil.TablasPublicadas();

                        FiltrarDatos(ocultarTipo, terminos);



                    }

                    var lb = new VirtualListBox
                    {
                        AllowMultiSelect = false,
                        

                    };
                    lb.AllowHorizontalScrolling = true;
                    lb.BeginInit();
                    lb.MouseClick += OnListBoxMouseClick;
                    lb.KeyDown += OnListBoxKeyDown;
                    lb.PreviewKeyDown += OnListBoxPreviewKeyDown;
                    lb.GetItemText += OnListOnGetItemText;

                    // The list is bound to Encontrados, which the inherited code keeps.
                    lb.DataSource = Encontrados;
                    
                    // Height is taken from the preferred size of the bound items, and the width is
                    // fixed at 300 with horizontal scrolling for long names.
                    lb.Height = lb.PreferredHeight;
                    lb.Width = 300;
                    lb.EndInit();

                    _cancel = false;
                    _service.DropDownControl(lb);
                    // Escape or an empty selection keeps the old value.
                    if (_cancel || (lb.SelectedItem == null))
                    {
                        return value;
                    }
                    else if (lb.SelectedItem is ComposicionAlimento alm)
                    {
                        // The chosen item's table and food ids become the alimento's source, with
                        // three fixed flags passed to SetFuenteAlimentos.
                        alimento?.SetFuenteAlimentos(alm.IdTabla, alm.IdAlimento, false, true, true);
                        OnActualizarInterface?.Invoke();
                        // The new value is read back from the alimento after the source is set,
                        // not from the list item.
                        return alimento?.NombreAlimentoTb;
                    }
                }
                return value;
            }
            return value;
        }
    }
}
