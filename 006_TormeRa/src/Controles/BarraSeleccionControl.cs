/*
 * Shows the current tree element as a breadcrumb path and keeps the path bar sized to the control.
 * MostrarRuta rebuilds the crumbs from the given item up to the project's plans, then selects the
 * deepest crumb. At each level the crumb's siblings are listed as alternatives.
 * MostrarSeleccionadosEnRuta replaces the path with a single crumb for a multiple selection.
 * Selection events from the bar go to the main form's selection controller.
 */
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxveLin.Extensiones;
using TormeRa.Clases;

namespace TormeRa.Controles
{
    public partial class BarraSeleccionControl : UserControl
    {
        readonly bool _designMode;

        [Browsable(false)]
        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        /// <summary>
        /// True while this control clears, fills or selects crumbs from code; it is internal so
        /// other classes can read it.
        /// </summary>
        internal bool _esConstruyendoRuta;

        public BarraSeleccionControl()
        {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            // In the designer no handlers are attached, so nothing reaches the main form through
            // Mp.
            if (_designMode) return;

            Ruta.SelectedItemChanging += Ruta_SelectedItemChanging;
            Ruta.SelectedItemChanged += Ruta_SelectedItemChanged;
        }

        /// <summary>
        /// Both selection handlers only forward to Mp.ControlSeleccion, where the reaction to a
        /// crumb choice lives.
        /// </summary>
        private void Ruta_SelectedItemChanged(object sender, CrumbBarSelectionEventArgs e)
        {
            Mp.ControlSeleccion.Ruta_SelectedItemChanged(sender, e);
        }

        private void Ruta_SelectedItemChanging(object sender, CrumbBarSelectionEventArgs e)
        {
            Mp.ControlSeleccion.Ruta_SelectedItemChanging(sender, e);
        }

        private void BarraSeleccionControl_SizeChanged(object sender, EventArgs e)
        {
            // The path bar takes 65% of the width, capped at 900. A width of 1108 gives 720, and
            // 1500 gives 975, which is cut to 900.
            double anchoRuta = Width * 0.65;
            int anchoMaximo = 900;
            if (anchoRuta > anchoMaximo)
                anchoRuta = anchoMaximo;
            if (Ruta.Width != (int)anchoRuta)
            {
                Ruta.Width = (int) anchoRuta;
                bar1.RecalcLayout();
            }
        }

        void LimpiarRuta()
        {
            _esConstruyendoRuta = true;
            Mp.Trabajo.ControlRuta.Items.Clear();
            _esConstruyendoRuta = false;
        }

        internal void MostrarRuta(CIAItemArbol item)
        {
            _esConstruyendoRuta = true;
            // ReconstruirRuta refills Ruta and returns the deepest crumb, which becomes the
            // selection; a null item returns null and leaves the bar empty.
            var ultimaRutaItem = ReconstruirRuta(item, Ruta);
            Ruta.SelectedItem = ultimaRutaItem;
            _esConstruyendoRuta = false;
        }

