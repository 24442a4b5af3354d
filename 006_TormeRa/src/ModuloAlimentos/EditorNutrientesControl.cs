/*
 * Shows a food's nutrients in a tree with a toolbar, inside a parent form of type TEditorFuenteCQ
 * that carries out most of the actions. The tree's GetCellData and SetCellValue handlers pass
 * values through the designer row binding. Every cell edit or weight change invokes
 * OnNutrienteModificado. Clicks on the two narrow icon columns either raise OnBorrarNutriente or
 * ask the parent form to modify the selected nutrient. The toolbar buttons and the weight input
 * also call into that parent form.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using DevComponents.DotNetBar;
using TormeRa.Clases;
using TormeRa.Controles;
using EvleLia;
using EvleLia.Clases;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace TormeRa.ModuloAlimentos
{
    public partial class EditorNutrientesControl : UserControl
    {
        public EditorNutrientesControl()
        {
            // Swaps the numeric keypad's decimal key for the current culture's decimal separator,
            // so in a culture that uses a comma the keypad "." types ",".
            void OnControlOnKeyDown(object sender1, KeyEventArgs e1)
            {
                if (e1.KeyData != Keys.Decimal) return;

                e1.Handled = true;
                e1.SuppressKeyPress = true;
                SendKeys.Send(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }

            InitializeComponent();
            diPesoParteComestible.KeyDown+= OnControlOnKeyDown;
        }
        
        internal FormMenusPlus Mp => FormMenusPlus.Principal;

        public event Action<CIANutriente> OnBorrarNutriente;
       

        [Browsable(false)]
        internal CIANutriente Nutriente => arbolNutriente.SelectedItem as CIANutriente;

        public EventHandler OnNutrienteModificado { get; set; }

        #region EVENTOS del ARBOL

        private void arbolNutriente_SetCellValue(object sender, Infralution.Controls.VirtualTree.SetCellValueEventArgs e)
        {
            // The row binding writes the new value into the bound item first. Listeners are
            // notified after that, and the displayed row data is then refreshed.
            var rowBinding = arbolNutriente.GetRowBinding(e.Row);
            rowBinding?.SetCellValue(e.Row, e.Column, e.OldValue, e.NewValue);
            OnNutrienteModificado?.Invoke(sender, e);

            arbolNutriente.UpdateRowData();
        }

        private void arbolNutriente_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            var row = arbolNutriente.GetRowBinding(e.Row);
            row.GetCellData(e.Row, e.Column, e.CellData);
            if (e.Column == colNombre) return;

            if (e.Column == colValor)
            {
                var nutriente = e.Row.Item as CIANutriente;
                // Both branches show the value followed by the source name. Only a nutrient whose
                // IdFuente is -1 keeps the binding's editor. Any other nutrient gets a null
                // editor, so its value cannot be edited in the cell.
                if (nutriente.IdFuente == -1)
                {
                    e.CellData.Format = "{0} - " + nutriente.Fuente;
                    return;
                }
                else
                {
                    e.CellData.Format = "{0} - " + nutriente.Fuente;
                    e.CellData.Editor = null;
                }
            }
            else
            {
                Image imagen = null;

                if (e.Column == colBorrar)
                {
                    // The delete and modify icons come from the main form's small image list. The
                    // name and value columns never reach this branch.
                    imagen = Mp.ilSmall.Images[Iconos.Borrar];
                }
                else if (e.Column == colFuente)
                {
                    imagen = Mp.ilSmall.Images[Iconos.Modificar];
                }

                VirtualTreeUtil.CeldaImagen(e, imagen, null);
            }
        }



        private void arbolNutriente_CellClick(object sender, EventArgs e)
        {
            var c = (sender as Infralution.Controls.VirtualTree.CellWidget).Column;

            if (c == colBorrar)
            {
                // Handlers receive whatever nutrient is selected when the click happens, and they
                // run through the main form's asynchronous helper.
                Mp.EjecutarAsincronico(() => OnBorrarNutriente?.Invoke(Nutriente));
            }
            else if (c == colFuente)
            {
                // The parent form is asked to modify the nutrient only when a nutrient is selected
                // and its Fuente is not null.
                var nutriente = Nutriente;
                if (nutriente == null)
                {
                    return;
                }

                if (nutriente.Fuente == null)
                {
                    return;
                }

                TEditorFuenteCQ editorFQ = this.ParentForm as TEditorFuenteCQ;
                FormUtil.EjecutarAsincronico(editorFQ, () => editorFQ.ModificarNutriente(nutriente));
            }
        }

        #endregion


        /// <summary>
        /// Sets the food's factor to 100 divided by the analysed weight, so a 50 g portion gives a
        /// factor of 2. The designer gives the input a minimum of 0.1 and a starting value of 100.
        /// </summary>
        private void diParteComestible_ValueChanged(object sender, EventArgs e)
        {
            (ParentForm as TEditorFuenteCQ).Alimento.FactorNutrientes = 100M / (decimal)diPesoParteComestible.Value;
            OnNutrienteModificado?.Invoke(sender, e);
        }
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            (ParentForm as TEditorFuenteCQ).BtnAgregar_Click(sender, e);
        }

        private void btnSelMacro_Click(object sender, EventArgs e)
        {
            (ParentForm as TEditorFuenteCQ).btnSelMacro_Click(sender, e);
        }
    }
}
