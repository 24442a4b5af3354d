/*
 * Abstract drop-down editor that lists found foods in a FastObjectListView with source, id and
 * food columns. EditValue clears _value, lets the subclass fill Encontrados through
 * CargarInformacion, then builds and shows the list. After the drop-down closes, it returns _value
 * if a choice was made and the incoming value otherwise. Mouse-up and Return store the selection
 * through the subclass's GetValue, which can also act on the choice, and then close the drop-down;
 * Escape only closes it.
 */
using System;
using BrightIdeasSoftware;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infralution.Controls;
using System.ComponentModel;
using EvleLia;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using MPDalc;

namespace TormeRa.TypeEditor
{
    public abstract class AlimentoOlvEditor : BaseAlimentoEditor
    {
        /// <summary>
        /// Obtiene
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        protected abstract object GetValue(object valor);

        /// <summary>
        /// Must fill Encontrados, normally through FiltrarDatos, before EditValue binds it to the
        /// list.
        /// </summary>
        protected abstract void CargarInformacion(ITypeDescriptorContext context, object value);

        /// <summary>
        /// Result of the current edit session; null means nothing was chosen.
        /// </summary>
        protected object _value;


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

                if (_service == null)
                    return value;

                // Cleared so that a choice from an earlier session is not returned again.
                _value = null;

                CargarInformacion(context, value);

                FastObjectListView arbol = new FastObjectListView
                {
                    MultiSelect = false,
                    BorderStyle = BorderStyle.None,
                    GridLines = true,
                    FullRowSelect = true,
                };

                IniciarColumnas(arbol);
                // The list view shows the shared Encontrados list as filled by CargarInformacion.
                arbol.Objects = Encontrados;

                // A mouse-up closes the drop-down even when no row is selected; in that case
                // _value stays null.
                arbol.MouseUp += (sender, e2) =>
                {
                    var list = (FastObjectListView)sender;
                    AsignarSeleccion(list);
                    _service.CloseDropDown();
                };

                arbol.KeyDown += OnListKeyDown;

                // Twice the control's preferred height, to give the list more visible rows.
                arbol.Height = arbol.PreferredSize.Height * 2;

                _service.DropDownControl(arbol);

                // A value chosen in this session is returned; _value is reset at the start of each
                // session, so a session with no new choice falls back to the incoming value.
                if (_cancel || _value != null)
                    return _value;

                return value;
            }

            return value;

            // Ignores mouse-ups that leave no selected object, such as a click on empty space.
            void AsignarSeleccion(FastObjectListView list)
            {
                if (list == null || list.SelectedObject == null) return;
                _value = GetValue(list?.SelectedObject);
            }
        }

        private void OnListKeyDown(object sender, KeyEventArgs e2)
        {
            var olv = (FastObjectListView)sender;
            switch (e2.KeyCode)
            {
                case Keys.Return:
                    e2.QuitarDing();
                    // Return suppresses the key's sound, then stores the selection and closes the
                    // drop-down through EjecutarAsincronico instead of inside the handler.
                    olv.EjecutarAsincronico(() =>
                    {
                        SetSelectedValue(olv);
                        _service.CloseDropDown();

                    });

                    break;
                // Escape leaves _value untouched, so EditValue returns the incoming value unless
                // _cancel is set.
                case Keys.Escape:
                    e2.QuitarDing();
                    _service.CloseDropDown();
                    break;
            }
        }

        /// <summary>
        /// Follows the same rule as AsignarSeleccion and is virtual so subclasses can change how
        /// Return picks the value.
        /// </summary>
        protected virtual void SetSelectedValue(FastObjectListView list)
        {
            if (list == null || list.SelectedObject == null) return;
            _value = GetValue(list?.SelectedObject);
        }
        protected virtual void IniciarColumnas(FastObjectListView arbol)
        {
            arbol.Width = 600;
            arbol.ShowItemToolTips = true;
            arbol.UseAlternatingBackColors = true;
            arbol.Scrollable = true;

            // Custom foods, which have a Fuente, show "[PERSONAL]" in the source column instead of
            // a table name.
            var columna = arbol.AgregarColumna("FUENTE", 80);

            columna.AspectGetter = x =>
            {
                var item = TransformarAlimentoComposicion(x);
                if (item.Fuente != null)
                    return "[PERSONAL]";

                return item?.NombreFuente;
            };

            var col = arbol.AgregarColumna("ID", 40, HorizontalAlignment.Right);

            // Shows the custom source's Codigo or the table IdAlimento; for example, a table food
            // with IdAlimento 42 shows 42.
            col.AspectGetter = x =>
            {
                var item = TransformarAlimentoComposicion(x);
                if (item.Fuente != null)
                    return item.Fuente.Codigo;

                return item.IdAlimento;
            };

            col.ToolTipText = "Código";

            columna = arbol.AgregarColumna("ALIMENTO", 250);

            // For example, Nombre "Arroz" with Descripcion "cocido" shows as "Arroz - cocido";
            // custom foods use the Fuente's Nombre instead.
            columna.AspectGetter = x =>
            {
                var item = TransformarAlimentoComposicion(x);
                if (item.Fuente != null)
                    return item.Fuente.Nombre + " - " + item.Descripcion;

                return item.Nombre + " - " + item.Descripcion;

            };
            // The name column takes the width left after the 80- and 40-pixel columns in the
            // 600-pixel list.
            columna.FillsFreeSpace = true;

            ComposicionAlimento TransformarAlimentoComposicion(object x)
            {
                return x as ComposicionAlimento;
            }
        }
    }
}