        internal CrumbBarItem ReconstruirRuta(CIAItemArbol item, CrumbBar ruta)
        {            
            Stack<int> pilaIndices = new Stack<int>();
            Stack<CIAItemArbol> pila = new Stack<CIAItemArbol>();

            ruta.Items.Clear();

            if (item == null)
            {
                _esConstruyendoRuta = false;
                return null;
            }

            CIAContenido cont = item as CIAContenido;
            // Walks upward, pushing every item that has a container, so the topmost one is never
            // pushed; a content item climbs to its PlanAlimentacion instead of its Contenedor.
            while (item?.Contenedor != null)
            {
                pilaIndices.Push(item.Indice);
                pila.Push(item);

                cont = item as CIAContenido;
                item = cont != null ?
                    //Si es un platillo, debemos cargar primero el plan de alimentacion del platillo
                    cont.PlanAlimentacion :

                    //Si no es un platillo, simplemente cargamos el padre del item
                    item.Contenedor;

                if (item is CIAContenido)
                {
                    //Esto pasa cuando estaba dentro de un menu dentro de otro menu, en caso de que la llamada arriba me regrese el menu de arriba
                    //en lugar del dentro de él mismo (PlanDias->Dia->MenuComida->Platillo), entonces me carga primero el PlanDias (no es una parte de la ruta)
                    //y luego el menu de arriba (PlanDias->Dia) en lugar del menu del platillo actual (PlanDias->Dia->MenuComida)
                    item = ((CIAContenido)item).PlanAlimentacion;
                }
            }            

            pilaIndices.Push(-1);

            // The first crumb is always the project's Planes, whichever root the walk reached.
            var ultimoRutaItem = CargarRuta(Configuracion.Proyecto.Planes);
            ruta.Items.Add(ultimoRutaItem);

            // Pops top-down. For Planes → A → B, A and its siblings become subitems of the Planes
            // crumb, then B and its siblings become subitems of A's crumb, and B's crumb is
            // returned.
            while (pila.Count > 0)
            {
                CIAItemArbol nuevoPadre = pila.Pop();
                var rutaItem = CargarRuta(nuevoPadre);
                ultimoRutaItem.SubItems.Add(rutaItem);

                foreach (CIAItemArbol el in nuevoPadre.Contenedor.Nodos)
                {
                    if (el != nuevoPadre)
                    {
                        var rutaAlterno = CargarRuta(el);
                        ultimoRutaItem.SubItems.Add(rutaAlterno);
                    }
                }

                ultimoRutaItem = rutaItem;
            }

            return ultimoRutaItem;
        }

        public CrumbBarItem CargarRuta(CIAItemArbol nodo)
        {
            // The icon index from the tree's node classification selects an image from the main
            // form's small image list.
            int indice = ManArbolMenusNutrientes.IndiceNodo(nodo);
            ControlPersona persona = nodo as ControlPersona;
            // A person gets its short date plus an age, e.g. 2 years, 3 months, 5 days gives " -
            // 2a 3m 5d"; other nodes show Nombre.
            var texto = $"{persona?.Edad.Años}a {persona?.Edad.Meses}m {persona?.Edad.Dias}d";
            var caption = persona != null ? persona.Fecha.ToShortDateString() + " - " + texto : nodo?.Nombre;

            // Problem nodes are drawn light coral, bold and underlined, with the problem text as
            // the tooltip.
            CalcularProblemas(nodo, out var problemas, out var ayuda);

            CrumbBarItem resultado = new CrumbBarItem
            {
                Text = caption,
                Image = Mp.ilSmall.Images[indice],
                Tag = nodo,
                Tooltip = ayuda,

                ForeColor = problemas ? Color.LightCoral : Color.Black,
                HotForeColor = problemas ? Color.White : Color.White,
                FontUnderline = problemas,
                HotFontUnderline = problemas,

                FontBold = problemas,
                HotFontBold = problemas
            };

            resultado.Style = eDotNetBarStyle.Metro2013;

            return resultado;
        }

        private void CalcularProblemas(CIAItemArbol nodo, out bool problemas, out string ayuda)
        {
            problemas = false;
            // Any non-blank text from Problemas() counts as a problem and is returned as help
            // text.
            ayuda = nodo.Problemas();
            if (!string.IsNullOrWhiteSpace(ayuda))
                problemas = true;
        }

        //Limpia la barra de ruta y agrega un elemento que indica que se
        //seleccionaron varios nodos
        internal void MostrarSeleccionadosEnRuta(int count)
        {
            _esConstruyendoRuta = true;
            Ruta.Items.Clear();
            // Tag stays null, so this crumb is tied to no tree node.
            CrumbBarItem resultado = new CrumbBarItem
            {
                Text = $"{count} elementos seleccionados",
                Image = Mp.ilSmall.Images[Iconos.SeleccionarVarios],
                Tag = null,
                Tooltip = "Se han seleccionado multiples elementos",

                ForeColor = Color.Black,
                HotForeColor = Color.White
            };

            resultado.Style = eDotNetBarStyle.Metro2013;
            Ruta.Items.Add(resultado);

            Ruta.SelectedItem = resultado;
            _esConstruyendoRuta = false;
        }
    }
}
