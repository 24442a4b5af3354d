/*
 * Runs a modal WinForms editor for one diet-tree item, whose fields depend on the item's runtime
 * type: a diet container, a food, or an annotation. Setting ItemArbol loads the item into the
 * controls. While the user edits net or gross weight, a serialized copy of the item is rebuilt so
 * the matching weight can be previewed without touching the original. GuardarCambios writes the
 * controls back and marks the project modified. DeshabilitarEdicion switches off the shared
 * _habilitarEdicion flag while code sets control values, so those changes do not start another
 * recalculation.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using EvleLia;
using System;
using System.Windows.Forms;

namespace TormeRa
{
    public class DlgMContenedor : System.Windows.Forms.Form
    {
        /// <summary>
        /// The same item is kept under up to four typed views, filled by SetItemArbol with `as`
        /// casts; a view is null when the item is not of that type.
        /// </summary>
        private CIAItemArbol _itemArbol;
        private CIAContenedorDieta _contenedor;
        private CIADummyFuenteCQ _alimento;
        private CIAAnotacion _anotacion;

        /// <summary>
        /// Starts false and becomes true only when a DeshabilitarEdicion scope ends, so the weight
        /// handlers do nothing until CargarContenedor or CargarAlimento has run one. For
        /// annotations and plain items it stays false.
        /// </summary>
        private bool _habilitarEdicion;
        /// <summary>
        /// Name of the button that confirmed the dialog; GuardarAlimento uses it to choose which
        /// food weight to save.
        /// </summary>
        private string _nombreBotonAceptar;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Label Descripción;
        private System.Windows.Forms.Label Nombre;
        public System.Windows.Forms.Panel pnlTitulo;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Reading and writing go through GetItemArbol/SetItemArbol, so assigning this property
        /// loads the controls.
        /// </summary>
        public CIAItemArbol ItemArbol
        {
            get { return GetItemArbol(); }
            set { SetItemArbol(value); }
        }
        /// <summary>
        /// CopiarElemento casts this to CIAPlanAlimentacion; any other value makes the copy fail
        /// and return null, which turns off live weight recalculation.
        /// </summary>
        public CIACustomMenu MenuActual { get; set; }

        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown nudCosto;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.TextBox txtPorcion;
        public System.Windows.Forms.TextBox txtDescripcion;
        public System.Windows.Forms.TextBox txtNombre;
        public System.Windows.Forms.Label Porcion;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chkPromedio;
        public System.Windows.Forms.NumericUpDown nudPBF;
        public System.Windows.Forms.NumericUpDown nudPNF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudPesoNeto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudPesoBruto;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlPesoBruto;
        private System.Windows.Forms.NumericUpDown nudPesoBruto0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkAsignarPesoMasAlto;
        public System.Windows.Forms.Button btnCancelar;
        public System.Windows.Forms.NumericUpDown nudPCF;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Ignores null apart from clearing the typed views, so the controls keep their earlier
        /// contents. The generic loader runs first because it hides the cost, portion and weight
        /// controls. The type-specific loaders then show again only what they need.
        /// </summary>
        public void SetItemArbol(CIAItemArbol value)
        {
            _itemArbol = value;
            _contenedor = value as CIAContenedorDieta;
            _alimento = value as CIADummyFuenteCQ;
            _anotacion = value as CIAAnotacion;

            if ((_itemArbol) == null)
            {
                return;
            }

            CargarItemArbol(_itemArbol);

            if ((_contenedor) != null)
            {
                CargarContenedor(_contenedor);
                // Meal-time and component containers keep their names fixed, so the name box is
                // disabled for them.
                txtNombre.Enabled = !(_contenedor.EsTiempoComida(true) || _contenedor.EsComponente(true));
            }

            if ((_alimento) != null)
            {
                CargarAlimento(_alimento);
            }

            if ((_anotacion) != null)
            {
                CargarAnotacion(_anotacion);
            }
        }

        public CIAItemArbol GetItemArbol()
        {
            return _itemArbol;
        }

        public DlgMContenedor()
        {
            InitializeComponent();
            // Starts short; each loader sets AutoSize so the form grows to fit the panels that
            // stay visible.
            this.Height = 100;
        }

        /// <summary>
        /// A blank or whitespace-only name leaves the dialog open. Setting DialogResult closes a
        /// modal form. Nothing is saved here; the changes are written only when GuardarCambios is
        /// called.
        /// </summary>
        private void btnAceptar_Click(System.Object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNombre.Text))
            {
                FormUtil.MensajeAlerta("Debe ingresar un valor válido en el campo Nombre.", "Mensaje Sistema");
                return;
            }

            System.Windows.Forms.Button btn = sender as System.Windows.Forms.Button;
            if ((btn) != null)
                _nombreBotonAceptar = btn.Name;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Needs no code, because the designer gives btnCancelar DialogResult.Cancel and makes it
        /// the form's CancelButton.
        /// </summary>
        private void btnCancelar_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void GuardarItemArbol(CIAItemArbol itemArbol)
        {
            itemArbol.Nombre = txtNombre.Text;
            itemArbol.Descripcion = txtDescripcion.Text;
        }

        /// <summary>
        /// When the Promedio box was toggled, only the flag is stored in this pass and the forced
        /// and typed weights are ignored. Otherwise the forced weights are read from Text, because
        /// a NumericUpDown commits typed text to Value only when it validates; empty text counts as
        /// 0.
        /// </summary>
        private void GuardarContenedor(CIAContenedorDieta itemArbol)
        {
            itemArbol.Porcion = txtPorcion.Text;

            itemArbol.CostoMaximo = nudCosto.Value;

            if (itemArbol.Promedio != chkPromedio.Checked)
            {
                itemArbol.Promedio = chkPromedio.Checked;
            }
            else
            {
                itemArbol.PesoNetoForzado = nudPNF.Text.Length == 0 ? 0M : System.Convert.ToDecimal(nudPNF.Text);
                itemArbol.PesoBrutoForzado = nudPBF.Text.Length == 0 ? 0M : System.Convert.ToDecimal(nudPBF.Text);
                itemArbol.PesoCocidoForzado = nudPCF.Text.Length == 0 ? 0M : System.Convert.ToDecimal(nudPCF.Text);

                // Only the net weight is assigned. The truncated gross value is kept just to
                // compare with what SincronizarItem computes.
                var nuevopn = MathUtil.TruncarPeso(Convert.ToDecimal(nudPesoNeto.Text.Length == 0 ? "0" : nudPesoNeto.Text));
                var nuevopb = MathUtil.TruncarPeso(Convert.ToDecimal(nudPesoBruto.Text.Length == 0 ? "0" : nudPesoBruto.Text));

                itemArbol.PesoNeto = nuevopn;
                GetItemArbol().SincronizarItem();

                // Example: typed net 100 and gross 120; after syncing, net stays 100 and gross
                // becomes 125, so only the gross-weight branch runs and reports 120 to 125.
                if (nuevopn != itemArbol.PesoNeto && nuevopb != itemArbol.PesoBruto)
                {
                    FormUtil.MensajeAlerta($"De acuerdo a la configuración y a los cálculos internos que realiza el sistema, el Peso Neto ha sido alterado de {nuevopn.ToString()} a {itemArbol.PesoNeto.ToString()} y el Peso Bruto pasa de {nuevopb.ToString()} a {itemArbol.PesoBruto.ToString()}", "MenusPlus");
                }
                else if (nuevopb != itemArbol.PesoBruto)
                {
                    FormUtil.MensajeAlerta($"De acuerdo a la configuración y a los cálculos internos que realiza el sistema, el Peso Bruto ha sido alterado, pasa de {nuevopb.ToString()} a {itemArbol.PesoBruto.ToString()}", "MenusPlus");
                }
                else if (nuevopn != itemArbol.PesoNeto)
                {
                    FormUtil.MensajeAlerta($"De acuerdo a la configuración y a los cálculos internos que realiza el sistema, el Peso Neto ha sido alterado, pasa de {nuevopn.ToString()} a {itemArbol.PesoNeto.ToString()}", "MenusPlus");
                }
            }
        }

        public void GuardarAlimento(CIADummyFuenteCQ itemArbol)
        {
            itemArbol.Nombre = txtNombre.Text;
            itemArbol.Descripcion = txtDescripcion.Text;
            itemArbol.Porcion = txtPorcion.Text;

            // Saves gross weight from nudPesoBruto0 only when the recorded button name is
            // "btnAceptarPB"; any other confirmation saves net weight from nudCosto, which food
            // items reuse as their net-weight box.
            if (_nombreBotonAceptar == "btnAceptarPB")
            {
                itemArbol.PesoBruto = nudPesoBruto0.Text.Length == 0 ? 0M : System.Convert.ToDecimal(nudPesoBruto0.Text);
            }
            else
            {
                itemArbol.PesoNeto = nudCosto.Text.Length == 0 ? 0m : System.Convert.ToDecimal(nudCosto.Text);
            }
        }

        /// <summary>
        /// Hides the container weight panel and the cost and portion controls, giving the plain
        /// layout that annotations keep.
        /// </summary>
        private void CargarItemArbol(CIAItemArbol itemArbol)
        {
            txtNombre.Text = itemArbol.Nombre;
            txtDescripcion.Text = itemArbol.Descripcion;

            panel4.Visible = false;
            nudCosto.Visible = false;
            label5.Visible = false;
            Porcion.Visible = false;
            txtPorcion.Visible = false;

            this.AutoSize = true;
        }

        private void CargarContenedor(CIAContenedorDieta contenedor)
        {
            txtPorcion.Text = contenedor.Porcion;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum (0 by
            // default) and the designer Maximum of 1,000,000,000, so loaded values must lie in
            // that range.
            nudCosto.Value = Convert.ToDecimal(contenedor.CostoMaximo);
            chkPromedio.Checked = contenedor.Promedio;
            nudPNF.Value = contenedor.PesoNetoForzado;
            nudPBF.Value = contenedor.PesoBrutoForzado;
            nudPCF.Value = contenedor.PesoCocidoForzado;

            // These two boxes are wired to NumericUpDown_ValueChanged, so they are filled with
            // recalculation off; leaving the using block turns editing on for the user.
            using (new DeshabilitarEdicion(this))
            {
                nudPesoNeto.Value = contenedor.PesoNeto;
                nudPesoBruto.Value = contenedor.PesoBruto;
            }

            panel4.Visible = true;
            label5.Visible = true;
            Porcion.Visible = true;
            txtPorcion.Visible = true;
            nudCosto.Visible = false;
            label5.Visible = false;
            label9.Visible = false;

            // Type 1 leaves the separate gross-weight panel hidden; containers edit gross weight
            // inside panel4.
            ActivarPesoBruto(1);

            this.AutoSize = true;

            if (contenedor.EsTiempoComida(true))
            {
                lblTitulo.Text = "Modificando tiempo de comida";
            }
            else if (contenedor.EsComponente(true))
            {
                lblTitulo.Text = "Modificando componente";
            }
            else if (contenedor.EsNivelPreparacion())
            {
                lblTitulo.Text = "Modificando preparación";
            }
        }

        /// <summary>
        /// Repeats name and description because this loader can be reached without the generic one
        /// having set them last.
        /// </summary>
        private void CargarAlimento(CIADummyFuenteCQ itemArbol)
        {
            txtNombre.Text = itemArbol.Nombre;
            txtDescripcion.Text = itemArbol.Descripcion;
            txtPorcion.Text = itemArbol.Porcion;


            // Net and gross weight are filled with recalculation off, so loading does not trigger
            // CopiarElemento. For foods, nudCosto is relabeled and used as the net-weight box.
            using (new DeshabilitarEdicion(this))
            {
                nudCosto.Value = itemArbol.PesoNeto;
                nudPesoBruto0.Value = itemArbol.PesoBruto;
            }

            this.Nombre.Enabled = false;
            this.txtNombre.Enabled = false;
            panel4.Visible = false;
            nudCosto.Visible = true;
            label5.Visible = true;
            Porcion.Visible = true;
            txtPorcion.Visible = true;
            label5.Text = "Peso Neto";

            // The gross-weight panel appears only when the source food's PC value differs from
            // 100. Otherwise nudCosto edits never recalculate, because ActualizarAlimento checks
            // that the panel is visible.
            if (itemArbol is CIAAlimentoCliente cl)
            {
                if ((cl.FuenteCQ as CIAAlimento).PC != 100)
                {
                    ActivarPesoBruto(2);
                }
            }
            else if (itemArbol is CIAAlimentoTablaCliente cl2 && (cl2.FuenteCQ as CIAAlimentoTabla).PC != 100)
            {
                ActivarPesoBruto(2);
            }

            if (GetItemArbol() is CIAAlimentoCliente)
            {
                lblTitulo.Text = "Modificando alimento personalizado";
            }
            else if (GetItemArbol() is CIAAlimentoTablaCliente)
            {
                lblTitulo.Text = "Modificando alimento de tabla";
            }

            this.AutoSize = true;
        }

        private void CargarAnotacion(CIAAnotacion itemArbol)
        {
            if ((itemArbol) == null)
            {
                return;
            }

            lblTitulo.Text = "Modificando anotación";
            label9.Visible = false;
        }


        /// <summary>
        /// Removing each handler before adding it keeps exactly one subscription per box, even
        /// though InitializeComponent already added one and Load could run again.
        /// </summary>
        private void DlgMContenedor_Load(System.Object sender, System.EventArgs e)
        {
            nudCosto.ValueChanged -= NumericUpDown_ValueChanged;
            nudPesoBruto0.ValueChanged -= NumericUpDown_ValueChanged;
            nudPesoBruto.ValueChanged -= NumericUpDown_ValueChanged;
            nudPesoNeto.ValueChanged -= NumericUpDown_ValueChanged;

            nudCosto.ValueChanged += NumericUpDown_ValueChanged;
            nudPesoBruto0.ValueChanged += NumericUpDown_ValueChanged;
            nudPesoBruto.ValueChanged += NumericUpDown_ValueChanged;
            nudPesoNeto.ValueChanged += NumericUpDown_ValueChanged;

            // Setting Checked raises chkAsignarPesoMasAlto_CheckedChanged when the value changes,
            // which writes the same value back to Configuracion. The _temp copy keeps the setting
            // as it was when the dialog opened.
            chkAsignarPesoMasAlto.Checked = Configuracion.NoMantenerProporcionAjustePeso;
            Configuracion.NoMantenerProporcionAjustePeso_temp = Configuracion.NoMantenerProporcionAjustePeso;
        }

        /// <summary>
        /// The top-row digit keys have key codes equal to the ASCII digits, so casting KeyData to
        /// char turns them into '0' to '9'. Backspace, Delete, the keypad digits and keypad minus
        /// are accepted by key code; every other key returns false.
        /// </summary>
        private bool ValidarTecla(KeyEventArgs e)
        {
            try
            {
                char t = (char)e.KeyData;
                if (char.IsDigit(t))
                    return true;
                else if (char.IsNumber(t))
                    return true;
                switch (e.KeyCode)
                {
                    case Keys.Back:
                    case Keys.Delete:
                    case Keys.NumPad0:
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                    case Keys.NumPad6:
                    case Keys.NumPad7:
                    case Keys.NumPad8:
                    case Keys.NumPad9:
                    case Keys.Subtract:
                        return true;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Only type 2 has an effect: it shows the separate gross-weight panel. Any other value
        /// only re-applies AutoSize.
        /// </summary>
        private void ActivarPesoBruto(int tipo)
        {
            switch (tipo)
            {
                case 1:
                    break;
                case 2:
                    pnlPesoBruto.Visible = true;
                    break;
            }

            this.AutoSize = true;
        }

        /// <summary>
        /// Serializes the current item into an attribute parser together with its Herencia string
        /// and a container flag. The entry stored under that Herencia key holds comma text whose
        /// className tells a throwaway CIAContenedorDieta which item type to create. Containers
        /// reload from the full parser while Configuracion.strHerrenciaCopiar holds the Herencia
        /// string. Other items reload from the parsed entry. Any exception, including a MenuActual
        /// that is not a plan, gives null.
        /// </summary>
        private CIAItemArbol CopiarElemento()
        {
            try
            {
                var att = new CAttribParser();
                att.Clear();
                att.WriteString("Herencia", this.GetItemArbol().Herencia);

                if (this.ItemArbol is CIACustomContenedor original)
                {
                    att.WriteInt("EsContenedor", 1);
                    original.GuardarContenedor(att, null);
                }
                else
                {
                    att.WriteInt("EsContenedor", 0);
                    this.ItemArbol.Guardar(att, null);
                }

                var attPadre = new CAttribParser();
                CIAContenedorDieta tmp = new CIAContenedorDieta();
                string herencia = att["Herencia"];
                StrUtil.AsignarCommaText(attPadre, att[herencia]);
                CIAItemArbol item = tmp.GetItemArbol(attPadre["className"]);
                var planAlmacenamiento = (CIAPlanAlimentacion)this.MenuActual;
                if (item != null)
                {
                    if (item is CIACustomContenedor c)
                    {
                        Configuracion.strHerrenciaCopiar = herencia;
                        c.CargarContenedor(att, planAlmacenamiento.Alimentos, true);
                        // Cleared straight after loading so that later container loads do not see
                        // the copy's Herencia; an exception skips this reset.
                        Configuracion.strHerrenciaCopiar = "";
                    }
                    else
                    {
                        item.Cargar(attPadre, planAlmacenamiento.Alimentos);
                    }

                    return item;
                }
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Loading a food copy registers it as a client, either in the plan's food list or in its
        /// server's Clientes list. Removing it here keeps the copy from staying attached after the
        /// preview.
        /// </summary>
        private void EliminarAlimentoTemp(CIADummyFuenteCQ alimento)
        {
            if (alimento is CIAAlimentoCliente c)
            {
                this.ItemArbol.GetPlanAlimentacion()?.Alimentos.RemoverCliente(c);
            }

            if (alimento is CIAAlimentoTablaCliente c1)
            {
                c1.Servidor.Clientes.Remove(c1);
            }
        }

        /// <summary>
        /// Writes in a fixed order: the shared name and description, then the container or food
        /// fields, then SincronizarItem recomputes the item and the project is marked modified. An
        /// exception shows a generic error, and fields written before the failure keep their new
        /// values.
        /// </summary>
        public void GuardarCambios()
        {
            try
            {
                GuardarItemArbol(ItemArbol);

                if ((_contenedor) != null)
                {
                    GuardarContenedor(_contenedor);
                }
                if ((_alimento) != null)
                {
                    GuardarAlimento(_alimento);
                }

                ItemArbol.SincronizarItem();
                Configuracion.Proyecto.Modificado = true;
            }
            catch
            {
                FormUtil.MensajeError("Error al modificar", "Error en la operación");
            }
        }

        /// <summary>
        /// Works on a copy so that preview calculations never change the original item. A null
        /// EventArgs means the call came from a keystroke, so the typed Text is parsed; otherwise
        /// the committed Value is used. Each branch sets one weight on the copy and shows the
        /// derived weight in the other box, with recalculation off so the update does not bounce
        /// back.
        /// </summary>
        private void ActualizarAlimento(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            var copia = CopiarElemento();
            if (copia is not CIADummyFuenteCQ copiaAlimento)
            {
                return;
            }

            try
            {
                switch (control.Name)
                {
                    case "nudCosto":
                        // Net-weight changes recalculate only when the gross-weight panel is
                        // visible; otherwise the copy is made and then just removed.
                        if (pnlPesoBruto.Visible)
                        {
                            using (new DeshabilitarEdicion(this))
                            {
                                if (e == null)
                                {
                                    copiaAlimento.PesoNeto = control.Text.Length > 0 ? System.Convert.ToDecimal(control.Text) : 0M;
                                }
                                else
                                {
                                    copiaAlimento.PesoNeto = nudCosto.Value;
                                }
                                nudPesoBruto0.Value = copiaAlimento.PesoBruto;
                            }
                        }
                        break;
                    case "nudPesoBruto0":
                        using (new DeshabilitarEdicion(this))
                        {
                            if (e == null)
                            {
                                copiaAlimento.PesoBruto = control.Text.Length > 0 ? System.Convert.ToDecimal(control.Text) : 0M;
                            }
                            else
                            {
                                copiaAlimento.PesoBruto = nudPesoBruto0.Value;
                            }
                            nudCosto.Value = copiaAlimento.PesoNeto;
                        }
                        break;
                }
            }
            catch (FormatException)
            {
                // Partial text that is not yet a number is left as typed.
            }
            finally
            {
                // Remover la copia temporal del alimento.
                EliminarAlimentoTemp(copiaAlimento);
            }
        }

        /// <summary>
        /// Same copy-and-preview scheme as for foods, between nudPesoNeto and nudPesoBruto. Text
        /// that does not parse leaves the switch at once; the using block still ends, which turns
        /// editing back on.
        /// </summary>
        private void ActualizarContenedor(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            var copia = CopiarElemento();
            if (copia is not CIAContenedorDieta copiaContenedor)
            {
                return;
            }

            switch (control.Name)
            {
                case "nudPesoBruto":
                    using (new DeshabilitarEdicion(this))
                    {
                        if (e == null)
                        {
                            if (!decimal.TryParse(control.Text.Length == 0 ? "0" : control.Text, out var pesoBrutoTexto))
                                break;
                            copiaContenedor.PesoBruto = pesoBrutoTexto;
                        }
                        else
                        {
                            copiaContenedor.PesoBruto = nudPesoBruto.Value;
                        }
                        nudPesoNeto.Value = copiaContenedor.PesoNeto;
                    }
                    break;
                case "nudPesoNeto":
                    using (new DeshabilitarEdicion(this))
                    {
                        if (e == null)
                        {
                            if (!decimal.TryParse(control.Text.Length == 0 ? "0" : control.Text, out var pesoNetoTexto))
                                break;
                            copiaContenedor.PesoNeto = pesoNetoTexto;
                        }
                        else
                        {
                            copiaContenedor.PesoNeto = nudPesoNeto.Value;
                        }
                        nudPesoBruto.Value = copiaContenedor.PesoBruto;
                    }

                    break;
            }
        }

        /// <summary>
        /// For foods, panel4 has been hidden by CargarAlimento, so focus normally goes to nudCosto,
        /// the net-weight box, with its text selected so typing replaces it.
        /// </summary>
        private void DlgMContenedor_Shown(System.Object sender, System.EventArgs e)
        {
            if (GetItemArbol() is CIADummyFuenteCQ)
            {
                if (panel4.Visible)
                {
                    this.nudPesoNeto.Focus();
                    this.nudPesoNeto.Select(0, nudPesoNeto.Text.Length);
                }
                else
                {
                    nudCosto.Focus();
                    nudCosto.Select(0, nudCosto.Text.Length + 3);
                }
            }
        }

        /// <summary>
        /// Writes straight into the global configuration on every change, not only when the dialog
        /// is confirmed.
        /// </summary>
        private void chkAsignarPesoMasAlto_CheckedChanged(object sender, EventArgs e)
        {
            Configuracion.NoMantenerProporcionAjustePeso = this.chkAsignarPesoMasAlto.Checked;
        }

        /// <summary>
        /// With averaging on, the container's net and gross weights cannot be edited by hand.
        /// </summary>
        private void chkPromedio_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            CheckBox casilla = sender as CheckBox;
            nudPesoNeto.Enabled = nudPesoBruto.Enabled = !casilla.Checked;
        }

        /// <summary>
        /// Turns editing off on construction and back on in Dispose, always to true. A nested scope
        /// therefore turns editing back on when it ends, even while an outer scope is still open.
        /// </summary>
        public class DeshabilitarEdicion : IDisposable
        {
            private readonly DlgMContenedor _dlg;

            public DeshabilitarEdicion(DlgMContenedor dlg)
            {
                _dlg = dlg;
                dlg._habilitarEdicion = false;
            }

            public void Dispose()
            {
                _dlg._habilitarEdicion = true;
            }
        }

        /// <summary>
        /// BeginInvoke runs the update after the key has reached the control, so Text already
        /// includes the typed character. The null EventArgs tells the update methods to parse that
        /// Text.
        /// </summary>
        private void NumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (((!(this._habilitarEdicion))))
            {
                return;
            }
            if (this.ValidarTecla(e))
            {
                this.BeginInvoke(new Action(() =>
                {
                    NumericUpDown_ValueChanged(sender, null);
                }));
            }
        }

        /// <summary>
        /// Sends each change to the food or container updater based on the item's runtime type;
        /// annotations and plain items get no recalculation.
        /// </summary>
        private void NumericUpDown_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (((!(this._habilitarEdicion))))
            {
                return;
            }
            if (this.ItemArbol is CIADummyFuenteCQ)
            {
                ActualizarAlimento(sender, e);
            }
            else if (this.ItemArbol is CIAContenedorDieta)
            {
                ActualizarContenedor(sender, e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the controls are released
            // by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTitulo = new System.Windows.Forms.Panel();
            lblTitulo = new System.Windows.Forms.Label();
            pnlGeneral = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            nudCosto = new System.Windows.Forms.NumericUpDown();
            txtPorcion = new System.Windows.Forms.TextBox();
            txtDescripcion = new System.Windows.Forms.TextBox();
            txtNombre = new System.Windows.Forms.TextBox();
            Porcion = new System.Windows.Forms.Label();
            Descripción = new System.Windows.Forms.Label();
            Nombre = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            btnCancelar = new System.Windows.Forms.Button();
            btnAceptar = new System.Windows.Forms.Button();
            panel4 = new System.Windows.Forms.Panel();
            chkAsignarPesoMasAlto = new System.Windows.Forms.CheckBox();
            nudPNF = new System.Windows.Forms.NumericUpDown();
            nudPBF = new System.Windows.Forms.NumericUpDown();
            label12 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            nudPesoNeto = new System.Windows.Forms.NumericUpDown();
            label7 = new System.Windows.Forms.Label();
            nudPesoBruto = new System.Windows.Forms.NumericUpDown();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            chkPromedio = new System.Windows.Forms.CheckBox();
            pnlPesoBruto = new System.Windows.Forms.Panel();
            label10 = new System.Windows.Forms.Label();
            nudPesoBruto0 = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            nudPCF = new System.Windows.Forms.NumericUpDown();
            pnlTitulo.SuspendLayout();
            pnlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCosto).BeginInit();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudPNF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPBF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPesoNeto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPesoBruto).BeginInit();
            pnlPesoBruto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudPesoBruto0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPCF).BeginInit();
            SuspendLayout();
            // 
            // pnlTitulo
            // 
            pnlTitulo.Controls.Add(lblTitulo);
            pnlTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTitulo.ForeColor = System.Drawing.Color.Black;
            pnlTitulo.Location = new System.Drawing.Point(0, 0);
            pnlTitulo.Name = "pnlTitulo";
            pnlTitulo.Size = new System.Drawing.Size(614, 49);
            pnlTitulo.TabIndex = 0;
            // 
            // lblTitulo
            // 
            lblTitulo.AutoSize = true;
            lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblTitulo.ForeColor = System.Drawing.Color.Black;
            lblTitulo.Location = new System.Drawing.Point(12, 13);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new System.Drawing.Size(202, 20);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Modificando contenedor";
            // 
            // pnlGeneral
            // 
            pnlGeneral.Controls.Add(label9);
            pnlGeneral.Controls.Add(label5);
            pnlGeneral.Controls.Add(nudCosto);
            pnlGeneral.Controls.Add(txtPorcion);
            pnlGeneral.Controls.Add(txtDescripcion);
            pnlGeneral.Controls.Add(txtNombre);
            pnlGeneral.Controls.Add(Porcion);
            pnlGeneral.Controls.Add(Descripción);
            pnlGeneral.Controls.Add(Nombre);
            pnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            pnlGeneral.ForeColor = System.Drawing.Color.Black;
            pnlGeneral.Location = new System.Drawing.Point(0, 49);
            pnlGeneral.MinimumSize = new System.Drawing.Size(386, 0);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Size = new System.Drawing.Size(614, 125);
            pnlGeneral.TabIndex = 0;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(218, 99);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(13, 13);
            label9.TabIndex = 18;
            label9.Text = "g";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(9, 99);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(73, 13);
            label5.TabIndex = 7;
            label5.Text = "Costo Máximo";
            // 
            // nudCosto
            // 
            nudCosto.BackColor = System.Drawing.Color.White;
            nudCosto.DecimalPlaces = 2;
            nudCosto.ForeColor = System.Drawing.Color.Black;
            nudCosto.Location = new System.Drawing.Point(110, 97);
            nudCosto.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudCosto.Name = "nudCosto";
            nudCosto.Size = new System.Drawing.Size(101, 20);
            nudCosto.TabIndex = 3;
            nudCosto.ValueChanged += NumericUpDown_ValueChanged;
            nudCosto.KeyDown += NumericUpDown_KeyDown;
            // 
            // txtPorcion
            // 
            txtPorcion.BackColor = System.Drawing.Color.White;
            txtPorcion.ForeColor = System.Drawing.Color.Black;
            txtPorcion.Location = new System.Drawing.Point(110, 67);
            txtPorcion.Name = "txtPorcion";
            txtPorcion.Size = new System.Drawing.Size(258, 20);
            txtPorcion.TabIndex = 2;
            // 
            // txtDescripcion
            // 
            txtDescripcion.BackColor = System.Drawing.Color.White;
            txtDescripcion.ForeColor = System.Drawing.Color.Black;
            txtDescripcion.Location = new System.Drawing.Point(110, 40);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.Size = new System.Drawing.Size(258, 20);
            txtDescripcion.TabIndex = 1;
            // 
            // txtNombre
            // 
            txtNombre.BackColor = System.Drawing.Color.White;
            txtNombre.ForeColor = System.Drawing.Color.Black;
            txtNombre.Location = new System.Drawing.Point(110, 13);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new System.Drawing.Size(258, 20);
            txtNombre.TabIndex = 0;
            // 
            // Porcion
            // 
            Porcion.AutoSize = true;
            Porcion.ForeColor = System.Drawing.Color.Black;
            Porcion.Location = new System.Drawing.Point(9, 70);
            Porcion.Name = "Porcion";
            Porcion.Size = new System.Drawing.Size(43, 13);
            Porcion.TabIndex = 2;
            Porcion.Text = "Porción";
            // 
            // Descripción
            // 
            Descripción.AutoSize = true;
            Descripción.ForeColor = System.Drawing.Color.Black;
            Descripción.Location = new System.Drawing.Point(9, 43);
            Descripción.Name = "Descripción";
            Descripción.Size = new System.Drawing.Size(63, 13);
            Descripción.TabIndex = 1;
            Descripción.Text = "Descripción";
            // 
            // Nombre
            // 
            Nombre.AutoSize = true;
            Nombre.ForeColor = System.Drawing.Color.Black;
            Nombre.Location = new System.Drawing.Point(9, 13);
            Nombre.Name = "Nombre";
            Nombre.Size = new System.Drawing.Size(44, 13);
            Nombre.TabIndex = 0;
            Nombre.Text = "Nombre";
            // 
            // panel3
            // 
            panel3.Controls.Add(btnCancelar);
            panel3.Controls.Add(btnAceptar);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.ForeColor = System.Drawing.Color.Black;
            panel3.Location = new System.Drawing.Point(0, 363);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(614, 37);
            panel3.TabIndex = 3;
            // 
            // btnCancelar
            // 
            btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancelar.ForeColor = System.Drawing.Color.Black;
            btnCancelar.Location = new System.Drawing.Point(293, 6);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(75, 23);
            btnCancelar.TabIndex = 1;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // btnAceptar
            // 
            btnAceptar.ForeColor = System.Drawing.Color.Black;
            btnAceptar.Location = new System.Drawing.Point(212, 6);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new System.Drawing.Size(75, 23);
            btnAceptar.TabIndex = 0;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = false;
            btnAceptar.Click += btnAceptar_Click;
            // 
            // panel4
            // 
            panel4.Controls.Add(nudPCF);
            panel4.Controls.Add(label1);
            panel4.Controls.Add(chkAsignarPesoMasAlto);
            panel4.Controls.Add(nudPNF);
            panel4.Controls.Add(nudPBF);
            panel4.Controls.Add(label12);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(nudPesoNeto);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(nudPesoBruto);
            panel4.Controls.Add(label6);
            panel4.Controls.Add(label4);
            panel4.Controls.Add(chkPromedio);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.ForeColor = System.Drawing.Color.Black;
            panel4.Location = new System.Drawing.Point(0, 174);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(614, 154);
            panel4.TabIndex = 2;
            // 
            // chkAsignarPesoMasAlto
            // 
            chkAsignarPesoMasAlto.AutoSize = true;
            chkAsignarPesoMasAlto.ForeColor = System.Drawing.Color.Black;
            chkAsignarPesoMasAlto.Location = new System.Drawing.Point(12, 92);
            chkAsignarPesoMasAlto.Name = "chkAsignarPesoMasAlto";
            chkAsignarPesoMasAlto.Size = new System.Drawing.Size(244, 17);
            chkAsignarPesoMasAlto.TabIndex = 5;
            chkAsignarPesoMasAlto.Text = "Agregar residuo a elemento con peso más alto";
            chkAsignarPesoMasAlto.UseVisualStyleBackColor = false;
            chkAsignarPesoMasAlto.CheckedChanged += chkAsignarPesoMasAlto_CheckedChanged;
            // 
            // nudPNF
            // 
            nudPNF.BackColor = System.Drawing.Color.White;
            nudPNF.DecimalPlaces = 2;
            nudPNF.ForeColor = System.Drawing.Color.Black;
            nudPNF.Location = new System.Drawing.Point(110, 125);
            nudPNF.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudPNF.Name = "nudPNF";
            nudPNF.Size = new System.Drawing.Size(69, 20);
            nudPNF.TabIndex = 2;
            // 
            // nudPBF
            // 
            nudPBF.BackColor = System.Drawing.Color.White;
            nudPBF.DecimalPlaces = 2;
            nudPBF.ForeColor = System.Drawing.Color.Black;
            nudPBF.Location = new System.Drawing.Point(293, 125);
            nudPBF.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudPBF.Name = "nudPBF";
            nudPBF.Size = new System.Drawing.Size(68, 20);
            nudPBF.TabIndex = 1;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.Black;
            label12.Location = new System.Drawing.Point(185, 66);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(13, 13);
            label12.TabIndex = 19;
            label12.Text = "g";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(187, 127);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 13);
            label3.TabIndex = 7;
            label3.Text = "Peso Bruto Forzado";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(9, 127);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(98, 13);
            label2.TabIndex = 6;
            label2.Text = "Peso Neto Forzado";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(185, 39);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(13, 13);
            label11.TabIndex = 18;
            label11.Text = "g";
            // 
            // nudPesoNeto
            // 
            nudPesoNeto.BackColor = System.Drawing.Color.White;
            nudPesoNeto.DecimalPlaces = 2;
            nudPesoNeto.ForeColor = System.Drawing.Color.Black;
            nudPesoNeto.Location = new System.Drawing.Point(110, 37);
            nudPesoNeto.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudPesoNeto.Name = "nudPesoNeto";
            nudPesoNeto.Size = new System.Drawing.Size(69, 20);
            nudPesoNeto.TabIndex = 4;
            nudPesoNeto.ValueChanged += NumericUpDown_ValueChanged;
            nudPesoNeto.KeyDown += NumericUpDown_KeyDown;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(9, 39);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(57, 13);
            label7.TabIndex = 14;
            label7.Text = "Peso Neto";
            // 
            // nudPesoBruto
            // 
            nudPesoBruto.BackColor = System.Drawing.Color.White;
            nudPesoBruto.DecimalPlaces = 2;
            nudPesoBruto.ForeColor = System.Drawing.Color.Black;
            nudPesoBruto.Location = new System.Drawing.Point(110, 64);
            nudPesoBruto.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudPesoBruto.Name = "nudPesoBruto";
            nudPesoBruto.Size = new System.Drawing.Size(69, 20);
            nudPesoBruto.TabIndex = 3;
            nudPesoBruto.ValueChanged += NumericUpDown_ValueChanged;
            nudPesoBruto.KeyDown += NumericUpDown_KeyDown;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(9, 66);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(59, 13);
            label6.TabIndex = 12;
            label6.Text = "Peso Bruto";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(9, 17);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(51, 13);
            label4.TabIndex = 11;
            label4.Text = "Promedio";
            // 
            // chkPromedio
            // 
            chkPromedio.AutoSize = true;
            chkPromedio.BackColor = System.Drawing.Color.White;
            chkPromedio.ForeColor = System.Drawing.Color.Black;
            chkPromedio.Location = new System.Drawing.Point(111, 16);
            chkPromedio.Name = "chkPromedio";
            chkPromedio.Size = new System.Drawing.Size(15, 14);
            chkPromedio.TabIndex = 0;
            chkPromedio.UseVisualStyleBackColor = false;
            chkPromedio.CheckedChanged += chkPromedio_CheckedChanged;
            // 
            // pnlPesoBruto
            // 
            pnlPesoBruto.Controls.Add(label10);
            pnlPesoBruto.Controls.Add(nudPesoBruto0);
            pnlPesoBruto.Controls.Add(label8);
            pnlPesoBruto.Dock = System.Windows.Forms.DockStyle.Top;
            pnlPesoBruto.ForeColor = System.Drawing.Color.Black;
            pnlPesoBruto.Location = new System.Drawing.Point(0, 328);
            pnlPesoBruto.Name = "pnlPesoBruto";
            pnlPesoBruto.Size = new System.Drawing.Size(614, 35);
            pnlPesoBruto.TabIndex = 1;
            pnlPesoBruto.Visible = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(218, 10);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(13, 13);
            label10.TabIndex = 18;
            label10.Text = "g";
            // 
            // nudPesoBruto0
            // 
            nudPesoBruto0.BackColor = System.Drawing.Color.White;
            nudPesoBruto0.DecimalPlaces = 2;
            nudPesoBruto0.ForeColor = System.Drawing.Color.Black;
            nudPesoBruto0.Location = new System.Drawing.Point(110, 8);
            nudPesoBruto0.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudPesoBruto0.Name = "nudPesoBruto0";
            nudPesoBruto0.Size = new System.Drawing.Size(101, 20);
            nudPesoBruto0.TabIndex = 0;
            nudPesoBruto0.ValueChanged += NumericUpDown_ValueChanged;
            nudPesoBruto0.KeyDown += NumericUpDown_KeyDown;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(9, 10);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(59, 13);
            label8.TabIndex = 1;
            label8.Text = "Peso Bruto";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(367, 127);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(108, 13);
            label1.TabIndex = 20;
            label1.Text = "Peso Cocido Forzado";
            // 
            // nudPCF
            // 
            nudPCF.BackColor = System.Drawing.Color.White;
            nudPCF.DecimalPlaces = 2;
            nudPCF.ForeColor = System.Drawing.Color.Black;
            nudPCF.Location = new System.Drawing.Point(481, 125);
            nudPCF.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            nudPCF.Name = "nudPCF";
            nudPCF.Size = new System.Drawing.Size(68, 20);
            nudPCF.TabIndex = 21;
            // 
            // DlgMContenedor
            // 
            AcceptButton = btnAceptar;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancelar;
            ClientSize = new System.Drawing.Size(614, 394);
            Controls.Add(panel3);
            Controls.Add(pnlPesoBruto);
            Controls.Add(panel4);
            Controls.Add(pnlGeneral);
            Controls.Add(pnlTitulo);
            DoubleBuffered = true;
            ForeColor = System.Drawing.Color.Black;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgMContenedor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Modificando...";
            TopMost = true;
            Load += DlgMContenedor_Load;
            Shown += DlgMContenedor_Shown;
            pnlTitulo.ResumeLayout(false);
            pnlTitulo.PerformLayout();
            pnlGeneral.ResumeLayout(false);
            pnlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCosto).EndInit();
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudPNF).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPBF).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPesoNeto).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPesoBruto).EndInit();
            pnlPesoBruto.ResumeLayout(false);
            pnlPesoBruto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudPesoBruto0).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPCF).EndInit();
            ResumeLayout(false);
        }
    }
}
