/*
 * Edits the household measures of one food in a tree bound directly to that food's MedidasCaseras
 * list. Setting AlimentoActual rebinds the tree. The add and remove buttons change the list in
 * place and then refresh the rows.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.ModuloAlimentos
{
    public partial class MedidasCaserasControl : UserControl
    {
        /// <summary>
        /// Records whether the control was created inside the designer.
        /// </summary>
        bool _designMode;

        public MedidasCaserasControl()
        {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        private IxveLin.AnalisisQuimico.CIAAlimento _alimentoActual;

        [Browsable(false)]
        public CIAAlimento AlimentoActual
        {
            get => _alimentoActual; set
            {
                _alimentoActual = value;
                RecargarMedidas();
            }
        }



        /// <summary>
        /// A null food leaves a null data source, which clears the tree.
        /// </summary>
        void RecargarMedidas()
        {
            var medidas = this.AlimentoActual?.MedidasCaseras;
            ArbolElementos.DataSource = medidas;

        }

        private void btnFactorAgregar_Click(object sender, EventArgs e)
        {
            // A new measure always starts as one "gramo" weighing 1 g.
            var medidacasera = new MedidaCasera()
            {
                Medida = "gramo",
                Peso = 1
            };

            AlimentoActual?.MedidasCaseras.Add(medidacasera);
            ArbolElementos.UpdateRows();
        }




        private void btnFactorQuitar_Click(object sender, EventArgs e)
        {
            // Removes the selected row's measure from the food's list.
            AlimentoActual?.MedidasCaseras.Remove((MedidaCasera)ArbolElementos.SelectedItem);
            ArbolElementos.UpdateRows();
        }

        private void MedidasCaserasControl_Load(object sender, EventArgs e)
        {
            // Assigning the current data source to itself makes the tree load its rows once the
            // control loads.
            ArbolElementos.DataSource = ArbolElementos.DataSource;
        }

        private void ArbolElementos_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            // Rows that have no row binding are left without cell data.
            var xmlRowBinding = this.ArbolElementos.GetRowBinding(e.Row);

            xmlRowBinding?.GetCellData(e.Row, e.Column, e.CellData);
        }
    }
}
