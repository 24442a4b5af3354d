/*
 * Shows a tree grid of the project's nutrients, where protein, fat and CHO nodes each get one AMDR
 * child row holding a percentage range. Targets live outside the class and are read and written
 * only through the GetObjetivo/SetObjetivo and GetAmdr/SetAmdr delegates, which the owner must
 * assign before cells are edited. CrearBindings registers the cell-edit handler and DisposeArbol
 * removes it. IniciarColumnas2 builds the nodes before adding the nutrient columns. Each edit goes
 * through Arbol_SetCellValue, which writes back through the delegates, raises
 * OnActualizarItemArbol and marks the project as modified.
 */
using IxveLin;
using IxveLin.Clases;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using EvleLia.Clases;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
    public class ManArbolRecomendacion : ManArbolInfra
    {
        protected ObjectRowBinding _recomendacionBinding;
        protected ObjectRowBinding _AmdrBiding;
        protected ObjectRowBinding _planAlimentacionBinding;
        protected internal Column ColInterpretacion;

        /// <summary>
        /// Root list that becomes Arbol.DataSource; GetChildren returns it for the root row, and
        /// GetParent maps it back to the data source.
        /// </summary>
        public List<object> Nodos = new List<object>();
        public LNutrientes Nutrientes { get; set; } = new LNutrientes();
        /// <summary>
        /// Each of these three lists holds a single AMDR created in the constructor, so its
        /// Nutriente reference is fixed at construction and is what GetChildren compares against.
        /// </summary>
        public List<AMDR> CHO { get; private set; }
        public List<AMDR> Grasas { get; private set; }
        public List<AMDR> Proteinas { get; private set; }
        /// <summary>
        /// The int passed to these delegates is the nutrient Id; for the AMDR pair, the second int
        /// is 0 for the minimum and 1 for the maximum.
        /// </summary>
        public Func<int, Objetivo> GetObjetivo;
        public Action<int, Objetivo> SetObjetivo;
        public Action<int, int, decimal?> SetAmdr;
        public Func<int, int, decimal?> GetAmdr;
        protected bool _iniciarBindings =true;

        public ManArbolRecomendacion()
        {
            // When no project is loaded, Nutriente stays null here, so no nutrient row matches in
            // GetChildren and none gets an AMDR child.
            Proteinas = new List<AMDR> { new AMDR { Nutriente = AnalisisQuimico.Configuracion.Proyecto?.Nutrientes.Proteinas } };
            Grasas = new List<AMDR> { new AMDR { Nutriente = AnalisisQuimico.Configuracion.Proyecto?.Nutrientes.Grasas } };
            CHO = new List<AMDR> { new AMDR { Nutriente = AnalisisQuimico.Configuracion.Proyecto?.Nutrientes.CHO } };
        }

        /// <summary>
        /// Reads the whole Objetivo, changes one bound and hands it back through SetObjetivo, so
        /// the owner stores the change whatever GetObjetivo returned.
        /// </summary>
        public void SetRecomendacionMin(int nut, decimal valor)
        {
            Objetivo o = GetObjetivo(nut);
            o.Minimo = valor;
            SetObjetivo(nut, o);
        }

        public void SetRecomendacionMax(int nut, decimal valor)
        {
            Objetivo o = GetObjetivo(nut);
            o.Maximo = valor;
            SetObjetivo(nut, o);
        }

        public decimal GetRecomendacionMin(int nut)
        {
            return GetObjetivo(nut).Minimo;
        }

        public decimal GetRecomendacionMax(int nut)
        {
            return GetObjetivo(nut).Maximo;
        }

        public override void AsignarRaiz(CIAItemArbol obj)
        {
            // Columns are rebuilt after every root change, so column setup follows the new root.
            base.AsignarRaiz(obj);
            RecargarColumnas();
        }

        protected override void Arbol_GetRowData(object sender, GetRowDataEventArgs e)
        {
            e.RowData.AutoFitHeight = true;
        }

        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            List<object> e1 = e.Item as List<object>;
            if (e1 != null)
            {
                e.Parent = Arbol.DataSource;
            }
            else if (e.Item is CNutriente)
            {
                e.Parent = e1; 
            }
            else if (e.Item is AMDR a)
            {
                e.Parent = a.Nutriente;
            }
            else
            {
                e.Parent = null;
            }
        }

        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            if (e.Row.Item is List<object> ing)
            {
                e.Children = ing;
            }
            else if (e.Row.Item is CNutriente n)
            {
                // Matching is by reference, so only the exact CNutriente instances captured in the
                // constructor get an AMDR child.
                if (n == Proteinas[0].Nutriente)
                {
                    e.Children = Proteinas;
                }
                else if (n == Grasas[0].Nutriente)
                {
                    e.Children = Grasas;
                }
                else if (n == CHO[0].Nutriente)
                {
                    e.Children = CHO;
                }
                else
                {
                    e.Children = null;
                }
            }
            else
            {
                e.Children = null;
            }
        }
        protected virtual void Arbol_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding binding = Arbol.GetRowBinding(e.Row);
            // Computed before the binding is updated, and reused below for the Convert.ToDecimal
            // and AMDR writes.
            object newValue = GetNewValueCell(e.OldValue, e.NewValue);
            if (binding != null)
            {
                binding.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
            }
            // Column tags hold Columna values stored as int; a column without an int tag gives
            // null and falls through to the DataField path.
            int? col = e.Column.Tag as int?;
            CIAItemArbol itemMat = e.Row.Item as CIAItemArbol;
            CNutriente it = e.Row.Item as CNutriente;
            // The interpretation column is checked first, so a nutrient row's free text is never
            // treated as a numeric bound.
            if (it != null && e.Column == ColInterpretacion)
            {
                Objetivo o = GetObjetivo(it.Id);
                o.Interpretacion = e.NewValue?.ToString();
                SetObjetivo(it.Id, o);
            }
            else if (col != null)
            {
                Columna columna = (Columna)col.Value;
                if (it != null)
                {
                    if (columna == Columna.Mínimo)
                    {
                        SetRecomendacionMin(it.Id, Convert.ToDecimal(newValue));
                        // Setting a nutrient's absolute minimum clears its AMDR minimum (index 0),
                        // and the maximum clears index 1, so a nutrient keeps only one kind of
                        // bound per side.
                        SetAmdr(it.Id, 0, null);
                    }
                    else if (columna == Columna.Máximo)
                    {
                        SetRecomendacionMax(it.Id, Convert.ToDecimal(newValue));
                        SetAmdr(it.Id, 1, null);
                    }
                    // Refreshes every row so the cleared AMDR child shows its new empty value.
                    Arbol.UpdateRows(true);
                }
                else
                {
                    // AMDR rows store the edited percentage directly and leave the nutrient's
                    // Objetivo untouched.
                    if (e.Row.Item is AMDR amdr)
                    {
                        if (columna == Columna.Mínimo)
                        {
                            SetAmdr(amdr.Nutriente.Id,0,(decimal?)newValue);
                        }
                        else if (columna == Columna.Máximo)
                        {
                            SetAmdr(amdr.Nutriente.Id,1, newValue as decimal?);
                        }
                    }
                }
            }

            if (col != null)
            {
                // With a tagged column the item name is the enum's number as text, for example "1"
                // for Mínimo; otherwise it is the column's DataField.
                OnActualizarItemArbol?.Invoke(itemMat, col.Value.ToString(), true);
            }
            else
            {
                OnActualizarItemArbol?.Invoke(itemMat, e.Column.DataField, true);
            }
            Form.ProyectoModificado(false);
        }

        protected override void CrearBindings()
        {
            // Bindings are matched by type name, so each row kind uses its own binding; plan rows
            // also fit their height to content.
            _planAlimentacionBinding = new ObjectRowBinding()
            {
                TypeName = "CIAPlanAlimentacion",
                AutoFitHeight = true
            };
            _recomendacionBinding = new ObjectRowBinding()
            {
                TypeName = "CIARecomendaciones"
            };
            _AmdrBiding = new ObjectRowBinding()
            {
                TypeName = "AMDR"
            };
            Arbol.RowBindings.Add(_planAlimentacionBinding);
            Arbol.RowBindings.Add(_recomendacionBinding);
            Arbol.RowBindings.Add(_AmdrBiding);
            // Must be undone in DisposeArbol, otherwise the tree keeps calling into this instance.
            Arbol.SetCellValue += Arbol_SetCellValue;
            InicializarEditorUniversal();
            IniciarEditorPeso();
        }

        protected virtual void CrearNodos(LNutrientes _nutrientes = null)
        {
            Nutrientes.Clear();
            Nodos.Clear();
            // An explicit list wins over the project's list, but the project check below still
            // returns early when no project is loaded, leaving DataSource as it was.
            LNutrientes ln = _nutrientes ?? AnalisisQuimico.Configuracion.Proyecto?.Nutrientes;
            if (AnalisisQuimico.Configuracion.Proyecto == null) { return; }
            foreach (CNutriente nut in ln)
            {
                Nutrientes.Add(nut);
                Nodos.Add(nut);
            }
            Arbol.DataSource = Nodos;
            // Expands every node so the AMDR rows are visible without clicking.
            ExpandAll(null);
        }

        public override void DisposeArbol()
        {
            adi = null;
            Arbol.SetCellValue -= Arbol_SetCellValue;
            base.DisposeArbol();
        }

        protected void ProcesarObjetivo(GetCellDataEventArgs e, decimal cant)
        {
            ConEditor(e.CellData, _cellEditorPeso);
            e.CellData.Value = cant;
        }

        protected override void IniciarColumnas()
        {
            IniciarColumnas2();
        }

        protected override void IniciarColumnas2(LNutrientes _nutrientes = null)
        {
            // Order matters: the main column is bound before CrearNodos fills the data source, and
            // nutrient columns are added afterwards.
            EditarEnGrilla();
            int wid = 150;
            Column colDescripción = AgregarColumnaPrincipal("Nutriente", wid);
            VirtualTreeUtil.Vincular(colDescripción, _planAlimentacionBinding);
            colDescripción.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
            colDescripción.MinWidth = 86;
            colDescripción.CellStyle.HorzAlignment = StringAlignment.Center;
            CrearNodos(_nutrientes);
            AgregarColumnasNutrientes();
        }

        protected void AgregarColumnaInterpretacion()
        {
            ColInterpretacion = AgregarColumna("Interpretación", 200, "Interpretacion", "");
            ColInterpretacion.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
            ColInterpretacion.MinWidth = 100;
        }

        protected virtual bool EsColInterpretacion(GetCellDataEventArgs e)
        {
            // Returns true whenever the cell is in the interpretation column, so the caller stops
            // its own handling; AMDR and other non-nutrient rows are left with no value or editor.
            AMDR amdr = e.Row.Item as AMDR;
            CNutriente nut = e.Row.Item as CNutriente;
            if (e.Column == ColInterpretacion)
            {
                if (amdr != null) { return true; }
                if (nut == null) { return true; }
                // If GetObjetivo is unassigned, the null-conditional chain yields null, so the
                // cell shows an empty string.
                e.CellData.Value = GetObjetivo?.Invoke(nut.Id).Interpretacion ?? "";
                ConEditor(e.CellData, adi);
                return true;
            }
            return false;
        }

        /// <summary>
        /// One percentage range per macronutrient, shown as a child row; both bounds are nullable,
        /// and null means no AMDR limit on that side.
        /// </summary>
        public class AMDR
        {
            public CNutriente Nutriente { get; set; }
            [TypeConverter(typeof(IxveLin.Converter.PorcentajeDecimalConverter))]
            public decimal? Minimo { get; set; }
            /// <summary>
            /// The same percentage converter applies to Maximo, so both bounds display and parse
            /// alike.
            /// </summary>
            [TypeConverter(typeof(IxveLin.Converter.PorcentajeDecimalConverter))]

            public decimal? Maximo { get; set; }
        }
        /// <summary>
        /// Máximo is fixed at 3; Aporte takes the free value 2.
        /// </summary>
        protected enum Columna { Total, Mínimo, Aporte, Máximo=3}
    }
}
