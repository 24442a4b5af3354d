using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using IxveLin;
using EvleLia.Clases;
using DevComponents.DotNetBar.Controls;

namespace TormeRa.Importar.Menus
{
    public partial class DlgImportarCicloMenu : TitleMetroForm
    {
        #region Constantes
        /// <summary>
        /// These texts are the values _tipoImportacion takes for the questionnaire and menu-list
        /// tiles.
        /// </summary>
        const string _cuestionarioFrecuencia = "Cuestionario de Frecuencia de Consumo - FFQ";
        const string _cuestionarioFrecuenciaCD = "Cuestionario de Frecuencia de Consumo Diario";
        private const string ListadoDeMenús = "Listado de Menús";
        #endregion  Constantes

        #region Variables

        private string _tipoImportacion;

        private string _plantilla { get; }

        #endregion  Variables

        #region Configurar 

        /// <summary>
        /// Existing columns are cleared first, so calling this again does not add duplicate
        /// columns. The grid is read-only and lists findings without letting rows be added or
        /// deleted.
        /// </summary>
        private DataGridView ConfigurarGrillaResultado(DataGridView dgv)
        {
            dgv.Columns.Clear();

            dgv.AutoGenerateColumns = false;
            dgv.RowHeadersVisible = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.MultiSelect = true;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            GridUtil.AddColumnGrid(dgv, "HALLAZGO", "Tipo Error", 80);
            GridUtil.AddColumnGrid(dgv, "RUTA", "Ruta", 300);
            GridUtil.AddColumnGrid(dgv, "ALIMENTO_ARCHIVO", "Alimento Archivo", 150);
            GridUtil.AddColumnGrid(dgv, "ALIMENTO_FUENTE", "Alimento Fuente", 150);
            GridUtil.AddColumnGrid(dgv, "CELDA", "Celda", 80);
            GridUtil.AddColumnGrid(dgv, "FUENTE", "Fuente", 100);
            GridUtil.AddColumnGrid(dgv, "CODIGO", "Código", 80);
            GridUtil.AddColumnGrid(dgv, "NUTRIENTE", "Nutriente", 110);
            GridUtil.AddColumnGrid(dgv, "VALOR_ARCHIVO", "Valor Archivo", 80);
            GridUtil.AddColumnGrid(dgv, "VALOR_FUENTE", "Valor Fuente", 80);

            return dgv;
        }

        #endregion   Configurar grilla errores

        /// <summary>
        /// The tile is matched by reference. A sender that matches no tile keeps the previous type
        /// but still moves the wizard on.
        /// </summary>
        private void Tile_Clic(object sender, EventArgs e)
        {
            if (sender == tileCiclo)
            {
                _tipoImportacion = "Ciclo Menú";
            }
            if (sender == tileCicloComponentes)
            {
                _tipoImportacion = "Ciclo Menú con Componentes";
            }
            if (sender == tileMenus)
            {
                _tipoImportacion = ListadoDeMenús;
            }
            if (sender == tileFrecuenciaFilas)
            {
                _tipoImportacion = _cuestionarioFrecuencia;
            }
            if (sender == tileFrecuenciaColumnas)
            {
                _tipoImportacion = _cuestionarioFrecuenciaCD;
            }
            EjecutarSiguiente();
        }

        private void navImportarExcel_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // The format step counts as done on every tab, so only steps 1 to 4 change below.
            stepFormato.Value = 100;

            // kp4 marks all four steps done. kp5 clears them and leaves only the format step done.
            if (navImportarExcel.SelectedTab == kp4)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 100;
                stepItem3.Value = 100;
                stepItem4.Value = 100;
            }
            else if (navImportarExcel.SelectedTab == kp5)
            {
                stepItem1.Value = 0;
                stepItem2.Value = 0;
                stepItem3.Value = 0;
                stepItem4.Value = 0;
                stepFormato.Value = 100;
            }
            else if (navImportarExcel.SelectedTab == kp1 ||
                     navImportarExcel.SelectedTab == kpImportarFCD ||
                     navImportarExcel.SelectedTab == kpImportarCiclo)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 0;
                stepItem3.Value = 0;
                stepItem4.Value = 0;
            }
            else if (navImportarExcel.SelectedTab == kp3)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 100;
                stepItem3.Value = 100;
                stepItem4.Value = 0;
            }
            else if (navImportarExcel.SelectedTab == kp2)
            {
                stepItem1.Value = 100;
                stepItem2.Value = 100;
                stepItem3.Value = 0;
                stepItem4.Value = 0;
            }
        }

        #region Botones eventos

        private void btnCargarPlantilla_Click(object sender, EventArgs e)
        {
            var path = PlantillaUtil.CargarPlantilla(Parametros.PathPlantillaMenus, CargarPlantilla);
            ActualizarPlantilla(path);
        }

        private void btnGuardarPlantilla_Click(object sender, EventArgs e)
        {
            var path = PlantillaUtil.GuardarPlantilla(Parametros.PathPlantillaMenus, GuardarPlantilla, 
                                                      _plantilla);
            // A null or empty path means the save was cancelled, so the current template is left
            // as it is.
            if (string.IsNullOrEmpty(path))
                return;

            ActualizarPlantilla(path);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            var nutrientes = ConstruirNutrientesSeleccionados();
            // The rows already in the grid are passed in as NutrientesUsados. The handler is
            // attached before the modal ShowDialog call, so every pick made while the dialog is
            // open reaches the grid.
            using (var dialogo = new Dialogos.AgregarNutrientesDlg() { NutrientesUsados = nutrientes })
            {

                dialogo.controlNutrientes.AgregarNutriente += DoAgregarNutriente;
                dialogo.ShowDialog();
            }
        }

        private List<CNutriente> ConstruirNutrientesSeleccionados()
        {
            var lista = new List<CNutriente>();

            foreach (DataGridViewRow row in dgvNutrientes.Rows)
            {
                // Only rows whose column-1 combo cell carries a CNutriente in its Tag are counted.
                // Rows with a null Tag are left out of the result.
                var nutriente = (row.Cells[1] as DataGridViewComboBoxCell).Tag as CNutriente;
                if (nutriente != null)
                {
                    lista.Add(nutriente);
                }
            }
            return lista;
        }

        void DoAgregarNutriente(string nombre, int indice)
        {
            var nut = AnalisisQuimico.Configuracion.ConexionAQ.Nutrientes.Nutriente(indice);

            // Se busca en la grilla. Si existe, no agregar.
            var lista = ConstruirNutrientesSeleccionados();
            // Adding a nutrient that is already listed does nothing, so the grid never holds the
            // same Id twice.
            if (lista.Any(n => n.Id == indice))
                return;

            // Sino, se agrega a grilla.
            AgregarNutrientes(new List<int> { indice });
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvNutrientes.SelectedRows)
            {
                dgvNutrientes.Rows.RemoveAt(row.Index);
            }
        }

        #endregion

        private void sbImportarDatosHojas_ValueChanged_2(object sender, EventArgs e)
        {

        }

        private void lbMensajeManual_Click(object sender, EventArgs e)
        {

        }
    }
}
