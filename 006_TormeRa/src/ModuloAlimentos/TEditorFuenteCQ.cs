/*
 * Edits a food in a modal dialog with three tabs. The tabs are a property grid for general data, a
 * nutrient tree and a household-measures control. CargarAlimento turns the food it is given into a
 * new CIAAlimento through a save-and-load round trip. The grid, the measures control and the tree
 * all bind to that new object. The add, delete and modify handlers change its
 * NutrientesAdicionales and then rebind or refresh the tree. Aceptar and Cancelar close the dialog
 * with OK or Cancel, and the caller reads Alimento afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using IxveLin.Modelos;
using TormeRa.Dialogos;
using TormeRa.ModuloAlimentos;
using VelvaTix;

namespace TormeRa
{
    /// <summary>
    /// Editor de un alimento personalizado: datos generales, nutrientes y medidas caseras. Se
    /// edita una copia (Alimento); quien abre el editor la copia de vuelta si el resultado es OK.
    /// </summary>
    public class TEditorFuenteCQ : MetroForm
    {
        internal LabelItem labelEncabezado;
        private readonly MetroToolbar barTitulo;
        private readonly PropertyGrid grillaGeneral;
        internal EditorNutrientesControl controlNutrientes;
        internal MedidasCaserasControl controlMedidas;

        public TTipoEditor TipoEditor { get; set; }

        /// <summary>
        /// Copia del alimento que se edita.
        /// </summary>
        public CIAAlimento Alimento { get; private set; }

        /// <summary>
        /// The connection is read from Configuracion on every access, not kept by the form.
        /// </summary>
        private static CConexionAQ ConexionAQ => Configuracion.ConexionAQ;

        public TEditorFuenteCQ()
        {
            labelEncabezado = new LabelItem();
            barTitulo = new MetroToolbar { Dock = DockStyle.Top };
            barTitulo.Items.Add(labelEncabezado);

            grillaGeneral = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            controlNutrientes = new EditorNutrientesControl { Dock = DockStyle.Fill };
            controlMedidas = new MedidasCaserasControl { Dock = DockStyle.Fill };
            var tabs = new System.Windows.Forms.TabControl { Dock = DockStyle.Fill };
            // Each call wraps a control in a new tab page, so the calls set the tab order:
            // General, Nutrientes, Medidas caseras.
            void Pagina(string titulo, Control control)
            {
                var pagina = new TabPage(titulo);
                pagina.Controls.Add(control);
                tabs.TabPages.Add(pagina);
            }
            Pagina("General", grillaGeneral);
            Pagina("Nutrientes", controlNutrientes);
            Pagina("Medidas caseras", controlMedidas);

            var botones = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            // The DialogResult on each button closes the modal dialog with that result, with no
            // click handler needed.
            var btnAceptar = new Button { Text = "Aceptar", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.OK };
            var btnCancelar = new Button { Text = "Cancelar", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            botones.Controls.Add(btnAceptar);
            botones.Controls.Add(btnCancelar);
            // Buttons are placed from the right edge on every resize. At a width of 720, Cancelar
            // sits at x 630 and Aceptar at 544, both 80 wide, which leaves a 6 px gap and a 10 px
            // right margin.
            botones.Resize += (s, e) =>
            {
                btnCancelar.Location = new Point(botones.Width - 90, 7);
                btnAceptar.Location = new Point(botones.Width - 176, 7);
            };
            // The fill control is added first and so is docked last, taking the space left by the
            // bottom panel and the top toolbar.
            Controls.Add(tabs);
            Controls.Add(botones);
            Controls.Add(barTitulo);
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(720, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            // Deletions requested in the nutrient control are routed to BorrarNutriente.
            controlNutrientes.OnBorrarNutriente += BorrarNutriente;
        }

        /// <summary>
        /// Edita una copia del alimento, hecha con su Guardar y Cargar.
        /// </summary>
        public void CargarAlimento(CIAAlimento alimento)
        {
            // Saving into a CAttribParser and loading a fresh CIAAlimento from it makes the grid
            // and controls work on the new object, not on the one passed in.
            var datos = new CAttribParser();
            alimento.Guardar(datos);
            Alimento = new CIAAlimento();
            Alimento.Cargar(datos);

            grillaGeneral.SelectedObject = Alimento;
            controlMedidas.AlimentoActual = Alimento;
            // A factor of zero or less is treated as 1, which avoids a division by zero. A factor
            // of 1.25 gives an edible-part weight of 80, and a factor of 0 gives 100.
            var factor = Alimento.FactorNutrientes > 0 ? Alimento.FactorNutrientes : 1M;
            controlNutrientes.diPesoParteComestible.Value = (double)(100M / factor);
            RecargarNutrientes();
        }

        private void RecargarNutrientes()
        {
            // With no food loaded, the tree is bound to null; UpdateRows(true) rebuilds the rows
            // from the new source.
            controlNutrientes.arbolNutriente.DataSource = Alimento?.NutrientesAdicionales.Nodos;
            controlNutrientes.arbolNutriente.UpdateRows(true);
        }

        /// <summary>
        /// Callers check Alimento for null before using this lookup.
        /// </summary>
        private bool TieneNutriente(int idNutriente) =>
            Alimento.NutrientesAdicionales.BuscarPorIdNutriente(idNutriente) != null;

        private void AgregarNutriente(int idNutriente)
        {
            // Existing nutrients are skipped, so repeated additions never duplicate an id.
            if (Alimento == null || TieneNutriente(idNutriente)) return;
            Alimento.NutrientesAdicionales.Asociar(new CIANutriente { IdNutriente = idNutriente });
        }

        private void BorrarNutriente(CIANutriente nutriente)
        {
            if (nutriente == null) return;
            // After a deletion the tree is rebound, so the removed row disappears.
            Alimento.NutrientesAdicionales.Borrar(nutriente);
            RecargarNutrientes();
        }

        /// <summary>
        /// Pide el valor del nutriente por 100 g; un valor escrito a mano queda como personalizado.
        /// </summary>
        public void ModificarNutriente(CIANutriente nutriente)
        {
            // The validator accepts only text that parses as a decimal in the current culture. A
            // null result means the box was cancelled.
            var texto = MPInputBox.Show("Modificar nutriente", nutriente.Nombre,
                nutriente.Valor.ToString(CultureInfo.CurrentCulture),
                t => decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out _));
            if (texto == null) return;
            // Parsing here cannot fail, because the input box has already checked the text with
            // the same style and culture.
            nutriente.Valor = decimal.Parse(texto, NumberStyles.Number, CultureInfo.CurrentCulture);
            controlNutrientes.arbolNutriente.UpdateRows();
        }

        /// <summary>
        /// Agrega los nutrientes que el usuario elige; los que ya tiene el alimento no se ofrecen.
        /// </summary>
        public void BtnAgregar_Click(object sender, EventArgs e)
        {
            if (Alimento == null) return;
            using (var frm = new AgregarNutrientesDlg())
            {
                // Nutrients the food already has are passed as used, so the dialog does not offer
                // them.
                frm.NutrientesUsados = ConexionAQ.Nutrientes.Where(n => TieneNutriente(n.Id)).ToList();
                // The dialog reports an index into the nutrient list, which is turned into its Id.
                // AgregarNutriente ignores ids the food already has.
                frm.controlNutrientes.AgregarNutriente += (nombre, indice) => AgregarNutriente(ConexionAQ.Nutrientes.Nutriente(indice).Id);
                frm.ShowDialog(this);
            }
            // The tree is rebound once, after the dialog closes, and not on each addition.
            RecargarNutrientes();
        }

        /// <summary>
        /// Agrega los macronutrientes que falten.
        /// </summary>
        public void btnSelMacro_Click(object sender, EventArgs e)
        {
            if (Alimento == null) return;
            // Each macronutrient value is cast to int and used as a nutrient id; the ones already
            // present are skipped.
            foreach (var nutriente in Nut.Macronutrientes)
                AgregarNutriente((int)nutriente);
            RecargarNutrientes();
        }
    }
}
