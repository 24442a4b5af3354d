/*
 * Base controller for the "add item" panels, which connects a search box, a source combo and a
 * results list. Each setter stores a control and subscribes its events. DesAsociarEventos removes
 * the same handlers, so it needs all three controls to have been set. Enter in the search box runs
 * FiltrarDatos, and Enter or a double-click in the results list runs listViewDblClick. Subclasses
 * override these, along with Iniciar and ListViewSelectItem, with the actual search and add.
 */
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;

using TormeRa.Properties;
using System.Collections.Generic;
using IxveLin.Extensiones;

namespace TormeRa
{
    public class CAgregar
    {
        #region Campos
        public bool FActualizando;
        private TextBox _EditorBuscar;
        private ComboBox _ComboFuente;
        private ListView _ListaResultados;
        public OnAgregarDelegate OnAgregar;
        public object Fuente;
        #endregion
        
        #region Propiedades

        public bool Actualizando
        {
            get { return FActualizando; }
            set { FActualizando = value; }
        }

        public TextBox EditorBuscar
        {
            get { return _EditorBuscar; }
            set { SetEditorBuscar(value); }
        }

        public ComboBox ComboFuente
        {
            get { return _ComboFuente; }
            set { SetComboFuente(value); }
        }

        public ListView ListaResultados
        {
            get { return _ListaResultados; }
            set { SetListaResultados(value); }
        }

        #endregion

        #region Métodos

        public void SetListaResultados(ListView listView)
        {
            _ListaResultados = listView;
            // Double-click and Enter both end in listViewDblClick, which is how the list's add
            // action is reached.
            _ListaResultados.DoubleClick += listViewDblClick;
            _ListaResultados.KeyDown += DoListaResultados_KeyDown;
            _ListaResultados.ShowItemToolTips = true;
        }

        public void SetEditorBuscar(TextBox t)
        {
            _EditorBuscar = t;
            _EditorBuscar.KeyDown += new KeyEventHandler(DoEditorBuscarKeyDown);
        }

        public void SetComboFuente(ComboBox c)
        {
            _ComboFuente = c;
            ComboFuente.SelectedIndexChanged += cbFuenteChange;
        }

        public CAgregar()
        {
            Actualizando = false;
        }

        public void DoEditorBuscarKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    // The wait cursor is shown while filtering and put back in finally whatever
                    // FiltrarDatos does.
                    Cursor.Current = Cursors.WaitCursor;
                    FiltrarDatos();
                }
                catch
                {
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        public virtual void listViewDblClick(object sender, System.EventArgs e)
        {

        }

        public virtual void ListViewSelectItem()
        {

        }

        public virtual void FiltrarDatos()
        {

        }

        /// <summary>
        /// Changing the source empties the results, so the old matches are never shown under a new
        /// table.
        /// </summary>
        public void cbFuenteChange(object sender, System.EventArgs e)
        {
            ListaResultados.Items.Clear();
        }

        public virtual void Iniciar()
        {

        }

        public void DesAsociarEventos()
        {
            ComboFuente.SelectedIndexChanged -= cbFuenteChange;
            // Removing works with a new delegate instance because delegates with the same target
            // and method compare equal.
            _EditorBuscar.KeyDown -= new KeyEventHandler(DoEditorBuscarKeyDown);
            _ListaResultados.DoubleClick -= listViewDblClick;
            _ListaResultados.KeyDown -= DoListaResultados_KeyDown;
        }

        public void CargarComboFuentes(bool agregarOpcAlmEstandar)
        {
            // Actualizando stays true while the items are replaced and is reset before the saved
            // selection is applied below.
            this.Actualizando = true;


            ComboFuente.Items.Clear();

            if (agregarOpcAlmEstandar)
            {
                // The additional-foods source is stored as its server, not as a table. Code that
                // reads the key as a CTablaCQ gets null for this entry.
                ComboFuente.Items.Add(new KeyValuePair<object, string>(Configuracion.ServidorFuentesCQ, "Alimentos Adicionales"));
            }

            foreach (CTablaCQ cTablaCQ in Configuracion.ConexionAQ.TablasCQ)
            {
                ComboFuente.Items.Add(new KeyValuePair<object, string>(cTablaCQ, cTablaCQ.Nombre));
            }

            this.Actualizando = false;

            ComboFuente.DisplayMember = "Value";
            ComboFuente.ValueMember = "Key";

            // The saved source is matched by its display text. If it is not found the first entry
            // is chosen, which needs at least one entry in the combo.
            int index = ComboFuente.FindStringExact(Settings.Default.FuenteAlimentos);
            ComboFuente.SelectedIndex = index == -1 ? 0 : index;
        }
        #endregion

        void DoListaResultados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The sender and the arguments are null here, so overrides must not depend on
                // them.
                listViewDblClick(null, null);
            }
        }
    }
}
