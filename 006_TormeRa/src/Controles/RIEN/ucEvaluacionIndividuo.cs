/*
 * Shows one person's intake evaluation in two tabs: a quantitative tree and a qualitative tree,
 * each driven by its own ManArbolEvaluacionIndividuo. Setting EvaluacionIngesta runs the
 * evaluation on that object and then reloads both trees from its nutrient lists. At design time
 * the managers are not created and evaluation is skipped.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using IxveLin.Antro;
using TormeRa.ModuloMenuActual.RIEN.Evaluacion;

namespace TormeRa.Controles.RIEN
{
    /// <summary>
    /// Evaluación de la ingesta usual de una persona: al asignar la evaluación se calcula con sus
    /// recordatorios y se muestran los nutrientes evaluados cuantitativa y cualitativamente.
    /// </summary>
    public class ucEvaluacionIndividuo : UserControl
    {
        /// <summary>
        /// Copied to the managers only when Evaluar runs, so a change made after assigning
        /// EvaluacionIngesta reaches the trees only on the next assignment.
        /// </summary>
        public bool _readOnly;
        private EvaluacionIngesta _evaluacionIngesta;
        private readonly ManArbolEvaluacionIndividuo _manCuantitativo;
        private readonly ManArbolEvaluacionIndividuo _manCualitativo;
        private readonly bool _designMode;

        public bool ReadOnly
        {
            get => _readOnly;
            set => _readOnly = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EvaluacionIngesta EvaluacionIngesta
        {
            get => _evaluacionIngesta;
            set
            {
                _evaluacionIngesta = value;
                // Every assignment re-evaluates, including reassigning the same object.
                Evaluar();
            }
        }

        public ucEvaluacionIndividuo()
        {
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            var tabs = new TabControl { Dock = DockStyle.Fill };
            var tabCuantitativo = new TabPage("Evaluación cuantitativa");
            var tabCualitativo = new TabPage("Evaluación cualitativa");
            var arbolCuantitativo = new VirtualTree { Dock = DockStyle.Fill };
            var arbolCualitativo = new VirtualTree { Dock = DockStyle.Fill };
            // ManArbolInfra toma el editor universal de las cantidades en Editors[1]; Editors[0] edita texto.
            foreach (var arbol in new[] { arbolCuantitativo, arbolCualitativo })
            {
                arbol.Editors.Add(new CellEditor { Control = new TextBox() });
                arbol.Editors.Add(new CellEditor { Control = new Infralution.Controls.UniversalEditBox() });
            }
            tabCuantitativo.Controls.Add(arbolCuantitativo);
            tabCualitativo.Controls.Add(arbolCualitativo);
            tabs.TabPages.Add(tabCuantitativo);
            tabs.TabPages.Add(tabCualitativo);
            Controls.Add(tabs);
            Size = new Size(454, 447);
            // Returning here leaves both managers null, which Evaluar tolerates because it also
            // returns early at design time.
            if (_designMode) return;

            _manCuantitativo = new ManArbolEvaluacionIndividuo { HabilitarDragAndDrop = false, EsCuantitativo = true, Arbol = arbolCuantitativo };
            _manCualitativo = new ManArbolEvaluacionIndividuo { HabilitarDragAndDrop = false, EsCuantitativo = false, Arbol = arbolCualitativo };
        }

        /// <summary>
        /// Evalúa la ingesta (EvaluacionIndividuoUtil.EvaluarIngesta) y recarga los dos árboles.
        /// </summary>
        private void Evaluar()
        {
            if (_designMode || _evaluacionIngesta == null) return;

            // Runs before the managers take the nutrient lists below, so anything it stores in the
            // evaluation is in place when they read it.
            EvaluacionIndividuoUtil.EvaluarIngesta(_evaluacionIngesta);

            // Both managers receive the same evaluation and both lists; the EsCuantitativo value
            // set at construction is what tells them apart.
            foreach (var man in new[] { _manCuantitativo, _manCualitativo })
            {
                man.ReadOnly = _readOnly;
                man.EvaluacionIngesta = _evaluacionIngesta;
                man.NutEvaluacion = _evaluacionIngesta.NutrientesCuantitativos;
                man.NutrientesCualitativos = _evaluacionIngesta.NutrientesCualitativos;
                // Columns are reloaded before the rows are rebuilt, so the rebuild uses the
                // current column set.
                man.RecargarColumnas();
                man.RebuildAll(true);
            }
        }
    }
}
