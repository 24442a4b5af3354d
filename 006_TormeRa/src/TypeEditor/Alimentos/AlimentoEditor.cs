/*
 * Windows Forms drop-down type editor that lists foods from the source tables, filtered by the
 * current text, and returns the chosen food's name. It builds a VirtualListBox wired to the base
 * class's mouse, key and text handlers, then shows it through the editor service. When a
 * ComposicionAlimento is picked, it reports the client and the selection through CambiarAlimento.
 * The client is Fuente when that is set, and otherwise the context instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using Infralution.Controls;
using TormeRa.Modulos.Precios;
using MPDalc;

namespace TormeRa.TypeEditor.Alimentos;

public class AlimentoEditor : BaseAlimentoEditor
{
    public Action<CIACustomCliente, ComposicionAlimento>? CambiarAlimento { get; set; }
    public CIACustomCliente? Fuente { get; set; }

    public override object? EditValue(ITypeDescriptorContext? context, IServiceProvider? provider, object? value)
    {
        // Without a provider or an editor service, no list is shown and the value comes back
        // unchanged.
        if (provider == null) return value;

        _service = (IWindowsFormsEditorService?)provider.GetService(typeof(IWindowsFormsEditorService));

        if (_service == null) return value;
        var lv = new VirtualListBox();
        lv.BeginInit();
        lv.AllowMultiSelect = false;
        lv.MouseClick += OnListBoxMouseClick;
        lv.KeyDown += OnListBoxKeyDown;
        lv.PreviewKeyDown += OnListBoxPreviewKeyDown;
        lv.GetItemText += OnListOnGetItemText;

        // Agregar opción de ninguno
        var l = new ListaDescripcionValor
        {
            new()
            {
                Descripcion = "Ninguno",
                Valor = 1
            }
        };

        // Fuente takes precedence, and only the context instance goes through the cast. With no
        // client, filtering is skipped and the list is bound to Encontrados as it already stands.
        var cliente = Fuente ??  context?.Instance as CIACustomCliente;

        if (cliente != null)
        {
            var lst = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
            NodosEncontrados.Clear();
            var texto = value?.ToString()?.ToLower().Trim().QuitarAcentos();
            var r = FormMenusPlus.Principal.TablasFuente;

            FiltrarDatos(r, texto);
        }

        lv.DataSource = Encontrados;
        lv.Height = lv.PreferredHeight;
        lv.Width = 300;


        lv.EndInit();
        // Reset before the list opens so the handlers can flag a cancel. DropDownControl blocks
        // until the drop-down closes.
        _cancel = false;
        _service.DropDownControl(lv);
        // Escape or closing the drop-down without a selection keeps the current value.
        if (_cancel || lv.SelectedItem == null) return value;
        if (lv.SelectedItem is not ComposicionAlimento sel) return value;
        CambiarAlimento?.Invoke(cliente!, sel);
        // Prefers the name of the composition's source and falls back to the composition's own
        // name.
        return sel.Fuente?.Nombre ?? sel.Nombre;
    }
}
