/*
 * Shows household measure choices for a property grid value in an AdvTree drop-down instead of the
 * base list. EditValue stores the context, provider, service and current value in the inherited
 * fields, binds the MedidaPreparacion list from GetItems2 to a tree built by CrearArbol, and
 * blocks in DropDownControl. Mouse-up or Return copies the selected row's MedidaCasera into _value
 * through Temp and closes the drop-down. Escape closes without changing it, so the incoming value
 * comes back. GetItems and GetValue keep the base list contract with the same choices.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System;
using System.Drawing;

namespace IxveLin.TypeEditor
{
    public class MedidaCaseraEditor3 : ListaTypeEditor2
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _serviceProvider = provider;
            _context = context;
            _editorService = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
            _value = value;
            if (_editorService == null)
            {
                return value;
            }


            var list = GetItems2(context);
            if (list == null) return value;

            var arbol = CrearArbol();

            // Mouse-up closes the drop-down even when no node is selected. Temp then leaves _value
            // untouched, so the original value is returned.
            arbol.MouseUp += (sender2, e2) =>
            {
                Temp((AdvTree)sender2);
                _editorService.CloseDropDown();
            };
            arbol.KeyDown += (sender2, e2) =>
            {
                switch (e2.KeyCode)
                {
                    case Keys.Return:
                        Temp((AdvTree)sender2);
                        _editorService.CloseDropDown();
                        e2.QuitarDing();
                        break;
                    // Escape closes without calling Temp, so _value still holds the value passed
                    // in.
                    case Keys.Escape:
                        _editorService.CloseDropDown();
                        break;
                }
            };

            arbol.Height = 200;
            arbol.Width = 300;
            arbol.CreateControl();
            arbol.Visible = true;
            // Temp casts the selected node's DataKey to MedidaPreparacion, so the tree relies on
            // each bound node carrying its list item there.
            arbol.DataSource = list;

            // Blocks until one of the handlers calls CloseDropDown; by then _value holds the
            // result.
            _editorService.DropDownControl(arbol);

            return _value;
        }


        public MedidaCaseraEditor3()
        {
            Width = 300;
        }

        #region Overrides of ListaTypeEditor

        protected override IList GetItems(ITypeDescriptorContext context)
        {
            var @object = context?.Instance as CIACustomCliente;

            var mc = new MedidaPreparacion { Preparacion = "", Medida = new MedidaCasera("gramo", 1) };
            var list = new List<MedidaPreparacion> { mc };

            if (@object != null)
            {
                if (@object.FuenteCQ is CIAAlimento alimento)
                {
                    foreach (var m in alimento.MedidasCaseras)
                    {
                        list.Add(new MedidaPreparacion { Preparacion = "", Medida = m });
                    }
                }

                BuscarPreparaciones(@object, list);
            }

            return list;
        }

        /// <summary>
        /// Builds the same choices as GetItems, typed as a MedidaPreparacion list for binding to
        /// the tree.
        /// </summary>
        private List<MedidaPreparacion> GetItems2(ITypeDescriptorContext context)
        {
            var @object = context?.Instance as CIACustomCliente;

            var mc = new MedidaPreparacion { Preparacion = "", Medida = new MedidaCasera("gramo", 1) };
            var list = new List<MedidaPreparacion> { mc };

            if (@object != null)
            {
                if (@object.FuenteCQ is CIAAlimento alimento)
                {
                    foreach (var m in alimento.MedidasCaseras)
                    {
                        list.Add(new MedidaPreparacion { Preparacion = "", Medida = m });
                    }
                }

                BuscarPreparaciones(@object, list);
            }

            return list;
        }

        protected override object GetValue(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }

        /// <summary>
        /// Only words longer than three characters are matched, so short words cannot match a
        /// portion. Example: if Palabras yields pan, de and molde, only molde (five letters) is
        /// kept.
        /// </summary>
        private void BuscarPreparaciones(CIACustomCliente fuente, List<MedidaPreparacion> list)
        {
            var nombres = fuente.Nombre.Replace(",", string.Empty).Palabras().Where(p => p.Length > 3).ToArray();

            foreach (var p in Configuracion.Porciones)
            {
                if (p.Nombre.TieneAlgunaPalabra(nombres))
                {
                    foreach (var d in p.Medidas)
                    {
                        list.Add(new MedidaPreparacion { Preparacion = p.Nombre, Medida = d });
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Leaves _value unchanged when nothing is selected. Otherwise it unwraps the node's bound
        /// MedidaPreparacion through the static Temp and stores its MedidaCasera.
        /// </summary>
        private void Temp(AdvTree list)
        {
            if (list?.SelectedNode == null) return;

            _value = (MedidaCasera)Temp(list?.SelectedNode.DataKey);
        }

        /// <summary>
        /// Configures a borderless tree with a window background, triangle expand buttons, hot
        /// tracking and no drag-and-drop. The node style is both assigned to NodeStyle and
        /// registered in Styles.
        /// </summary>
        private AdvTree CrearArbol()
        {
            var arbol = new AdvTree();
            arbol.LicenseKey = "LICENSE-KEY-PLACEHOLDER";

            arbol.BackgroundStyle.Reset();
            arbol.BackgroundStyle.BackColor = SystemColors.Window;
            arbol.BackgroundStyle.Border = eStyleBorderType.None;

            arbol.ExpandButtonType = eExpandButtonType.Triangle;
            arbol.DragDropEnabled = false;
            arbol.HotTracking = true;
            arbol.Indent = 6;
            arbol.SelectionFocusAware = false;

            // nodeElementStyle
            var nodeElementStyle = new ElementStyle();
            nodeElementStyle.Name = "nodeElementStyle";
            nodeElementStyle.TextColor = SystemColors.ControlText;


            arbol.NodeStyle = nodeElementStyle;
            arbol.PathSeparator = ";";
            arbol.Styles.Add(nodeElementStyle);

            return arbol;
        }

        /// <summary>
        /// Throws InvalidCastException when item is not a MedidaPreparacion, and
        /// NullReferenceException when item is null.
        /// </summary>
        internal static object Temp(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }
    }
}
