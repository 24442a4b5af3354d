/*
 * Static helpers for DotNetBar items: they show or hide dock container items while keeping the
 * host Bar's visibility and auto-hide state in step, select docks, toggle enabled or visible
 * state, place drop-down popups, build tooltips from actions and fill a weight-type combo. When
 * the last visible item of a bar is hidden, the bar's auto-hide state is kept in its Tag, and
 * showing an item again reads it back. ActivarDock chains the show and select helpers.
 */
using VelvaTix;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TormeRa.Acciones;
using TormeRa.Clases.Importar;
using EvleLia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TormeRa
{
    public static class DotNetBarUtil
    {

        public static void SetDockContainerVisible(DockContainerItem item, bool visible)
        {
            // Returns early on null or when the item is already in the requested state, so no
            // layout work is done.
            if (item == null || item.Visible == visible) return;

            int countVisible = 0;

            // An item not hosted in a Bar only has its own visibility toggled.
            Bar b = item.ContainerControl as Bar;
            if (b == null)
            {
                item.Visible = visible;
                return;
            }

            DotNetBarManager m = b.Owner as DotNetBarManager;
            if (m != null)
            {
                // Layout is suspended on the owning manager during the changes and resumed in
                // finally; without a manager the bar recalculates its own layout there instead.
                m.SuspendLayout = true;
            }
            try
            {
                // The count is taken before the item changes, so on hide a count of 1 means this
                // item was the last visible one. Example: two visible items, hide one, count is 2
                // and the bar stays shown.
                foreach (BaseItem d in b.Items)
                {
                    if (d.Visible) countVisible++;
                }

                if (visible)
                {
                    item.Visible = true;
                    // A hidden, non-auto-hide bar is shown again only if at most one of its items
                    // was visible before this call.
                    if (!b.AutoHide && !b.Visible && countVisible <= 1)
                    {
                        b.Visible = true;
                        // Restores the auto-hide state saved when the bar was hidden. Tag is null
                        // when the hide branch never ran for this bar, and then nothing is restored.
                        if (b.Tag != null && b.Tag.ToString() == "autohide")
                        {
                            b.AutoHide = true;
                        }
                    }
                }
                else
                {
                    item.Visible = false;
                    if (countVisible == 1)
                    {
                        if (b.AutoHide)
                        {
                            // Auto-hide is switched off before the bar is hidden and recorded in
                            // Tag, so the show branch can turn it back on.
                            b.AutoHide = false;
                            b.Tag = "autohide";
                        }
                        else
                        {
                            b.Tag = "";
                        }
                        b.Visible = false;
                    }
                }
            }
            finally
            {
                if (m != null)
                {
                    m.SuspendLayout = false;
                }
                else
                {
                    b.RecalcLayout();
                }
            }
        }

        /// <summary>
        /// Makes the item the selected one of its bar and takes the bar out of auto-hide. An item
        /// without a Bar is only made visible.
        /// </summary>
        public static void SeleccionarDock(DockContainerItem item)
        {
            Bar b = item.ContainerControl as Bar;
            if (b == null)
            {
                item.Visible = true;
                return;
            }

            b.SelectedDockContainerItem = item;
            if (b.AutoHide) b.AutoHide = false;
        }

        public static void ActivarDock(DockContainerItem item)
        {
            // Visibility comes first so the bar is shown before the item is selected in it.
            SetDockContainerVisible(item, true);
            SeleccionarDock(item);
        }

        public static void Desactivar(this BaseItem item, int cant, string texto)
        {
            item.Text = texto;
            // Enabled only when cant is nonzero: 0 disables, 3 or -1 enables.
            item.Enabled = !cant.Equals(0);
        }

        public static void CambiarActivo(this ButtonItem button, bool valor)
        {
            // Assigns only on an actual change.
            if (button.Enabled == valor)
                return;

            button.Enabled = valor;
        }

        public static void CambiarActivo(this Command command, bool valor)
        {
            // A null command is ignored.
            if (command == null)
                return;

            if (command.Enabled == valor)
                return;

            command.Enabled = valor;
        }

        public static void MostrarDesplegableIzquierda(object sender)
        {
            ButtonItem bt = sender as ButtonItem;

            Rectangle recScreen = new Rectangle((bt.ContainerControl as System.Windows.Forms.Control).PointToScreen(bt.Bounds.Location), bt.Bounds.Size);
            Point p = bt.DisplayRectangle.Location;
            // Puts the popup below the button with its right edge on the button's right edge.
            // Example: popup width 200, button 80x24 gives offset (-120, 24).
            p.Offset(0 - bt.PopupSize.Width + bt.Bounds.Size.Width, bt.Bounds.Size.Height);
            bt.PopupLocation = p;
        }

        public static void MostrarDesplegableArriba(object sender)
        {
            ButtonItem bt = sender as ButtonItem;

            Rectangle recScreen = new Rectangle((bt.ContainerControl as System.Windows.Forms.Control).PointToScreen(bt.Bounds.Location), bt.Bounds.Size);
            Point p = bt.DisplayRectangle.Location;
            // Right edges line up as above, and the popup is raised by its own height. Example:
            // popup height 150, button height 24, HeightInternal 24 gives y = -150.
            int x = 0 - bt.PopupSize.Width + bt.Bounds.Size.Width, y = 0 - bt.PopupSize.Height + bt.Bounds.Size.Height - bt.HeightInternal;
            p.Offset(x, y);
            bt.PopupLocation = p;
        }

        public static SuperTooltipInfo CrearTooltipInfo(AccionGui accion)
        {
            string atajo = accion.ShortcutString;
            string tit = accion.Nombre;
            // The shortcut is added in parentheses only when it is not blank, e.g. "Guardar
            // (Ctrl+S)".
            if (!string.IsNullOrWhiteSpace(atajo))
                tit = accion.Nombre + " (" + accion.ShortcutString + ")";

            return new SuperTooltipInfo(tit, "", accion.Descripcion, accion.Imagen, null, eTooltipColor.Gray);
        }

        public static void IniciarComboTipoPeso(ComboBoxItem comboBoxItem)
        {
            comboBoxItem.DisplayMember = "Description";
            comboBoxItem.ComboBoxEx.ValueMember = "Value";
            // Binds two entries, net weight then gross weight, each shown by its enum description
            // with the enum as value; index 0 preselects net weight.
            comboBoxItem.ComboBoxEx.DataSource = new List<TipoPeso>() { TipoPeso.PesoNeto, TipoPeso.PesoBruto }
                                                 .Cast<Enum>()
                                                 .Select(value => new
                                                 {
                                                     Description = value.GetDescription(),
                                                     Value = value
                                                 })
                                                 .ToList();
            comboBoxItem.SelectedIndex = 0;
        }

        public static void CambiarVisible(this BaseItem control, bool valor)
        {
            // Assigns only on an actual change.
            if (control.Visible == valor)
                return;

            control.Visible = valor;
        }
    }
}
