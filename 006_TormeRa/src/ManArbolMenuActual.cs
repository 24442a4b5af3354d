/*
 * Shows the current menu's nutrient targets as a flat grid of up to four rows: the client, the
 * minimum recommendations, a maximum row that this manager object itself stands for, and the
 * adequacy result. IniciarColumnas picks the adequacy source, fills Nodos and makes it the tree's
 * data source. Arbol_GetChildren and Arbol_GetParent keep every row one level under that list.
 * On_GetCellData labels the rows and shows minimum or maximum amounts per nutrient column, with an
 * energy share for some columns. ArbolMenu_SetCellValue writes edits back to the minimum or
 * maximum values of the same recommendations object and then refreshes the form.
 */
using System;
using System.Collections.Generic;
using Infralution.Controls.VirtualTree;
using IxveLin;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using EvleLia.Clases;
using IxveLin.Ciclo;
using OxyPlot;
using System.ComponentModel;
using System.Windows.Forms;
using OxyPlot.Series;
using OxyPlot.Axes;
using DevComponents.DotNetBar.SuperGrid;
using OxyPlot.WindowsForms;
using System.Runtime.Remoting.Messaging;

namespace TormeRa
{
    public class ManArbolMenuActual : ManArbolInfra
    {
        /// <summary>
        /// ID del último producto en la base de datos
        /// </summary>
        public int IndiceAQ;
        public string Nombre { get; set; }

        // bindings
        private ObjectRowBinding _planAlimentacionBinding;
        private ObjectRowBinding _recomendacionBinding;

        private bool _iniciarBindings = true;

        /// <summary>
        /// Source of the client, recommendations and adequacy rows. It is assigned in
        /// IniciarColumnas and must be set before cells are read or edited, because both cell
        /// handlers dereference it.
        /// </summary>
        internal IAdecuacion Adecuacion { get; set; }

        /// <summary>
        /// Root row list, cleared and refilled by IniciarColumnas. It stays empty when no adequacy
        /// source is found, which leaves the grid without rows.
        /// </summary>
        public List<object> Nodos = new List<object>();

        #region Métodos

        public ManArbolMenuActual()
        {
            IndiceAQ = 0;
            Nombre = "Menús";
        }

        /// <summary>
        /// Registers only the recommendations binding. It keeps the tree's second editor, which
        /// On_GetCellData attaches to editable target cells, and hooks edits; DisposeArbol later
        /// removes that hook.
        /// </summary>
        protected override void CrearBindings()
        {
            // binding para Contenedor Comidas-------------------------------------
            _recomendacionBinding = new ObjectRowBinding() { TypeName = "CIARecomendaciones" };

            // agregar bindings
            Arbol.RowBindings.Add(_recomendacionBinding);

            adi = Arbol.Editors[1];

            Arbol.SetCellValue += ArbolMenu_SetCellValue;
        }

        /// <summary>
        /// Drops the editor reference and detaches the edit handler before the base disposal, so
        /// the tree no longer calls back into this manager.
        /// </summary>
        public override void DisposeArbol()
        {
            adi = null;
            Arbol.SetCellValue -= ArbolMenu_SetCellValue;
            base.DisposeArbol();
        }

        /// <summary>
        /// Routes an edited nutrient cell to one of two limits on the same recommendations object.
        /// A CIARecomendaciones row stores the value as a minimum, and any other row, such as the
        /// maximum row, stores it as a maximum on Adecuacion.Recomendaciones. The column tag is the
        /// nutrient id passed to both setters.
        /// </summary>
        protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding arg = Arbol.GetRowBinding(e.Row);

            // The new value is derived from the old and new values before the row binding applies
            // the edit.
            var cellValue = GetNewValueCell(e.OldValue, e.NewValue); 
            
            if (arg != null)
                arg.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);


            int? intTag = e.Column.Tag as int?;

            var elem = e.Row.Item as CIAItemArbol;

            // A recommendations row only counts as the minimum target when the column carries an
            // integer tag.
            var rec = intTag != null ? elem as CIARecomendaciones : null;

