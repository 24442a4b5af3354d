/*
 * Drives a virtual tree that shows the anthropometric indices of one ControlPersona. A
 * DatosIndices row has DatoIndice rows as its children, with columns for name, value, percentile,
 * Z score and interpretation. CrearBindings must run before IniciarColumnas, because the columns
 * bind to _DatoIndice and to the editor held in adi. Assigning ControlPersona switches the tree's
 * data source to that control's DatosIndices and refreshes the rows. Cell reads go through
 * ProcesarCelda, which blanks sentinel numbers and removes editors that should not be offered.
 */
namespace TormeRa.Clases.ValoracionAntro
{
    using System.Drawing;
    using IxveLin.Antro;
    using Infralution.Controls.VirtualTree;
    using EvleLia.Clases;
    using IxveLin.Antro.Indices;
    using IxveLin.ItemArbol;
    using static TormeRa.FormMenusPlus;

    public class ManArbolIndicesAntro : ManArbolInfra
    {
        // Tablas de bindings
        private ObjectRowBinding _Indices; // Paciente
        private ObjectRowBinding _DatoIndice;  // Control Antropometrico

        // Columnas
        protected internal Column ColNombre;

        protected override void CrearBindings()
        {
            _Indices = new ObjectRowBinding { TypeName = "DatosIndices", AutoFitHeight = true };
            _DatoIndice = new ObjectRowBinding { TypeName = "DatoIndice" };

            Arbol.RowBindings.Add(_Indices);
            Arbol.RowBindings.Add(_DatoIndice);

            // Index 1 requires the tree to already have at least two editors. adi is used by the
            // Valor and Interpretación columns.
            adi = Arbol.Editors[1];

            Arbol.SetCellValue += ArbolMenu_SetCellValue;
        }

        /// <summary>
        /// The edit is first written through the row's binding, if it has one. Then
        /// OnActualizarItemArbol is raised with the column's DataField. The item is passed as null
        /// when it is not a CIAItemArbol.
        /// </summary>
        private void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            var binding = Arbol.GetRowBinding(e.Row);
            binding?.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
            OnActualizarItemArbol?.Invoke(e.Row.Item as CIAItemArbol, e.Column.DataField, true);
        }

        private ControlPersona _controlPersona;

        public ControlPersona ControlPersona
        {
            get => _controlPersona;
            // Setting null makes Indices null, which empties the tree. UpdateRows(true) rebuilds
            // the rows for the new source.
            set
            {
                _controlPersona = value;
                Arbol.DataSource = Indices;
                Arbol.UpdateRows(true);
            }
        }

        public DatosIndices Indices => ControlPersona?.DatosIndices;

        // Columnas minimales

        private bool _iniciarBindings = true;
        private Column _colPerscentil, _colPuntajeZ, _colInterpretacion, _colValor;

        protected override void IniciarColumnas()
        {
            EditarEnGrilla();

            // The flag makes column creation happen once, so repeated IniciarColumnas calls do not
            // add duplicate columns.
            if (_iniciarBindings)
            {
                ColNombre = AgregarColumnaPrincipal("Índice", 220);
                ColNombre.Caption = "Índices antropométricos";
                ColNombre.MinWidth = 120;

                _colValor = VirtualTreeUtil.FormatoEditor(
                    VirtualTreeUtil.Vincular(
                        AgregarColumna("Valor", 60, null, "Valor"),
                        _DatoIndice, adi), StringAlignment.Far);

                _colPerscentil = VirtualTreeUtil.Vincular(
                    AgregarColumna("Perc", 60, "Percentil", "Percentil"), _DatoIndice);
                _colPerscentil.CellStyle.HorzAlignment = StringAlignment.Far;

                _colPuntajeZ = VirtualTreeUtil.Vincular(
                    AgregarColumna("PZ", 60, "PuntajeZ", "Puntaje Z"), _DatoIndice);
                _colPuntajeZ.CellStyle.HorzAlignment = StringAlignment.Far;

                _colInterpretacion = VirtualTreeUtil.FormatoEditor(
                    VirtualTreeUtil.Vincular(
                        AgregarColumna("Interpretación", 200, "Interpretación", "Interpretación"),
                        _DatoIndice, adi), StringAlignment.Near);


                // The data source is set here only if the ControlPersona setter has not already
                // set it.
                if (Arbol.DataSource == null) Arbol.DataSource = Indices;

                _iniciarBindings = false;
            }
        }

        protected override void Arbol_GetRowData(object sender, GetRowDataEventArgs e)
        {
            e.RowData.AutoFitHeight = true;
        }

        /// <summary>
        /// Every DatoIndice is parented to the current Indices, not to the DatosIndices it came
        /// from. A DatosIndices is parented to the data source itself.
        /// </summary>
        protected override void Arbol_GetParent(object sender, GetParentEventArgs e)
        {
            var menu = e.Item as DatosIndices;

            if (menu != null)
            {
                e.Parent = Arbol.DataSource;
            }
            else if (e.Item is DatoIndice)
            {
                e.Parent = Indices;
            }
            else e.Parent = null;
        }

        /// <summary>
        /// A DatosIndices is itself the collection of its children. Any other row, such as a
        /// DatoIndice, is a leaf.
        /// </summary>
        protected override void Arbol_GetChildren(object sender, GetChildrenEventArgs e)
        {
            DatosIndices asi = e.Row.Item as DatosIndices;

            if (asi != null)
            {
                e.Children = asi;
            }
            else e.Children = null;
        }

        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            ProcesarCelda(e);
            // Read-only mode removes the editor after the cell is filled, so no cell can be
            // edited.
            if (Principal.SoloLectura) SinEditor(e.CellData, null);
        }

        private void ProcesarCelda(GetCellDataEventArgs e)
        {
            DatoIndice? asi = e.Row.Item as DatoIndice;

            if (asi == null) return;
                
            if (e.Column == ColNombre)
            {
                e.CellData.Value = asi.Nombre;
                return;
            }

            Arbol.GetRowBinding(e.Row)?.GetCellData(e.Row, e.Column, e.CellData);

            if (e.Column == _colPerscentil || e.Column == _colPuntajeZ)
            {
                // The unboxing cast assumes the binding puts a decimal or null into these two
                // columns. decimal.MinValue marks a missing percentile or Z score and is shown as
                // an empty cell instead of a huge negative number.
                decimal? valorEnColumnaIndice = (decimal?) e.CellData.Value;

                if (valorEnColumnaIndice == decimal.MinValue)
                {
                    e.CellData.Value = "";
                }
            }
            else if (e.Column == _colValor && asi.CambiarValor == null)
            {
                // Only values that have a CambiarValor can be edited. Every other value keeps its
                // text but loses its editor.
                SinEditor(e.CellData, null);
            }
        }
    }
}
