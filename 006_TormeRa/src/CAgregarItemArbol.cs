/*
 * Adds a settable item list and current tree item to the CAgregar base, and overrides its
 * double-click and filtering hooks with empty bodies, so neither does anything at this level.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using DevComponents.AdvTree;
using Infralution.Controls.VirtualTree;
using MPDalc;
using System;
using System.Data.OleDb;
using System.Windows.Forms;


namespace TormeRa
{
    public class CAgregarItemArbol : CAgregar
    {
        private LItemArbol FLista;

        public LItemArbol Lista
        {
            get { return FLista; }
            set { FLista = value; }
        }

        public CIAItemArbol ItemArbol { get; set; }

        public CAgregarItemArbol() : base()
        {

        }

        public override void listViewDblClick(object sender, EventArgs e)
        {

        }

        public override void FiltrarDatos()
        {

        }
    }
}