            if (rec != null)
            {
                rec.SetCantNutriente(intTag.Value, Convert.ToDecimal(cellValue));
                rec.SincronizarItem();
            }
            else
            {
                rec = Adecuacion.Recomendaciones;

                rec.SetCantNutrienteMax(intTag.Value, Convert.ToDecimal(cellValue));
                rec.SincronizarItem(); 

                // For the maximum row, the edited item becomes the recommendations object, so the
                // notification and search-path update below refer to it.
                elem = rec; 
            }


            // Listeners get the nutrient id as text for tagged columns, and the column's data
            // field name otherwise.
            if (intTag != null)
                OnActualizarItemArbol?.Invoke(elem, intTag.Value.ToString(), true);
            else
                OnActualizarItemArbol?.Invoke(elem, e.Column.DataField, true);

            // The property grid refresh is queued asynchronously, while the search path and the
            // modified flag are updated right away.
            Form.EjecutarAsincronico(() => Form.ActualizarGrillaPropiedades());
            Form.ManejadorMenus.ActualizarRutaArbolBusqueda(elem, true);

            Form.ProyectoModificado(false);
        }

        public enum TipoColumna
        {
            Nutrientes,
            Nombres
        }

        public TipoColumna Tipo { get; set; } = TipoColumna.Nombres;

        protected override void IniciarColumnas()
        {
            // editar en grilla
            EditarEnGrilla();

            // columna de nombre
            var colEmpty = AgregarColumnaPrincipal("Nombre", 300);

            // columna de varición con el total
            var colVct = AgregarColumnaVCT();

            Nodos.Clear();

            var semana = FormMenusPlus.Principal.ItemArbol as Semana;
            var plan = FormMenusPlus.Principal.ItemArbol.GetPlanAlimentacion();
            // A Semana is preferred as the adequacy source; otherwise the principal item's plan is
            // used.
            Adecuacion = (IAdecuacion)semana ?? plan;
            if (Adecuacion != null)
            {
                Nodos.Add(Adecuacion.Cliente);
                Nodos.Add(Adecuacion.Recomendaciones);
                // The manager itself is the maximum-target row; On_GetCellData recognises it by
                // reference.
                Nodos.Add(this);
                Nodos.Add(Adecuacion.Adecuacion);
            }

            Arbol.DataSource = Nodos;

            // Nutrient columns are tied to the recommendations binding created in CrearBindings,
            // so CrearBindings must run first.
            AgregarColumnasNutrientes(_recomendacionBinding);
        }

        protected override void Arbol_GetRowData(object sender, GetRowDataEventArgs e)
        {
            base.Arbol_GetRowData(sender, e);

            e.RowData.AutoFitHeight = true;
        }

        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            // Only the root list yields children, and every row item yields null, so the tree
            // stays one level deep.
            e.Children = e.Row.Item as List<object>;
        }

        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            // Lists are top level, and any other item reports the data source list as its parent,
            // which matches Arbol_GetChildren.
            e.Parent = e.Item as List<object> != null ? null : Arbol.DataSource;
        }

        public override void AsignarRaiz(CIAItemArbol obj)
        {
            base.AsignarRaiz(obj); 
            // agregar columnas
            RecargarColumnas();
        }
        #endregion

        /// <summary>
        /// Rows that are neither a tree item nor this manager show blank. The Nombre column gets a
        /// fixed label with no editor, so it cannot be edited. Other columns need an integer tag,
        /// otherwise nothing is written.
        /// </summary>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            var elem = e.Row.Item as CIAItemArbol;
            bool esAdecuacion = e.Row.Item == this;

            if (elem == null && !esAdecuacion)
            {
                e.CellData.Value = "";
                return;
            }

            var contenedor = elem as CIAContenedor;

            if (string.Equals(e.Column.Name, "Nombre"))
            {
                e.CellData.Editor = null;
                string nombre = "";

                if (elem is CIARecomendaciones) 
                    nombre = "Objetivo (Mínimo)"; 
                else if (esAdecuacion)
                    nombre = "Objetivo (Máximo)"; 
                else if (contenedor != null) 
                    nombre = "Total Menú Actual"; 
                else 
                    nombre = elem.Nombre; 

                e.CellData.Value = nombre;

                return;
            }

            // verificar cuál es el tipo de fila
            var nutriente = e.Row.Item as CIACQuimica;

            // parte única por columna
            int colTag;
            var intTag = e.Column.Tag;
            if (intTag is int)
                colTag = (int) intTag;
            else
                return;


            decimal porc = 0.0m;

            // nutriente != null
            if (nutriente != null)
            {
                // Totals and adequacy rows are delegated to ProcesarNutriente, with
                // CIARecomendaciones as the comparison type.
                if (contenedor != null || elem is CIAAdecuacion)
                {
                    ProcesarNutriente(e, typeof (CIARecomendaciones), colTag, nutriente);
                    return;
                }

                if (elem is CIARecomendaciones)
                {
                    var recomendaciones = Adecuacion.Recomendaciones;

                    // When ProcesarVCT reports that it has filled the cell, nothing else is
                    // written.
                    if (ProcesarVCT(e, colTag, recomendaciones))
                        return;

                    ConEditor(e.CellData, adi, null);
                    e.CellData.Value = recomendaciones.CantNutriente(colTag).RedondearDecimal();

                    var kcal = Adecuacion.Recomendaciones.CantNutriente(LNutrientes.nut_calorias); // recomendaciones
                    // Without a positive minimum energy no share is shown, which also avoids
                    // dividing by zero.
                    if (kcal <= 0)
                        return;

                    switch (colTag)
                    {
                        case 2:
                        case 5:
                        case 10:
                            {
                                // Tag 5 counts 9 kcal per gram, while tags 2 and 10 count 4.
                                // Example: 50 in column 2 with 2000 kcal gives 50 × 4 / 2000 =
                                // 0.1, shown under the value as AMDR 10.0%.
                                int kcalPorGramo = colTag == 5 ? 9 : 4;
                                porc = Adecuacion.Recomendaciones.CantNutriente(colTag) * kcalPorGramo / kcal;

                                e.CellData.Format = "{0}\nAMDR " + (porc * 100).ToString("N1") + "%";
                                break;
                            }
                    }
                }
                return;
            }

            // The remaining rows, the maximum row among them, show the editable maximum in the
            // same way, with the maximum energy as the base of the share.
            if (ProcesarVCT(e, colTag, Adecuacion.Recomendaciones))
                return;

            ConEditor(e.CellData, adi, null);
            e.CellData.Value = Adecuacion.Recomendaciones.CantNutrienteMax(colTag).RedondearDecimal(); 

                      
            var kcalMax = Adecuacion.Recomendaciones.CantNutrienteMax(LNutrientes.nut_calorias);
            if (kcalMax <= 0)
                return;

            switch (colTag)
            {
                case 2:
                case 5:
                case 10:
                    {
                        int kcalPorGramo = colTag == 5 ? 9 : 4;
                        porc = Adecuacion.Recomendaciones.CantNutrienteMax(colTag) * kcalPorGramo / kcalMax;

                        e.CellData.Format = "{0}\nAMDR " + (porc * 100).ToString("N1") + "%";
                        break;
                    }
            }

        }

        /// <summary>
        /// Writes one line per project nutrient with the item's amount and its ratio to the plan's
        /// recommendation. Nutrients recommended at zero are skipped, so no division by zero
        /// occurs. Example: 30 against 60 gives the ratio 0.5, written as a two-decimal percentage.
        /// </summary>
        private string DatosNutrientes(CIAPlanAlimentacion plan, CIACQuimica cq)
        {
            var fnutr = new System.Text.StringBuilder();

            foreach (var nut in Configuracion.Proyecto.Nutrientes)
            {
                int nnutD = nut.Id;

                var recomendado = plan.Recomendaciones.CantNutriente(nnutD);
                if (recomendado == 0)
                    continue;

                var nnutS = cq.CantNutriente(nnutD) / recomendado;
                fnutr.AppendLine($"{nut.Nombre}: {cq.CantNutriente(nnutD):N2} ({nnutS:P2})");
            }

            return fnutr.ToString();
        }

        /// <summary>
        /// Writes the names of the item's child nodes one per line, with an empty line for a null
        /// name.
        /// </summary>
        private string DatosPreparaciones(CIAPlanAlimentacion plan, CIACQuimica cq)
        {
            var fnutr2 = new System.Text.StringBuilder();

            foreach (var item in cq.Nodos)
            {
                fnutr2.AppendLine(item.Nombre ?? "");
            }

            return fnutr2.ToString();
        }
    }
}
