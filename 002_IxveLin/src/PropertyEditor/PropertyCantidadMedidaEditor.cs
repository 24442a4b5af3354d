/*
 * Supplies a property grid editor for CantidadMedida values that edits only their Cantidad as a
 * decimal. CreateEditor builds a DecimalValueEditor2, which keeps the CantidadMedida passed in
 * through EditValue and shows its Cantidad. Each change in the decimal input is written back into
 * that kept value's Cantidad and reported through EditValueChanged. The grid can then read the
 * updated CantidadMedida from EditValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Forms = System.Windows.Forms;
using System.Design;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors.DateTimeAdvInternal;
using System.Diagnostics.CodeAnalysis;
using IxveLin.Modelos;

namespace IxveLin.PropertyEditor
{
    internal class PropertyCantidadMedidaEditor : PropertyValueEditor
    {
        public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
        {
            // Only a property declared exactly as CantidadMedida passes this check; any other
            // declared type throws.
            if (propertyDescriptor.PropertyType != typeof(CantidadMedida))
                throw new InvalidOperationException("PropertyCantidadMedidaEditor works only with CantidadMedida");

            var editor = new DecimalValueEditor2()
            {
                Height = Dpi.Height14,
                ValueChangedTrigger = DevComponents.Editors.eTriggerType.TextChange
            };
            editor.BackgroundStyle.Class = "";
            editor.BackgroundStyle.BackColor = Color.White;
            // Input is bounded to 0 through 10,000,000, so negative quantities cannot be entered.
            editor.MinValue = Decimal.Zero;
            editor.MaxValue = new Decimal(10000000);

            return editor;
        }

        internal class DecimalValueEditor2 : DecimalInput, IPropertyValueEditor
        {
            private const int CustomEditorCellHeight = 21;

            private DecimalInput _input
            {
                get { return this; }
            }

            public DecimalValueEditor2()
            {
                base.ValueChanged += DoValueChanged;
            }
            CantidadMedida _Valor;
            bool _isEditedValueChanging;
            /// <summary>
            /// Runs on every input change. It copies the decimal into the kept CantidadMedida's
            /// Cantidad before notifying, so EditValue already returns the new quantity when
            /// listeners read it.
            /// </summary>
            private void DoValueChanged(object sender, EventArgs e)
            {
                _Valor.Cantidad = Value;
                this.OnEditValueChanged(e);
            }

            public Font EditorFont
            {
                get { return _input.Font; }
                set { _input.Font = value; }
            }

            public bool IsEditorFocused
            {
                get { return this.Focused; }
            }

            public void FocusEditor()
            {
                this.Focus();
            }

            public event EventHandler EditValueChanged;

            public object EditValue
            {
                get
                {
                    return _Valor;
                }
                set
                {
                    CantidadMedida cant;
                    // Any value that is not a CantidadMedida, null included, empties the input and
                    // leaves the previously kept _Valor in place.
                    if (value is CantidadMedida)
                        cant = (CantidadMedida)value;
                    else
                    {
                        this._input.ValueObject = null;
                        return;
                    }
                    this._input.Value = cant.Cantidad;
                    this._Valor = cant;
                    Value = _Valor.Cantidad;
                }
            }           
            private void OnEditValueChanged(EventArgs e)
            {
                this.EditValueChanged?.Invoke(this, e);
            }
        }
    }
}
