/*
 * Edits the medical data of one visit through four multiline text boxes, a laboratory-data control
 * and a summary memo. The text boxes are bound to properties of the assigned object by name
 * through a ManejadorPropiedades. Assigning InfoMedica hands the same object to the binder, the
 * laboratory control and the memo. Each change the binder reports is written back and marks the
 * project as modified. At design time nothing is bound, so the control can be laid out without
 * data.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvleLia;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro.Control;

namespace TormeRa.Antro
{
    /// <summary>
    /// Información médica de una visita: motivo, diagnóstico, antecedentes, medicamentos, datos de
    /// laboratorio y su resumen.
    /// </summary>
    public class ucInformacionMedica : UserControl
    {
        /// <summary>
        /// Read once in the constructor from LicenseManager, so every later check uses that
        /// snapshot instead of asking the designer again.
        /// </summary>
        private readonly bool _designMode;
        private InformacionMedica _infoMedica;
        private readonly ManejadorPropiedades _propiedades = new ManejadorPropiedades();
        private readonly DatosLaboratorioControl datosLaboratorio;
        internal ucMemo memoResumen;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal InformacionMedica InfoMedica
        {
            get => _infoMedica;
            set
            {
                _infoMedica = value;
                // At design time only the field is stored, and the binder and child controls are
                // left untouched.
                if (_designMode) return;
                _propiedades.Objeto = value;
                _propiedades.CargarPropiedades();
                // With a null object, value?. passes null laboratory data instead of throwing.
                datosLaboratorio.SetData(value?.DatosLaboratorio);
                memoResumen.Objeto = value;
            }
        }

        public ucInformacionMedica()
        {
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            var tabla = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Adds one label/text box pair to the two-column table, which places them in the next
            // row. The text box Name equals the bound property name, and it is bound only at run
            // time.
            TextBox Campo(string etiqueta, string propiedad)
            {
                var texto = new TextBox { Name = propiedad, Multiline = true, Height = 60, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
                tabla.Controls.Add(new Label { Text = etiqueta, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
                tabla.Controls.Add(texto);
                if (!_designMode) _propiedades.Asociar(propiedad, texto);
                return texto;
            }
            Campo("Motivo del control", "MotivoControl");
            Campo("Diagnóstico médico", "DiagnosticoMedico");
            Campo("Antecedentes", "Antecedentes");
            Campo("Medicamentos", "Drogas");

            datosLaboratorio = new DatosLaboratorioControl { Dock = DockStyle.Top, Height = 200 };
            memoResumen = new ucMemo { Dock = DockStyle.Top, Height = 120, Propiedad = "Resumen" };
            var lblLaboratorio = new Label { Text = "Datos de laboratorio", Dock = DockStyle.Top, Height = 22 };
            var lblResumen = new Label { Text = "Resumen", Dock = DockStyle.Top, Height = 22 };
            // Dock Top apila en orden inverso: el primero agregado queda abajo.
            Controls.Add(memoResumen);
            Controls.Add(lblResumen);
            Controls.Add(datosLaboratorio);
            Controls.Add(lblLaboratorio);
            Controls.Add(tabla);
            AutoScroll = true;
            Size = new Size(743, 700);
            if (_designMode) return;

            // Every edit is written back through GuardarPropiedades and then flags the project as
            // modified. This handler is never attached at design time.
            _propiedades.PropertyChanged += (s, e) =>
            {
                _propiedades.GuardarPropiedades();
                Configuracion.Proyecto.Modificado = true;
            };
        }
    }
}
