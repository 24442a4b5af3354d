/*
 * Puts the anthropometric index tree above the growth graph and keeps the two in step. Setting
 * Control hands the person to both, and selecting an index in the tree makes it the graph's index
 * and redraws the graph. In the designer only the controls are built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using IxveLin.Antro;
using IxveLin.Antro.Indices;
using TormeRa.Clases.ValoracionAntro;

namespace TormeRa.Antro
{
    /// <summary>
    /// Valoración antropométrica de una visita: la lista de índices (puntaje z, percentil e
    /// interpretación) y la curva de crecimiento del índice seleccionado.
    /// </summary>
    public class ValoracionAntroControl : UserControl
    {
        /// <summary>
        /// Decided once in the constructor. When true, ManArbol stays null, no selection handler is
        /// attached, and Control and ActualizarGrafico skip all tree and graph work.
        /// </summary>
        private readonly bool _designMode;
        private ControlPersona _control;

        internal ManArbolIndicesAntro ManArbol { get; }

        internal ucGraficoAntro Grafico { get; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ControlPersona Control
        {
            get => _control;
            set
            {
                _control = value;
                if (_designMode) return;
                ManArbol.ControlPersona = value;
                Grafico.ControlPersona = value;
                // The previous person's selected index is cleared before the graph is redrawn.
                Grafico.Indice = null;
                ActualizarGrafico();
            }
        }

        public ValoracionAntroControl()
        {
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            var arbol = new VirtualTree { Dock = DockStyle.Top, Height = 260 };
            // El árbol de índices edita valores e interpretación con el segundo editor.
            arbol.Editors.Add(new CellEditor { Control = new UniversalEditBox() });
            arbol.Editors.Add(new CellEditor { Control = new UniversalEditBox() });
            Grafico = new ucGraficoAntro { Dock = DockStyle.Fill };
            // The Fill graph is added before the Top tree, so docking gives the tree its 260
            // pixels at the top and the graph the rest.
            Controls.Add(Grafico);
            Controls.Add(arbol);
            Size = new Size(504, 700);
            if (_designMode) return;

            ManArbol = new ManArbolIndicesAntro { HabilitarDragAndDrop = false, Arbol = arbol };
            arbol.SelectionChanged += (s, e) =>
            {
                // A selection that is not a DatoIndice, or no selection at all, sets the index to
                // null.
                Grafico.Indice = arbol.SelectedItem as DatoIndice;
                ActualizarGrafico();
            };
        }

        public void ActualizarGrafico()
        {
            if (_designMode) return;
            Grafico.Actualizar();
        }
    }
}
