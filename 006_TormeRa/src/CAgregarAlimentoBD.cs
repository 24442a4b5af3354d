/*
 * Add panel for foods from a composition table in the chemical-analysis database. The table is
 * chosen in the source combo and the foods are listed through the virtual tree of the base class.
 * A double-click adds the chosen food to the server of additional foods by table id and food code,
 * then calls OnAgregar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using MPDalc;
using LogUtil = VelvaTix.LogUtil;

namespace TormeRa
{
    public class CAgregarAlimentoBD : CAgregarVirtualTree
    {
        #region Métodos

        public override void DoArbol_DblClick(object sender, EventArgs e)
        {
            if (Arbol.SelectedItem == null) return;
            int tablaId = TablaCQ().Id;
            string registroCodigo = this.CodigoAlimento();
            Configuracion.ServidorFuentesCQ.Alimentos.Agregar(tablaId, registroCodigo);
            if (OnAgregar != null)
                this.OnAgregar();
        }

        /// <summary>
        /// The search text is read from EditorBuscar rather than from the texto argument. Earlier
        /// matches are cleared first, so each search replaces the list.
        /// </summary>
        public override void FiltrarDatos(object tipo, string texto)
        {
            base.Encontrados.Clear();
            string _texto = EditorBuscar.Text;

            var _computedComposicionAlimentoAtriDalc = new ComposicionAlimentoDalc();
            _computedComposicionAlimentoAtriDalc.ConsultarAlimentos(this.TablaCQ().Id, _texto);
            foreach (var _item in _computedComposicionAlimentoAtriDalc.ListadoAlimentos)
            {
                this.Encontrados.Add(_item);
            }
            this.ActualizarEncontrados();
        }

        public void OnFiltrarAlimento(ref bool Accept)
        {
            // Accept is left as it is when the query succeeds and is set to false otherwise. The
            // text is lowercased and its single quotes are doubled so that it stays inside the
            // LIKE literal.
            if (Configuracion.ConexionAQ.AlimentosTb.Consultar(("select * from ComposicionAlimento where ID_TABLA = " + this.TablaCQ().Id) + " and NOMBRE like '%" + EditorBuscar.Text.ToLower().Replace("'", "''") + "%'")) return;
            Accept = false;
        }

        public override void Iniciar()
        {
            // The additional-foods entry is left out, so every combo key here is a CTablaCQ and
            // TablaCQ does not return null for it.
            CargarComboFuentes(false);
        }

        public CTablaCQ TablaCQ()
        {
            return (((KeyValuePair<object, string>)ComboFuente.SelectedItem).Key as CTablaCQ);
        }
        #endregion
    }
}
