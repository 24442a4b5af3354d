// Stand-in for System.Windows.Forms.DataVisualization (DataPointCustomProperties), written from this program's callers.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Apariencia común de series y puntos, con las propiedades personalizadas "Nombre=Valor"
    /// (p. ej. "PieLabelStyle=Outside, DoughnutRadius=60").
    /// </summary>
    public class DataPointCustomProperties : ChartNamedElement
    {
        private readonly Dictionary<string, string> _propiedades = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public string Label { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string AxisLabel { get; set; } = "";

        public string this[string name]
        {
            get { return _propiedades.TryGetValue(name, out var valor) ? valor : null; }
            set
            {
                if (value == null) _propiedades.Remove(name);
                else _propiedades[name] = value;
            }
        }

        public string CustomProperties
        {
            get { return string.Join(", ", _propiedades.Select(p => p.Key + "=" + p.Value)); }
            set
            {
                _propiedades.Clear();
                foreach (var par in (value ?? "").Split(','))
                {
                    var partes = par.Split(new[] { '=' }, 2);
                    if (partes.Length == 2 && partes[0].Trim().Length > 0)
                        _propiedades[partes[0].Trim()] = partes[1].Trim();
                }
            }
        }
    }
}
