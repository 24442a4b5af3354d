/*
 * Searches foods by text across a set of sources and puts the matches into the inherited
 * Encontrados list, then reads the entry picked in the source combo. FiltrarDatos gathers
 * personalised foods first and then each source table's matches, sorting each batch on its own,
 * before ActualizarEncontrados rebinds the tree. The combo helpers unbox the selected KeyValuePair
 * stored by CargarComboFuentes, so an item must be selected before they are called.
 */
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using TormeRa.TypeEditor;
using MPDalc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa
{
    public class CAgregarEnMenu : CAgregarVirtualTree
    {
        public ucBuscarAlimentos Gui { get; set; }

        public CAgregarEnMenu()
        {

        }

        public void FiltrarDatos(HashSet<TablaFuente> tipo, string texto)
        {
            Encontrados.Clear();
            // A null text falls back to the search box contents, and whitespace-only text clears
            // the results and stops.
            if (texto == null)
            {
                texto = EditorBuscar.Text;
            }
            if (string.IsNullOrWhiteSpace(texto))
            {
                this.LimpiarResultados();
                return;
            }

            string txtBuscado = texto.ToLower().QuitarAcentos();
            List<ComposicionAlimento> cacheEncontrados = new List<ComposicionAlimento>();


            // admin is the negation of the permission check for CreaModificaAlimentoPersonalizado
            // and is passed unchanged to both searches.
            bool admin = !FormMenusPlus.Validar.ValidarAccion(AccionMenusPlus.CreaModificaAlimentoPersonalizado);

            if (tipo.Contains(TablaFuente.MisAlimentos))
            {
                ComposicionAlimentoDalc.BuscarAlimentosPersonalizados(txtBuscado, composicionAlimento => Encontrados.Add(composicionAlimento), admin);
                //No extrañar entre la columna tipo y la fuente.
                Encontrados.Sort(new BaseAlimentoEditor.CompararResultado());
            }

            foreach (TablaFuente tf in tipo)
            {
                // Sources without a table id are skipped by this loop.
                int? tablaPredeterminada = tf.IdTabla();
                if (tablaPredeterminada == null)
                {
                    continue;
                }
                // The buffer is reused, so it is cleared for each table; each table's matches are
                // sorted alone and appended after earlier groups, leaving the list grouped by
                // source until ActualizarEncontrados re-sorts it when a sort column is set.
                cacheEncontrados.Clear();
                ComposicionAlimentoDalc.BuscarAlimentosTabla(txtBuscado, tablaPredeterminada.Value, composicionAlimento => cacheEncontrados.Add(composicionAlimento), admin);
                cacheEncontrados.Sort(new BaseAlimentoEditor.CompararResultado());
                Encontrados.AddRange(cacheEncontrados);
            }
            ActualizarEncontrados();
        }

        public override void DoArbol_DblClick(object sender, EventArgs e)
        {
            if (Seleccionado == null)
            {
                return;
            }
            OnAgregar?.Invoke();
        }

        public void OnFiltrarAlimento(ref bool accept)
        {
            CTablaCQ tb = TablaCQ();
            if (tb == null)
            {
                return;
            }
            // Quotes in the typed text are doubled, so "Pan D'Oro" becomes pan d''oro inside the
            // LIKE pattern.
            string like = "select * from ComposicionAlimento where ID_TABLA = " + tb.Id + " and NOMBRE like '%" + EditorBuscar.Text.ToLower().Replace("'", "''") + "%'";
            // accept is only ever set to false: it stays as passed when no table is selected or
            // Consultar returns true.
            if (Configuracion.ConexionAQ.AlimentosTb.Consultar(like))
            {
                return;
            }
            accept = false;
        }
        public override void Iniciar()
        {
            CargarComboFuentes(true);
        }

        private bool TieneAlgunaPalabra(string nombre, string[] palabras)
        {
            if (palabras == null)
            {
                return false;
            }
            // Returns true only when nombre contains every word; an empty array gives true and a
            // null one gives false.
            return palabras.All(nombre.Contains);
        }

        public bool EsEstandar()
        {
            return ((KeyValuePair<object, string>)ComboFuente.SelectedItem).Key is CServidorFuentesCQ;
        }

        public CTablaCQ TablaCQ()
        {
            return ((KeyValuePair<object, string>)ComboFuente.SelectedItem).Key as CTablaCQ;
        }
        public LItemArbol EstandarCQ()
        {
            // Call only when EsEstandar is true, because for a table entry the as cast yields null
            // and the Alimentos access throws.
            return (((KeyValuePair<object, string>)ComboFuente.SelectedItem).Key as CServidorFuentesCQ).Alimentos.Nodos;
        }

        public CIAFuenteCQ FuenteCQ()
        {
            return Seleccionado?.Fuente;

        }
    }
}
