/*
 * Lists food-composition search results (ComposicionAlimento) in a virtual tree. It registers one
 * drag-and-drop binding, adds fixed text columns and one column per project nutrient, and fills
 * each cell on demand in On_GetCellData. Each nutrient column keeps its nutrient index in Tag. The
 * shown value is scaled by PesoNeto or PesoBruto when either is set, and, when the current project
 * root is a feeding plan with a recommendation for that nutrient, it also shows the adequacy. The
 * add and delete columns show icons only for foods that have a Fuente.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelvaTix;
using static TormeRa.FormMenusPlus;
using IxveLin.AnalisisQuimico;
using System.Windows.Forms;
using TormeRa.Clases;
using IxveLin;
using IxveLin.ItemArbol;
using IxveLin.Ciclo;
using IxveLin.Antro;
using MPDalc;
using IxveLin.Vistas;
using EvleLia.Clases;

namespace TormeRa
{
    public class ManArbolBuscarAlimentos : ManArbolInfra
    {
        private AlmBusquedaBinding _AlmBusquedaBinding;

        public OnAgregarDelegate OnAgregar;
        /// <summary>
        /// Compared by reference in EsColAgregar and EsColBorrar; while left null, no column gets
        /// the icons.
        /// </summary>
        public Infralution.Controls.VirtualTree.Column ColAgregar;
        public Infralution.Controls.VirtualTree.Column ColBorrar;

        protected override void CrearBindings()
        {
            string n = nameof(ComposicionAlimento);
            // TypeName ties the binding to ComposicionAlimento rows; drag is allowed, as are drops
            // above, below and on a row.
            _AlmBusquedaBinding = new AlmBusquedaBinding()
            {
                AllowDrag = true,
                AllowDropAboveRow = true,
                AllowDropBelowRow = true,
                AllowDropOnRow = true,
                Name = "Binding" + n,
                TypeName = n,
                Form = Form
            };
            _arbol.RowBindings.Add(_AlmBusquedaBinding);
        }

        protected override void IniciarColumnas()
        {
            var colNombre = AgregarColumna("Nombre", 200);
            // The name column stays pinned and wraps its text; with AutoFitHeight set in
            // Arbol_GetRowData, rows grow to fit long names.
            colNombre.Pinned = true;
            colNombre.MaxAutoSizeWidth = 300;
            Arbol.MainColumn = colNombre;

            colNombre.CellEvenStyle.WordWrap = true;
            colNombre.CellOddStyle.WordWrap = true;

            // The column names are the keys matched in On_GetCellData, and a caption can differ
            // from its name ("Fuente" shows as "Tabla"). Renaming a column therefore needs the
            // switch changed too.
            AgregarColumna("Fuente", 100).Caption = "Tabla";
            AgregarColumna("Código", 50).CellStyle.HorzAlignment = StringAlignment.Far;
            AgregarColumna("Descripción", 120).MaxAutoSizeWidth = 150;
            AgregarColumna("Grupo", 120);

            AgregarColumnasNutrientes();
        }

        protected override void AgregarColumnasNutrientes(Infralution.Controls.VirtualTree.ObjectRowBinding recomendacionBinding = null)
        {
            // With no project loaded, no nutrient columns are added.
            if (Configuracion.Proyecto == null)
                return;

            int c = Configuracion.Proyecto.Nutrientes.Count;
            for (int i = 0; i < c; i++)
            {
                var x = Configuracion.Proyecto.Nutrientes[i];
                var col = AgregarColumna(x.Nombre.RemplazarPrimerEspacio(), 70);
                // On_GetCellData reads data.Nutrientes[i] with this same index, so each food's
                // nutrient list is read in project nutrient order.
                col.Tag = i;
                if (adi != null)
                    col.CellEditor = adi;

                col.ToolTip = x.Nombre;

                col.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.FitToHeader;
                col.MinWidth = 70;
                col.Sortable = true;
                if (recomendacionBinding != null)
                    col.Vincular(recomendacionBinding);
            }
        }

        /// <summary>
        /// PesoNeto takes priority over PesoBruto; when neither is set, values are shown as stored.
        /// </summary>
        public decimal? PesoNeto { get; set; }
        public decimal? PesoBruto { get; set; }
        internal override void On_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            if (!(e.Row.Item is ComposicionAlimento data))
                return;

            if (EsColAgregar(e, data))
                return;

            if (EsColBorrar(e, data))
                return;

            int? iCol;
            switch (e.Column.Name)
            {
                case "Nombre":
                    e.CellData.Value = data.Nombre;
                    return;

                case "Código":
                    e.CellData.Value = data.IdAlimento;
                    return;

                case "Descripción":
                    e.CellData.Value = data.Descripcion;
                    return;

                case "Grupo":
                    e.CellData.Value = data.Grupo;
                    return;
                case "Fuente":
                    e.CellData.Value = data.NombreFuente;
                    return;

                //Menu columns
                default:
                    // A column without a Tag shows an empty cell. A Tag of -1 shows
                    // ValorCaloricoTotal, or the source's PorVctSumatoria when that is null.
                    iCol = (int?)e.Column.Tag;
                    if (!iCol.HasValue)
                    {
                        e.CellData.Value = string.Empty;
                        return;
                    }
                    break;
            }

            var i = iCol.Value;
            if (i == -1)
            {
                MostrarCeldaVCT(e, data.ValorCaloricoTotal ?? data.Fuente?.PorVctSumatoria);
                return;
            }

            // An index past the project's nutrient count leaves the cell unset.
            if (i >= Configuracion.Proyecto.Nutrientes.Count)
                return;

            var nc = Configuracion.Proyecto.Nutrientes[i];

            if (nc == null)
            {
                e.CellData.Value = string.Empty;
                return;
            }

            // Example with a stored value of 20: PesoNeto 50 gives 20*50/100 = 10. PesoBruto 200
            // with PC 80 gives porciones 0.8 and 20*200*0.8/100 = 32.
            var porciones = data.PC / 100;
            var nutricion = data.Nutrientes[i];
            if (PesoNeto.HasValue) nutricion *= PesoNeto.Value / 100;
            else if (PesoBruto.HasValue) nutricion *= PesoBruto.Value * porciones / 100;

            // A zero amount shows as an empty cell rather than 0.
            if (nutricion == 0)
            {
                e.CellData.Value = string.Empty;
                return;
            }

            var menu = Configuracion.Proyecto.RaizActual as CIAPlanAlimentacion;//Para mostrar % de adecuada si menu es el del menu
            var adec = menu?.Adecuacion;
            if (menu != null)
            {
                var valorRec = menu.Recomendaciones.CantNutriente(nc.Id);
                // A zero recommendation skips the ratio, so it never divides by zero. Example: 10
                // against a recommendation of 40 gives ae = 0.25.
                if (valorRec != 0)
                {
                    var ae = (nutricion / valorRec);
                    var val_max = menu.Recomendaciones.CantNutrienteMax(nc.Id);
                    MostrarCeldaNutriente(e, nutricion, ae, menu.Recomendaciones, val_max, valorRec);
                    return;
                }
            }
            e.CellData.Value = $"{nutricion:N}";
        }

        /// <summary>
        /// The P format multiplies by 100, so 0.25 is shown as 25.0% next to the amount; separators
        /// follow the current culture.
        /// </summary>
        private static void MostrarCeldaNutriente(Infralution.Controls.VirtualTree.GetCellDataEventArgs e, decimal cant,
            decimal porAdecuacion)
        {
            e.CellData.Value = $"{cant:N2} ({porAdecuacion:P1})";
            e.CellData.ToolTip = $"{porAdecuacion:P2} Valor Recomendación";
            e.CellData.AlwaysDisplayToolTip = true;
        }

        protected override void Arbol_GetChildren(object sender, Infralution.Controls.VirtualTree.GetChildrenEventArgs e)
        {
            // Only the list used as the data source has children; food rows are leaves.
            var dataRow = e.Row.Item as List<ComposicionAlimento>;
            if (dataRow != null)
                e.Children = dataRow;
        }

        protected override void Arbol_GetRowData(object sender, Infralution.Controls.VirtualTree.GetRowDataEventArgs e)
        {
            e.RowData.AutoFitHeight = true;
        }

        protected override void Arbol_GetParent(object sender, Infralution.Controls.VirtualTree.GetParentEventArgs e)
        {
            if (e.Item is ComposicionAlimento)
            {
                // Every food row's parent is the tree's DataSource, which matches the list that
                // Arbol_GetChildren expands.
                e.Parent = Arbol?.DataSource;
                return;
            }
            e.Parent = null;
        }

        /// <summary>
        /// Returns true only for ColAgregar on a food with a Fuente, and sets the edit icon and
        /// tooltip. Any other case returns false, and the cell falls through to the normal column
        /// handling.
        /// </summary>
        private bool EsColAgregar(Infralution.Controls.VirtualTree.GetCellDataEventArgs e, ComposicionAlimento data)
        {
            if (e.Column != ColAgregar) return false;

            if (data.Fuente != null)
            {
                var img = FormMenusPlus.Principal.ilSmall.Images[Iconos.Modificar];
                e.CellData.ToolTip = "Modificar alimento personalizado";
                e.CellData.AlwaysDisplayToolTip = true;

                VirtualTreeUtil.CeldaImagen(e, img);

                return true;
            }

            return false;
        }

        private bool EsColBorrar(Infralution.Controls.VirtualTree.GetCellDataEventArgs e, ComposicionAlimento data)
        {
            // Same rule as EsColAgregar, but with the delete icon and the ColBorrar column.
            if (e.Column != ColBorrar) return false;

            if (data.Fuente != null)
            {
                var img = FormMenusPlus.Principal.ilSmall.Images[Iconos.Borrar];
                e.CellData.ToolTip = "Borrar alimento personalizado";
                e.CellData.AlwaysDisplayToolTip = true;

                VirtualTreeUtil.CeldaImagen(e, img);

                return true;
            }

            return false;
        }
    }
}
