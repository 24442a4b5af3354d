/*
 * Sets up an ObjectListView TreeListView to list search results, one row per
 * NodoResultadoBusqueda, with columns for name, location, portion, weights, nutrients, description
 * and type. Most value columns read the row's Item as CIACQuimica through GetCQuimica and show an
 * empty cell when that yields null. SetArbol must attach the tree first; it rebuilds the columns,
 * turns on drag and drop and hooks the handlers. EsFavoritos is read each time a cell is drawn:
 * when true, weight and portion columns show only group 0 and every row gets the favourites icon;
 * when false, dummy-source weights list every project group joined by '/'.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using TormeRa.Clases;
using EnlaceNodoGUI = IxveLin.ItemArbol.EnlaceNodoGUI;
using TormeRa.Properties;
using static IxveLin.Extensiones.Extensiones;
using EvleLia;


namespace TormeRa
{
    public class CMAResultadoBusqueda : ManArbolOLV
    {
        /// <summary>
        /// Not cached anywhere, so the getters pick up a change here the next time the list
        /// repaints its cells.
        /// </summary>
        public bool EsFavoritos = false;
        [System.ComponentModel.Browsable(false)]
        public OLVColumn ColTipo { get; set; }
        [System.ComponentModel.Browsable(false)]
        internal OLVColumn ColUbicacion { get; set; }
        public override void SetArbol(TreeListView val)
        {
            // The tree is stored even when null, and in that case nothing is configured.
            this.FArbol = val;
            if (FArbol == null)
                return;
            // Clearing first keeps columns from piling up if SetArbol is called again on a tree
            // that already has them.
            Arbol.Columns.Clear();
            IniciarColumnas();
            Arbol.AllowColumnReorder = true;
            Arbol.IsSimpleDragSource = true;
            Arbol.IsSimpleDropSink = true;
            Arbol.MultiSelect = true;
            Arbol.GridLines = true;
            this.Arbol.DragSource = new SimpleDragSource();
            this.Arbol.DropSink = new RearrangingDropSink(true);
            this.Arbol.ModelCanDrop += new EventHandler<ModelDropEventArgs>(this.DoArbol_ModelCanDrop);
            this.Arbol.ModelDropped += new EventHandler<ModelDropEventArgs>(this.DoArbol_ModelDropped);
            Arbol.SelectedIndexChanged += new EventHandler(DoArbol_SelectChange);
        }
        protected override void IniciarColumnas()
        {
            OLVColumn cCol = this.AgregarColumna("Nombre", 200, HorizontalAlignment.Left);
            cCol.AspectGetter = delegate (object x)
            {
                // An existing node with no Item gives an empty name instead of a null aspect.
                var i = ComoNodo(x).Item;
                if (i == null)
                    return "";
                return i.Nombre;
            };
            cCol.ImageGetter = delegate (object rowObject)
            {
                // In favourites mode every row shares one icon; otherwise the icon is chosen from
                // the item.
                return EsFavoritos ? Clases.Iconos.IndiceFavoritos : IndiceImagen(ComoNodo(rowObject).Item);
            };
            ColUbicacion = this.AgregarColumna("Ubicación", 300, HorizontalAlignment.Left);
            ColUbicacion.MaximumWidth = 400;
            ColUbicacion.AspectGetter = delegate (object x)
            {
                return ComoNodo(x).Ruta;
            };
            this.AgregarColumna("Porción", 70, HorizontalAlignment.Left).AspectGetter = AspectGetterPorcion;
            this.AgregarColumna("Peso bruto", 90, HorizontalAlignment.Right, "Peso Bruto").AspectGetter = AspectGetterPesoBruto;
            this.AgregarColumna("Peso neto", 90, HorizontalAlignment.Right, "Peso Neto").AspectGetter = AspectGetterPesoNeto;
            this.AgregarColumna("Peso cocido", 90, HorizontalAlignment.Right, "Peso Cocido").AspectGetter = AspectGetterPesoCocido;
            this.AgregarColumna("Calorías", 80, HorizontalAlignment.Right).AspectGetter = AspectGetterCalorias;
            this.AgregarColumna("Proteínas", 80, HorizontalAlignment.Right).AspectGetter = AspectGetterProteinas;
            this.AgregarColumna("Grasas", 60, HorizontalAlignment.Right).AspectGetter = delegate (object x)
            {
                CIACQuimica z = GetCQuimica(x);
                if (z == null)
                    return "";
                return z.Grasas;
            };
            this.AgregarColumna("CHO", 60, HorizontalAlignment.Right).AspectGetter = AspectGetterCarbohidratos();
            this.AgregarColumna("Descripción", 120, HorizontalAlignment.Left).AspectGetter = AspectGetterDescripcion();
            ColTipo = AgregarColumna("Tipo", 100, HorizontalAlignment.Left);
            ColTipo.AspectGetter = delegate (object x)
            {
                return ComoNodo(x).Tipo;
            };
        }
        private AspectGetterDelegate AspectGetterDescripcion()
        {
            return delegate (object x)
            {
                EnlaceNodoGUI cq = GetCQuimica(x);
                return cq?.Descripcion ?? "";
            };
        }
        private AspectGetterDelegate AspectGetterCarbohidratos()
        {
            return delegate (object x)
            {
                CIACQuimica cq = GetCQuimica(x);
                if (cq == null)
                    return "";
                return cq.CHO;
            };
        }
        private object AspectGetterProteinas(object x)
        {
            CIACQuimica cq = GetCQuimica(x);
            if (cq == null)
                return "";
            return cq.Proteinas;
        }
        private object AspectGetterCalorias(object x)
        {
            CIACQuimica cq = GetCQuimica(x);
            if (cq == null)
                return "";
            return cq.Calorias;
        }
        private object AspectGetterPesoCocido(object x)
        {
            // Only items that implement IPesoCocido get a cooked weight; any other chemistry item
            // shows an empty cell.
            IPesoCocido alimento2 = GetCQuimica(x) as IPesoCocido;
            if (alimento2 == null)
                return "";
            if (EsFavoritos)
                return alimento2.GetPesoCocido(0);
            return PesoCocidoGrupos(alimento2);
        }
        private object AspectGetterPesoNeto(object x)
        {
            CIACQuimica alimento = GetCQuimica(x);
            // Dummy sources show one value per group outside favourites mode; containers show
            // group 0 in favourites mode and otherwise fall through to the plain PesoNeto, as
            // every other item does.
            switch (alimento)
            {
                case null:
                    return "";
                case CIADummyFuenteCQ alimento2:
                    if (EsFavoritos)
                        return alimento2.GetPesoNetoGrupo(0);
                    return PesoNetoGrupos(alimento2);
                case CIAContenedor alimento3:
                    if (EsFavoritos)
                        return alimento3.GetPesoNetoGrupo(0);
                    break;
            }
            return alimento.PesoNeto;
        }
        private object AspectGetterPesoBruto(object x)
        {
            // Same case split as the net-weight column, using the gross-weight accessors and
            // PesoBruto.
            CIACQuimica alimento = GetCQuimica(x);
            switch (alimento)
            {
                case null:
                    return "";
                case CIADummyFuenteCQ alimento2:
                    if (EsFavoritos)
                        return alimento2.GetPesoBrutoGrupo(0);
                    return PesoBrutoGrupos(alimento2);
                case CIAContenedor alimento3:
                    if (EsFavoritos)
                        return alimento3.GetPesoBrutoGrupo(0);
                    break;
            }
            return alimento.PesoBruto;
        }
        private object AspectGetterPorcion(object x)
        {
            CIACQuimica alimento = GetCQuimica(x);
            // In favourites mode an item with several portions shows only the first; any other
            // item shows Porcion, or empty text when the row has no chemistry item.
            if (alimento is IPorciones alimento2 && EsFavoritos)
            {
                return alimento2.Porciones[0];
            }
            return alimento?.Porcion ?? "";
        }
        private object PesoNetoGrupos(IxveLin.AnalisisQuimico.CIADummyFuenteCQ alimento2)
        {
            StringBuilder s = new StringBuilder();
            // With 3 groups the loop appends values for groups 0, 1 and 2 and a '/' after the
            // first two only, giving "v0/v1/v2"; with 0 groups the result is an empty string.
            var c = Configuracion.Proyecto.GruposCount;
            for (int i = 0; i < c; i++)
            {
                s.Append(alimento2.GetPesoNetoGrupo(i));
                if (i < c - 1)
                    s.Append('/');
            }
            return s.ToString();
        }
        private object PesoBrutoGrupos(IxveLin.AnalisisQuimico.CIADummyFuenteCQ alimento2)
        {
            StringBuilder s = new StringBuilder();
            // Builds the gross-weight string in the same '/'-joined, one-value-per-group format.
            int totalGrupos = Configuracion.Proyecto.GruposCount;
            for (int i = 0; i < totalGrupos; i++)
            {
                s.Append(alimento2.GetPesoBrutoGrupo(i));
                if (i < totalGrupos - 1)
                    s.Append('/');
            }
            return s.ToString();
        }
        private object PesoCocidoGrupos(IxveLin.Modelos.IPesoCocido alimento2)
        {
            StringBuilder s = new StringBuilder();
            // Builds the cooked-weight string in the same '/'-joined, one-value-per-group format.
            var totalGrupos = Configuracion.Proyecto.GruposCount;
            for (int i = 0; i < totalGrupos; i++)
            {
                s.Append(alimento2.GetPesoCocido(i));
                if (i < totalGrupos - 1)
                    s.Append('/');
            }
            return s.ToString();
        }
        /// <summary>
        /// Yields null when the row is not a NodoResultadoBusqueda or its Item is not a
        /// CIACQuimica, and the column getters turn that null into an empty cell.
        /// </summary>
        private CIACQuimica GetCQuimica(object x)
        {
            return (x as EvleLia.NodoResultadoBusqueda)?.Item as CIACQuimica;
        }
        internal static EvleLia.NodoResultadoBusqueda ComoNodo(object x)
        {
            // A plain cast: any other row object gives null.
            return x as EvleLia.NodoResultadoBusqueda;
        }
    }
}
