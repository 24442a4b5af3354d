/*
 * Base for food-search panels, binding a search box, a source combo, a search button and a virtual
 * tree, and keeping the matches in Encontrados, which serves as the tree's data source. Searches
 * enter through the virtual FiltrarDatos from the Return key or the button, and subclasses fill
 * Encontrados and call ActualizarEncontrados to sort and redisplay it. Comparar orders rows by the
 * tree's current sort column. IniciarManejadorArbol must run before anything that touches Arbol,
 * and DesAsociarEventos removes the handlers that the setters and IniciarManejadorArbol attached.
 */
using BrightIdeasSoftware;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using Infralution.Controls.VirtualTree;
using TormeRa.TypeEditor;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace TormeRa
{
    public class CAgregarVirtualTree
    {
        private Control _editorBuscar;
        /// <summary>
        /// Public delegate field, raised by CAgregarEnMenu on double-click or Return over a
        /// selected row.
        /// </summary>
        public OnAgregarDelegate OnAgregar;

        private ComboBox _comboFuente;
        private Button _btnBuscar;
        public object Fuente;

        public ManArbolBuscarAlimentos ManArbol { get; private set; }

        /// <summary>
        /// True only while CargarComboFuentes is refilling the combo items.
        /// </summary>
        public bool Actualizando { get; set; }
        public Control EditorBuscar
        {
            get { return _editorBuscar; }
            set { SetEditorBuscar(value); }
        }

        public ComboBox ComboFuente
        {
            get { return _comboFuente; }
            set { SetComboFuente(value); }
        }

        public VirtualTree Arbol => ManArbol?.Arbol;

        public Button BtnBuscar { get => _btnBuscar; set => SetBtnBuscar(value); }

        /// <summary>
        /// Shared with the tree as its DataSource, so sorting it in place and calling UpdateRows
        /// changes the displayed order without rebinding.
        /// </summary>
        public List<ComposicionAlimento> Encontrados = new List<ComposicionAlimento>();

        public int AlimentosEncontrados => Encontrados.Count;
        /// <summary>
        /// Null until IniciarManejadorArbol sets the tree, when nothing is selected, or when the
        /// selected item is not a ComposicionAlimento.
        /// </summary>
        public ComposicionAlimento Seleccionado => this.Arbol?.SelectedItem as ComposicionAlimento;

        public CAgregarVirtualTree()
        {
            Actualizando = false;
        }


        public virtual void FiltrarDatos(object tipo, string texto)
        {

        }

        public void SetBtnBuscar(Button btn)
        {
            // Each call adds another Click handler, so assigning the same button twice runs two
            // searches per click, and a null button throws here.
            _btnBuscar = btn;
            _btnBuscar.Click += DoBtnBuscar_Click;
        }

        public void SetEditorBuscar(Control t)
        {
            // Only stores the control and attaches no KeyDown handler; DesAsociarEventos still
            // removes DoEditorBuscarKeyDown, which does nothing when it was never added.
            _editorBuscar = t;
        }
        public void SetComboFuente(ComboBox c)
        {
            _comboFuente = c;
            // A null combo is accepted and simply gets no handler.
            if (ComboFuente == null)
            {
                return;
            }
            ComboFuente.SelectedIndexChanged += cbFuenteChange;
        }

        public void DoEditorBuscarKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Both arguments are null; any exception from the search is swallowed, and the
                    // finally block restores the default cursor either way.
                    FiltrarDatos(null, null);
                }
                catch (Exception)
                {

                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        public virtual void DoArbol_DblClick(object sender, EventArgs e)
        {

        }

        private void DoArbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key itself counts as Enter.
            if (e.KeyCode == Keys.Return)
            {
                // Marked handled so the tree does not also act on Return, then treated exactly
                // like a double-click.
                e.Handled = true;
                this.DoArbol_DblClick(null, null);
            }
        }

        private void DoArbol_SortColumnChanged(object sender, EventArgs e)
        {
            // Sorts the list in place when a sort column exists, then refreshes the tree rows.
            if (Arbol.SortColumn != null)
            {
                Encontrados?.Sort(Comparar);
            }
            Arbol.UpdateRows();
        }

        private void DoBtnBuscar_Click(object sender, EventArgs e)
        {
            FiltrarDatos(null, null);
        }

        public virtual void ListViewSelectItem()
        {

        }
        public void cbFuenteChange(object sender, EventArgs e)
        {
        }
        public void ActualizarEncontrados()
        {
            // Requires the tree to exist; sorting happens before binding so the first repaint
            // already shows the chosen order.
            if (Arbol.SortColumn != null)
            {
                Encontrados.Sort(Comparar);
            }
            Arbol.DataSource = Encontrados;
            Arbol.UpdateRows();
        }
        public string CodigoAlimento()
        {
            return (this.Seleccionado)?.IdAlimento;
        }

        public virtual void Iniciar()
        {

        }

        public virtual void DesAsociarEventos()
        {
            ComboFuente.SelectedIndexChanged -= cbFuenteChange;
            _editorBuscar.KeyDown -= DoEditorBuscarKeyDown;

            if (Arbol != null)
            {
                Arbol.DoubleClick -= DoArbol_DblClick;
                Arbol.KeyDown -= DoArbol_KeyDown;
                Arbol.SortColumnChanged -= DoArbol_SortColumnChanged;
            }
            if (_btnBuscar != null)
            {
                _btnBuscar.Click -= DoBtnBuscar_Click;
            }

        }

        public void LimpiarResultados()
        {
            Encontrados?.Clear();
            Arbol?.UpdateRows();
        }

        public string NombreAlmActual()
        {
            return this.Seleccionado?.Nombre;
        }

        public void CargarComboFuentes(bool agregarOpcAlmEstandar)
        {
            Actualizando = true;
            // The flag brackets only the filling and is cleared before SelectedIndex is set below,
            // so the selection change raised there sees Actualizando as false.
            ComboFuente.Items.Clear();

            if (agregarOpcAlmEstandar)
            {
                // The optional first entry is keyed on Configuracion.ServidorFuentesCQ and each
                // table entry on its CTablaCQ; subclasses read these Keys back from SelectedItem.
                ComboFuente.Items.Add(new KeyValuePair<object, string>
                    (Configuracion.ServidorFuentesCQ, "Alimentos Adicionales"));
            }
            foreach (CTablaCQ c in Configuracion.ConexionAQ.TablasCQ)
            {
                ComboFuente.Items.Add(new KeyValuePair<object, string>(c, c.Nombre));

            }
            Actualizando = false;
            ComboFuente.DisplayMember = "Value";
            ComboFuente.ValueMember = "Key";
            // The saved FuenteAlimentos setting is matched against display text; when it is not
            // found (-1) the first entry is chosen, and an empty combo makes this assignment
            // throw.
            int posTablaFuente = ComboFuente.FindStringExact(Properties.Settings.Default.FuenteAlimentos);
            ComboFuente.SelectedIndex = (posTablaFuente == -1) ? 0 : posTablaFuente;
        }

        private int Comparar(ComposicionAlimento a, ComposicionAlimento b)
        {
            // Example: descending, with names "Arroz" and "Pan", gives CompareTo -1 times -1 = 1,
            // so "Pan" comes first.
            int multSortDirection = Arbol.SortColumn.SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 1 : -1;

            // Null rows sort before non-null ones in either direction, because these results are
            // not multiplied.
            if (a == null && b == null)
            {
                return 0;
            }
            if (a == null)
            {
                return -1;
            }
            if (b == null)
            {
                return 1;
            }

            switch (Arbol.SortColumn.Name)
            {
                case "Fuente":
                    return a.NombreFuente.CompareTo(b.NombreFuente) * multSortDirection;
                case "Nombre":
                    return a.Nombre.CompareTo(b.Nombre) * multSortDirection;
                case "Código":
                    return a.IdAlimento.CompareTo(b.IdAlimento) * multSortDirection;
                case "Descripción":
                    return a.Descripcion.CompareTo(b.Descripcion) * multSortDirection;
                case "Grupo":
                    return a.Grupo.CompareTo(b.Grupo) * multSortDirection;
                case "VCT":
                    // VCT sorts by the protein figure of PorVctSumatoria and treats a missing
                    // source or sum as 0.
                    decimal proteinasA = a?.Fuente?.PorVctSumatoria?.Proteinas ?? 0;

                    decimal proteinasB = b?.Fuente?.PorVctSumatoria?.Proteinas ?? 0;

                    return proteinasA.CompareTo(proteinasB) * multSortDirection;

                default:
                    // Other columns carry in Tag the index into Nutrientes to compare, and the
                    // cast throws if Tag is not an int.
                    int pos = (int)Arbol.SortColumn.Tag;
                    return a.Nutrientes[pos].CompareTo(b.Nutrientes[pos]) * multSortDirection;
            }
        }

        public void IniciarManejadorArbol(FormMenusPlus form, VirtualTree arbol)
        {
            ManArbol = new ManArbolBuscarAlimentos()
            {
                HabilitarDragAndDrop = true,
                Arbol = arbol
            };
            // Single selection keeps Seleccionado, which reads SelectedItem, unambiguous.
            ManArbol.Arbol.AllowMultiSelect = false;

            ManArbol.Arbol.DoubleClick += DoArbol_DblClick;
            ManArbol.Arbol.KeyDown += DoArbol_KeyDown;
            ManArbol.Arbol.SortColumnChanged += DoArbol_SortColumnChanged;

            ManArbol.Arbol.HeaderHeight = 36;

            ManArbol.Arbol.RowOddStyle.BackColor = Color.Linen;

            ManArbol.Arbol.RowEvenStyle.BorderWidth = 1;
            ManArbol.Arbol.RowOddStyle.BorderWidth = 1;

            ManArbol.SetConfigBinding(form);

            ManArbol.RefreshObject();
            ManArbol.SetHideSelection(false);
        }
    }
}
