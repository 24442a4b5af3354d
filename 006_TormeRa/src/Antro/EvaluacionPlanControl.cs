/*
 * Shows four free-text memo fields for a visit's plan evaluation, each tied by property name to a
 * ControlPersona. The constructor fixes which property each memo edits, setting Visita hands the
 * same object to every memo, and Recargar asks each one to refresh from it.
 */
using IxveLin.Antro;
using EvleLia;
using System.ComponentModel;
using System.Windows.Forms;

namespace TormeRa.Antro
{
    public partial class EvaluacionPlanControl : UserControl
    {
        private ControlPersona _visita;
        /// <summary>
        /// Filled only at run time; these are the four memos that Visita and Recargar loop over.
        /// </summary>
        private ucMemo[] _resumenes;
        private bool _designMode;
        public EvaluacionPlanControl()
        {
            this.InitializeComponent();
            this._designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (this._designMode) return;

            this._resumenes = new[]
            {
                this.memoDificultades, this.memoMotivacion, this.memoAlimentosNoRegistrados, this.memoProgresos
            };

            // nameof does not evaluate Visita, so its null value here does not matter; each name
            // is checked against ControlPersona at compile time.
            this.memoDificultades.Propiedad = nameof(this.Visita.DificultadesPlan);
            this.memoMotivacion.Propiedad = nameof(this.Visita.MotivacionPlan);
            this.memoAlimentosNoRegistrados.Propiedad = nameof(this.Visita.AlimentosNoRegistradosPlan);
            this.memoProgresos.Propiedad = nameof(this.Visita.ProgresosPlan);
        }

        [Browsable(false)]
        internal ControlPersona Visita
        {
            get { return this._visita; }
            set
            {
                this._visita = value;
                foreach (var resumen in this._resumenes)
                {
                    resumen.Objeto = value;
                }
            }
        }

        public void Recargar()
        {
            foreach (var item in this._resumenes)
            {
                item.Recargar();
            }
        }
    }
}
