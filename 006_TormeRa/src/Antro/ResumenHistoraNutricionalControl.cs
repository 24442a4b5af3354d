using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvleLia;
using IxveLin.Antro;

namespace TormeRa.Antro
{
    /// <summary>
    /// Resumen de la historia nutricional de una visita (información médica, datos
    /// socioeconómicos, alimentación y antropometría) con su diagnóstico nutricional.
    /// </summary>
    public class ResumenHistoraNutricionalControl : UserControl
    {
        private ControlPersona _visita;
        internal ucMemo memoInfoMedica;
        internal ucMemo memoDatosS;
        internal ucMemo memoAlimentacion;
        internal ucMemo memoAntropometria;
        internal ucMemo memoDiagnostico;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ControlPersona Visita
        {
            get => _visita;
            set
            {
                _visita = value;
                Recargar();
            }
        }

        public ResumenHistoraNutricionalControl()
        {
            ucMemo Seccion(string titulo, string propiedad)
            {
                var memo = new ucMemo { Dock = DockStyle.Top, Height = 100, Propiedad = propiedad };
                // Dock Top apila en orden inverso, así que el memo va antes que su título.
                Controls.Add(memo);
                Controls.Add(new Label { Text = titulo, Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold) });
                return memo;
            }
            memoDiagnostico = Seccion("Diagnóstico nutricional", "DiagnosticoNutricional");
            memoAntropometria = Seccion("Evaluación antropométrica", "Resumen");
            memoAlimentacion = Seccion("Evaluación alimentaria", "Resumen");
            memoDatosS = Seccion("Datos socioeconómicos", "Resumen");
            memoInfoMedica = Seccion("Información médica", "Resumen");
            AutoScroll = true;
            Size = new Size(433, 710);
        }

        /// <summary>
        /// Vuelve a leer de la visita cada resumen y el diagnóstico.
        /// </summary>
        public void Recargar()
        {
            memoInfoMedica.Objeto = _visita?.InformacionMedica;
            memoDatosS.Objeto = _visita?.DatosSocioeconomicos;
            memoAlimentacion.Objeto = _visita?.EvaluacionIngesta;
            memoAntropometria.Objeto = _visita?.ValoracionAntro;
            memoDiagnostico.Objeto = _visita;
        }
    }
}
