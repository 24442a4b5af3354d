/*
 * Shows menu items with one editable column per configured age group, where each cell holds the
 * item's net weight for that group. CrearBindings sets up the food and plan bindings, captures
 * text and decimal editors and hooks edits. IniciarColumnas then adds the name column, optional
 * frequency, description, group, type and portion columns, and the age-group columns from the
 * overridden AgregarColumnasNutrientes. Each age-group column carries its group index as tag.
 * DatoGrupo reads PesoNetoGrupos of a CIADummyFuenteCQ row at that index, and
 * ArbolMenu_SetCellValue writes it.
 */
using System;
using Infralution.Controls.VirtualTree;
using IxveLin;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using EvleLia.Clases;
using IxveLin.Ciclo;
using System.Linq;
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
    public class ManArbolMenusGrupos : ManArbolInfra
    {
        /// <summary>
        /// ID del último producto en la base de datos
        /// </summary>
        public int IndiceAQ;
        public string Nombre { get; set; }

        // editores
        private CellEditor _editorTexto = null;
        private CellEditor _editorUniversal = null;
        private CellEditor _editorDecimal = null;

        // bindings
        private ObjectRowBinding _planAlimentacionBinding;
        private ObjectRowBinding _recomendacionBinding;

        private bool _iniciarBindings = true;

        /// <summary>
        /// Bindings for the two food row types; both are attached to every age-group column.
        /// </summary>
        private ItemArbolBinding _AlimentoTablaBinding; 
        protected ItemArbolBinding _AlimentoAdicionalBinding; 

        #region Métodos

        public ManArbolMenusGrupos()
        {
            IndiceAQ = 0;
            Nombre = "Menús";
        }

        /// <summary>
        /// Clears the editor references and detaches the edit handler before the base disposal.
        /// </summary>
        public override void DisposeArbol()
        {
            _editorTexto = null;
            _editorUniversal = null;
            _editorDecimal = null;

            Arbol.SetCellValue -= ArbolMenu_SetCellValue;
            base.DisposeArbol();
        }

        /// <summary>
        /// After the row binding applies the edit, a column with an integer tag is treated as an
        /// age-group column. The value is stored in PesoNetoGrupos at the tag index and the row is
        /// synchronised. Edits in untagged columns are left to the binding alone.
        /// </summary>
        protected void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs  e)
    {
            RowBinding arg = Arbol.GetRowBinding(e.Row);

            var cellValue = GetNewValueCell(e.OldValue, e.NewValue); 
            
            
            if (arg != null)
            {
                arg.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
            }

            // es una  columna de grupos etarios
            int? intTag = e.Column.Tag as int?;
            if (intTag != null)
            {
                // Tagged columns expect the row item to be a CIADummyFuenteCQ.
                var fuenteQ = e.Row.Item as CIADummyFuenteCQ;
                fuenteQ.PesoNetoGrupos[intTag.Value] = Convert.ToDecimal(cellValue);

                fuenteQ.SincronizarItem();

                
            }

            var elem = e.Row.Item as CIAItemArbol;
            // Listeners receive the group index as text for age-group columns, and the column's
            // data field otherwise.
            if (intTag != null)
                OnActualizarItemArbol?.Invoke(elem, intTag.Value.ToString(), true);
            else
                OnActualizarItemArbol?.Invoke(elem, e.Column.DataField, true);

            Form.EjecutarAsincronico(() => Form.ActualizarGrillaPropiedades());
            Form.ManejadorMenus.ActualizarRutaArbolBusqueda((CIAItemArbol)e.Row.Item, true);

            Form.ProyectoModificado(false);
        }

        /// <summary>
        /// Replaces nutrient columns with one column per age group, in configured order; the
        /// recommendation binding argument is not used. Tag k is the index read and written in
        /// PesoNetoGrupos, so the column order must match that array. Example: with three groups,
        /// the columns get tags 0, 1 and 2.
        /// </summary>
        protected override void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding = null) 
        {
            ListaGrupoEtario manekiNeko = Configuracion.Proyecto.GruposEtarios; 

            // i holds the group count, read once before the loop starts.
            for (int i = manekiNeko.Count, k = 0; k < i; k++) {

                Column colGrupoEdad = AgregarColumna(manekiNeko[k].Nombre, 70);
                colGrupoEdad = VirtualTreeUtil.Vincular(colGrupoEdad, _AlimentoAdicionalBinding);
                colGrupoEdad = VirtualTreeUtil.Vincular(colGrupoEdad, _AlimentoTablaBinding);

                colGrupoEdad.Tag = k;

                // Every age-group column uses the decimal editor captured in CrearBindings.
                colGrupoEdad.CellEditor = _editorDecimal;

            }
        }

        /// <summary>
        /// Creates the bindings and captures the editors that IniciarColumnas and
        /// AgregarColumnasNutrientes attach to columns, so it must run before them. Editors[0]
        /// serves text columns and Editors[2] decimal ones.
        /// </summary>
        protected override void CrearBindings()
        {
            _AlimentoAdicionalBinding = CrearBinding("CIAAlimentoCliente");
            _AlimentoTablaBinding = CrearBinding("CIAAlimentoTablaCliente");

            _editorTexto = Arbol.Editors[0];
            _editorDecimal = Arbol.Editors[2];

            Arbol.SetCellValue += ArbolMenu_SetCellValue;

            // Datos del parámetro universal
            InicializarEditorUniversal(); 

            // binding para Plan de Alimentación-------------------------------------
            _planAlimentacionBinding = new ObjectRowBinding() { TypeName = "CIAPlanAlimentacion" };

            // binding para Contenedor Comidas-------------------------------------
            _recomendacionBinding = new ObjectRowBinding() { TypeName = "CIARecomendaciones" };

            // agregar bindings
            Arbol.RowBindings.Add(_planAlimentacionBinding);
            Arbol.RowBindings.Add(_recomendacionBinding);
        }

        /// <summary>
        /// The name column is bound to the plan binding. Frequency is added only when
        /// AgregarColumnaFrecuencia returns a column, and the description, group, type and portion
        /// columns depend on project settings. Their names must match the cases in On_GetCellData.
        /// </summary>
        protected override void IniciarColumnas()
        {
            // editar en grilla
            EditarEnGrilla();

            // columna de nombre
            var colPlanAlimentacionName = AgregarColumnaPrincipal("Nombre", 300);
            colPlanAlimentacionName = VirtualTreeUtil.Vincular(colPlanAlimentacionName, this._planAlimentacionBinding);
            colPlanAlimentacionName.CellEditor = _editorTexto;

            // columna de frecuencia
            var colFrecuencia = AgregarColumnaFrecuencia();
            colFrecuencia = colFrecuencia != null ? VirtualTreeUtil.Vincular(colFrecuencia, _planAlimentacionBinding) : null;
            if (colFrecuencia != null)
                colFrecuencia.CellEditor = _editorDecimal;


            // columna de descripción
            if (Configuracion.Proyecto.VerDescripcion.Checked)
            {
                var colDescripcion = AgregarColumna("Descripción", 120, nameof(CIACustomMenu.Descripcion)); // columna de descripción
                colDescripcion = VirtualTreeUtil.Vincular(colDescripcion, _planAlimentacionBinding);
                colDescripcion.CellEditor = _editorTexto;
            }

            // columna de grupo
            if (Configuracion.Proyecto.VerGrupo)
            {
                var colGrupo = AgregarColumna("Grupo", 60); // columna de grupo
                colGrupo = VirtualTreeUtil.Vincular(colGrupo, _planAlimentacionBinding);
                colGrupo.CellEditor = _editorTexto;
            }

            // columna de tipo
            if (Configuracion.Proyecto.VerTipo)
            {
                var colTipo = AgregarColumna("Tipo", 60); // columna de tipo
                colTipo = VirtualTreeUtil.Vincular(colTipo, _planAlimentacionBinding);
                colTipo.CellEditor = _editorTexto;
            }

            // columna de porción
            if (Configuracion.Proyecto.VerPorcion.Checked)
            {
                var colPorcion = AgregarColumna("Porción", 60, "Porcion");
                colPorcion = VirtualTreeUtil.Vincular(colPorcion, _planAlimentacionBinding);
                colPorcion.CellEditor = _editorTexto;
            }

            AgregarColumnasNutrientes(); // columnas de nutrientes
        }
        #endregion

        /// <summary>
        /// EsColNombre and EsColPrefijo get the first chance to fill the cell. After that, cells
        /// are filled by column name, and any unmatched column, age-group columns included, falls
        /// to DatoGrupo.
        /// </summary>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            CIAItemArbol elem = e.Row.Item as CIAItemArbol;
            
            if (elem == null)
            {
                e.CellData.Value = "";
                return;
            }

            CIACQuimica alimento = null;

            if (EsColNombre(elem, e))
                return;

            if (EsColPrefijo(elem, e))
                return;

            alimento = elem as CIACQuimica;

            string colName = e.Column.Name;

            switch (colName)
            {
                case "Descripción": 
                    e.CellData.Value = alimento?.Descripcion;
                    break;
                case "Fuente":
                    e.CellData.Value = alimento?.FuenteCodigo;
                    break;
                case "Grupo":
                    // Only CIAContenedorDieta items have a group; other items show null.
                    e.CellData.Value = (alimento as CIAContenedorDieta)?.GrupoAlimentos;
                    break;
                case "#":
                    e.CellData.Value = alimento?.Frecuencia; 
                    break; 
                case "Porción":
                    e.CellData.Value = alimento?.Porcion; 
                    break; 
                default:
                    // The Tipo column is matched by name only for CIACustomMenu rows; for other
                    // rows it falls through to DatoGrupo.
                    var menu = alimento as CIACustomMenu; 
                    if (menu != null) { 
                        if (colName == nameof(menu.Tipo)) {
                            e.CellData.Value = menu.Tipo; 
                            return; 
                        }
                    }

                    DatoGrupo(e, typeof(CIARecomendaciones));
                    break;

            }
        }

        /// <summary>
        /// Shows one age-group weight. An untagged column is blanked, and a row that is not a
        /// CIADummyFuenteCQ loses its editor, so it cannot be edited. A zero weight shows blank,
        /// and other weights are rounded with RedondearPeso. The type argument is not used.
        /// </summary>
        protected static void DatoGrupo(GetCellDataEventArgs e, Type tipo)
        {
            var rec = e.Row.Item as CIADummyFuenteCQ;

            int colTag;
            var intTag = e.Column.Tag;
            if (intTag is int)
                colTag = (int) intTag;
            else
            {
                e.CellData.Value = string.Empty;
                return;
            }

            if (rec == null)
            {
                e.CellData.Editor = null;
                return;
            }
            
            var nutriente = rec.PesoNetoGrupos[colTag];
            if (nutriente == decimal.Zero) 
            {
                e.CellData.Value = string.Empty;
                return;
            }
            
            e.CellData.Value = nutriente.RedondearPeso();
        }
    }
}
