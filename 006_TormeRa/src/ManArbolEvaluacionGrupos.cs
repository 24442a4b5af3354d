/*
 * Drives a virtual tree that shows nutrient planning evaluation as a hierarchy of nutrients,
 * subgroups and analysis rows. It reuses the menu tree manager it derives from but turns its
 * column and node building into no-ops. SetArbol styles the control and hooks the data events. The
 * tree then pulls rows on demand through Arbol_GetChildren and Arbol_GetParent, and fills each
 * cell through On_GetCellData and ProcesarCelda. NutrientesPlaneacion must be assigned before a
 * CNutriente row is expanded, since that expansion searches it.
 */
using IxveLin.Clases.RIEN;
using Infralution.Controls.VirtualTree;
using EvleLia.Clases;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TormeRa
{

    public class ManArbolEvaluacionGrupos : ManArbolMenuActualV
    {
        public List<SubGrupoPlaneacion> DataCore { get; set; }

        /// <summary>
        /// Searched by nutrient id when a CNutriente row is expanded; it must be non-null by then,
        /// because FirstOrDefault throws on a null source.
        /// </summary>
        public List<NutrientePlaneacion> NutrientesPlaneacion { get; set; }

        public CellEditor EditorTexto { get; set; }

        /// <summary>
        /// Stores the control and stops early on null, leaving nothing hooked. Otherwise it applies
        /// the colour scheme and copies the selected-row colours into the unfocused-selection
        /// style, so a selected row keeps the same highlight when the tree loses focus. It then
        /// subscribes the data and mouse handlers before IniciarEstilos runs.
        /// </summary>
        public override void SetArbol(Infralution.Controls.VirtualTree.VirtualTree arbol)
        {
            _arbol = arbol;
            if (_arbol == null)
            {
                return;
            }
            VirtualTreeUtil.ConfigurarMenuContextual(arbol);
            if (HabilitarDragAndDrop)
            {
                _arbol.EnableDragSelect = false;
            }
            _arbol.ForeColor = System.Drawing.SystemColors.ControlText;
            _arbol.LineColor = System.Drawing.SystemColors.ControlDarkDark;
            _arbol.Name = "_virtualTree";
            _arbol.RowEvenStyle.BorderWidth = 1;
            _arbol.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            _arbol.RowSelectedStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            _arbol.RowSelectedStyle.GradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            _arbol.RowSelectedUnfocusedStyle = new Infralution.Controls.Style()
            {
                BackColor = _arbol.RowSelectedStyle.BackColor,
                BorderColor = _arbol.RowSelectedStyle.BorderColor,
                GradientColor = _arbol.RowSelectedStyle.GradientColor
            };
            _arbol.RowOddStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            _arbol.RowOddStyle.BorderWidth = 1;
            _arbol.GetRowData += Arbol_GetRowData;
            _arbol.GetCellData += On_GetCellData;
            _arbol.GetChildren += Arbol_GetChildren;
            _arbol.GetParent += Arbol_GetParent;
            Arbol.SelectionChanged += DoArbol_SelectChange;
            Arbol.Click += DoArbol_Click;
            Arbol.DoubleClick += DoArbol_DobleClick;
            Arbol.AllowRowResize = false;
            Arbol.StyleTemplate = StyleTemplate.Trees;
            IniciarEstilos();
        }

        /// <summary>
        /// Overridden as a no-op so the base class's aporte, minimum, maximum and interpretation
        /// columns are not added to this tree.
        /// </summary>
        protected override void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding = null)
        {
            return;
        }

        /// <summary>
        /// Also a no-op; rows are supplied by the children handler below instead of base-built
        /// nodes.
        /// </summary>
        protected override void CrearNodos(IxveLin.LNutrientes _nutrientes = null)
        {
            return;            
        }

        protected override void IniciarColumnas()
        {
        }

        /// <summary>
        /// Returns the first plan entry whose IdNutriente matches, or null when none does.
        /// </summary>
        NutrientePlaneacion GetNutPlaneacion(int idNutriente)
        {
            return NutrientesPlaneacion.FirstOrDefault(i => i.IdNutriente == idNutriente);
        }

        /// <summary>
        /// Unlike the base override, the read-only flag is not checked here; ProcesarCelda already
        /// clears every editor.
        /// </summary>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            ProcesarCelda(e);
        }

        /// <summary>
        /// Each cast is null unless the row item is of that type. Cells in columns not listed below
        /// keep whatever value the tree gave them.
        /// </summary>
        protected override void ProcesarCelda(GetCellDataEventArgs e)
        {
            string columnName = e.Column.Name;
            NutrientePlaneacion np = e.Row.Item as NutrientePlaneacion;
            NodoSubgrupo subgrupo = e.Row.Item as NodoSubgrupo;
            NodoAnalisis analisis = e.Row.Item as NodoAnalisis;
            EvalMacro eval = e.Row.Item as EvalMacro;

            // Clearing the editor first makes every cell in this tree non-editable, whatever its
            // column or row type.
            e.CellData.Editor = null;
            switch (columnName)
            {
                case "Nutriente":
                case "colNombre":
                    if (np != null)
                    {
                        e.CellData.Value = np.Nombre;
                    }
                    else if (subgrupo != null)
                    {
                        e.CellData.Value = subgrupo.Nombre;
                    }
                    else if (analisis != null)
                    {
                        e.CellData.Value = analisis.Nombre;
                    }
                    break;
                case "colIngesta":
                    // Values in these four columns are written only for NodoAnalisis rows, and are
                    // read from the same item viewed as EvalMacro; if it isn't one, eval is null
                    // and so is the cell value.
                    if (analisis != null)
                    {
                        e.CellData.Value = eval?.Ingesta;
                    }
                    break;
                case "colAMDR":
                    if (analisis != null)
                    {
                        e.CellData.Value = eval?.AMDR;
                    }
                    break;
                case "colPuntajeZ":
                    if (analisis != null)
                    {
                        e.CellData.Value = eval?.PuntajeZ;
                    }
                    break;
                case "colConclusion":
                    if (analisis != null)
                    {
                        e.CellData.Value = eval?.Conclusion;
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps a row back to its parent. A List&lt;object&gt; hangs under the data source, and a
        /// CNutriente is top level. A NodoSubgrupo resolves to its nutrient through Nutrientes by
        /// IdNutriente. Any other item, including NutrientePlaneacion and NodoAnalisis rows,
        /// reports no parent.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            if (e.Item is List<object>)
            {
                e.Parent = Arbol.DataSource;
            }
            else if (e.Item is IxveLin.CNutriente)
                e.Parent = null;
            else if (e.Item is NodoSubgrupo subGrupo)
            {
                e.Parent = this.Nutrientes.Nutriente(subGrupo.IdNutriente);
            }
            else
            {
                e.Parent = null;
            }
        }

        /// <summary>
        /// Builds the hierarchy lazily: lists are shown as they are, a nutrient expands to its
        /// plan's subgroup nodes, a subgroup to its analysis rows, and anything else is a leaf.
        /// Example: a CNutriente with Id 3 is matched to the plan entry whose IdNutriente is 3; if
        /// none exists, np is null and the row has no children.
        /// </summary>
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            if (e.Row.Item is List<object> lista)
            {
                e.Children = lista;
            }
            else if (e.Row.Item is IxveLin.CNutriente nutController)
            {
                NutrientePlaneacion np = GetNutPlaneacion(nutController.Id);
                e.Children = np?.SubgruposNodos;
            }
            else if (e.Row.Item is NutrientePlaneacion np)
            {
                e.Children = np?.SubgruposNodos;
            }
            else if (e.Row.Item is List<NutrientePlaneacion> planList)
            {
                e.Children = planList;
            }
            else if (e.Row.Item is NodoSubgrupo subgroup)
            {
                e.Children = subgroup?.Analisis;
            }
            else
            {
                e.Children = null;
            }
        }

        protected override void Arbol_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            if (!(e.Row.Item is IxveLin.CNutriente))
            {
                return;
            }
            else
            {
                if (!e.Column.DataField.Equals("Interpretacion"))
                {
                    return;
                }
            }
        }
    }
}
