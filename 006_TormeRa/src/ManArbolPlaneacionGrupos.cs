/*
 * Shows a virtual tree of nutrients, their planning subgroups and the analyses under each
 * subgroup, with columns for name, an active flag, method, prevalence of inadequate intake and an
 * add icon. IniciarColumnas turns on grid editing, builds the columns and then calls CrearNodos
 * with the project's nutrients. Arbol_GetChildren and Arbol_GetParent give the tree its shape.
 * Each nutrient row is matched to a NutrientePlaneacion by id, which supplies its name and
 * subgroup children. ProcesarCelda fills each cell according to the type of the row item.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin;
using IxveLin.Clases.RIEN;
using Infralution.Controls.VirtualTree;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
    public class ManArbolPlaneacionGrupos : ManArbolMenuActualV
    {
        public List<SubGrupoPlaneacion> DataCore { get; set; }
        /// <summary>
        /// Looked up by nutrient id for every nutrient row's name and children. It must be set
        /// before the tree asks for rows, because the lookup calls FirstOrDefault on it directly.
        /// </summary>
        public List<NutrientePlaneacion> NutrientesPlaneacion { get; set; }
        public CellEditor EditorTexto { get; set; }
        /// <summary>
        /// Editor attached only to the Activo cell of subgroup rows; ProcesarCelda leaves every
        /// other cell without an editor.
        /// </summary>
        public CellEditor EditorBool { get; set; }

        protected override void CrearBindings()
        {
            base.CrearBindings();
        }

        public void AjustarEstilo()
        {
        }

        protected override void IniciarColumnas()
        {
            EditarEnGrilla();

            var nutrientes = AnalisisQuimico.Configuracion.Proyecto?.Nutrientes;
            // Tall enough for two-line captions such as the prevalence column's, which breaks with
            // "\n".
            Arbol.HeaderHeight = 45;

            AgregarColumnaPrincipal("Nombre", 160);
            var colActivo = AgregarColumna("Activo", 60, "Activo", "", false);
            // Pinned as a prefix column, the active checkbox stays visible ahead of the main
            // column when scrolling horizontally.
            colActivo.Pinned = true;
            colActivo.PrefixColumn = true;

            AgregarColumna("Método", 60, "Metodo", "", false);
            AgregarColumna("Prevalencia de\nIngesta Inadecuada", 120, "IngestaInadecuada", "", false);
            AgregarColumna("A", 120, "Agregar", "", false);

            CrearNodos(nutrientes);
        }

        /// <summary>
        /// Returns the first entry with that id, so later duplicates are ignored. Returns null when
        /// none matches; callers pass that on through ?. so the row shows no name and has no
        /// children.
        /// </summary>
        private NutrientePlaneacion GetNutPlaneacion(int idNutriente)
        {
            return NutrientesPlaneacion.FirstOrDefault(i => i.IdNutriente == idNutriente);
        }

        protected override void ProcesarCelda(GetCellDataEventArgs e)
        {
            string nc = e.Column.DataField;
            var nut = e.Row.Item as CNutriente;
            var subgrupo = e.Row.Item as NodoSubgrupo;
            var analisis = e.Row.Item as NodoAnalisis;
            // Cleared first so that only cells given an editor further down, here the subgroup
            // Activo cell, become editable.
            e.CellData.Editor = null;

            switch (nc)
            {
                case "Nombre":
                    if (nut != null)
                    {
                        var npla = GetNutPlaneacion(nut.Id);
                        // A nutrient row shows the planning entry's name, not a name from
                        // CNutriente itself.
                        e.CellData.Value = npla?.Nombre;
                    }
                    else if (subgrupo != null)
                        e.CellData.Value = subgrupo.Nombre;
                    else if (analisis != null)
                        e.CellData.Value = analisis.Nombre;
                    break;

                case "Activo":
                    if (subgrupo != null)
                    {
                        e.CellData.Value = subgrupo.Activo;
                        e.CellData.Editor = EditorBool;
                    }
                    break;
                case "Metodo":

                    break;
                case "IngestaInadecuada":

                    break;
                case "Agregar":
                    // The add cell shows only the icon from the main form's small image list, with
                    // an always-visible tooltip instead of text.
                    e.CellData.ShowPreview = true;
                    e.CellData.ShowText = false;
                    e.CellData.Value = FormMenusPlus.Principal.ilSmall.Images[Clases.Iconos.Mas2];
                    e.CellData.ToolTip = "Agregar";
                    e.CellData.AlwaysDisplayToolTip = true;
                    break;
                default:


                    break;
            }
        }

        /// <summary>
        /// The root List&lt;object&gt; reports the tree's DataSource as its parent. A subgroup
        /// reports the nutrient with its IdNutriente, resolved through Nutrientes. Any other item
        /// type gets no parent.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            var lista = e.Item as List<object>;
            if (lista != null)
            {
                e.Parent = Arbol.DataSource;
                return;
            }

            if (e.Item is CNutriente)
            {
                e.Parent = lista;
                return;
            }

            var subgrupo = e.Item as NodoSubgrupo;
            if (subgrupo != null)
            {
                e.Parent = this.Nutrientes.Nutriente(subgrupo.IdNutriente);
                return;
            }

            e.Parent = null;
        }

        /// <summary>
        /// The root list yields its own elements. A nutrient yields SubgruposNodos of its matching
        /// planning entry, or null when there is none. A subgroup yields its Analisis, and any
        /// other item has no children.
        /// </summary>
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            var lista = e.Row.Item as List<object>;
            if (lista != null)
            {
                e.Children = lista;
                return;
            }

            var item = e.Row.Item;
            var nut = item as CNutriente;
            if (nut != null)
            {
                var npla = GetNutPlaneacion(nut.Id);
                e.Children = npla?.SubgruposNodos;
                return;
            }

            var subgrupo = item as NodoSubgrupo;
            if (subgrupo != null)
            {
                e.Children = subgrupo.Analisis;
                return;
            }

            e.Children = null;
        }

        protected override void Arbol_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            if (!(e.Row.Item is CNutriente))
                return;
        }
    }
}
