/*
 * Models a served portion that is described either by a quantity in a household measure or by a
 * named portion text. Setting the quantity or the measure clears the name, while setting a
 * non-empty name resets the quantity to 1 and the measure to its default. Weight is derived as
 * quantity times the measure's weight. When a container is attached, changing the measure triggers
 * its validation and notification. Loading and saving through the parser cover only the measure.
 */
using System;
using System.ComponentModel;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;

namespace IxveLin.Clases.Porciones
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PorcionServida : Porcion
    {
        /// <summary>
        /// Readonly, so the setter and Copiar copy values into this instance instead of replacing
        /// it, and Medida always returns this same object.
        /// </summary>
        private readonly MedidaCasera _medida = new MedidaCasera();
        private CIAContenedorDieta _contenedor;

        private decimal _cantidad;
        private string _porcion;

        public PorcionServida()
        {
        }

        public PorcionServida(CIAContenedorDieta contenedor)
        {
            _contenedor = contenedor;
        }

        public override decimal Cantidad
        {
            get => _cantidad;
            set
            {
                _cantidad = value;
                // The name is cleared so that ToString shows the quantity in the measure instead
                // of a stale portion name.
                _porcion = "";
            }
        }

        [Browsable(false)]
        public CIAContenedorDieta Contenedor
        {
            get => _contenedor;
            set => _contenedor = value;
        }

        public override MedidaCasera Medida
        {
            get => _medida;
            set => SetMedidaCasera(value);
        }

        private void SetMedidaCasera(MedidaCasera value)
        {
            _medida.Copiar(value);
            _porcion = "";
            // Instances built with the parameterless constructor have no container until one is
            // assigned, so no notification is sent.
            if (_contenedor != null) Configuracion.ValidarNotificar(_contenedor, _contenedor.Notificar);
        }

        public string Porcion
        {
            get => _porcion;
            set
            {
                _porcion = value;
                if (string.IsNullOrEmpty(_porcion)) return;
                // Only a non-empty name resets quantity and measure; assigning null or "" leaves
                // them unchanged.
                _cantidad = 1;
                _medida.Default();
            }
        }

        public decimal Peso
        {
            // For example, quantity 2 with a measure weighing 50 gives 100, and setting 100 back
            // gives 2; a measure weight of zero makes the setter throw DivideByZeroException.
            get => _cantidad * Medida.Peso;
            set => _cantidad = value / Medida.Peso;
        }

        public void Deconstruct(out decimal cantidad, out MedidaCasera medida, out string porcion)
        {
            cantidad = _cantidad;
            // Hands out a fresh copy, so callers cannot change the internal measure through it.
            medida = new MedidaCasera();
            medida.Copiar(_medida);
            porcion = _porcion;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((PorcionServida) obj);
        }

        protected bool Equals(PorcionServida other)
        {
            // The name comparison ignores case, matching the comparer used in GetHashCode so that
            // equal objects hash alike.
            return Equals(_medida, other._medida) && _cantidad == other._cantidad &&
                   string.Equals(_porcion, other._porcion, StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = _medida != null ? _medida.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ _cantidad.GetHashCode();
                hashCode = (hashCode * 397) ^ (_porcion != null
                               ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(_porcion)
                               : 0);
                return hashCode;
            }
        }

        public void Cargar(CAttribParser parser)
        {
            // Quantity and name keep their current values.
            _medida.Cargar(parser);
        }

        public void Copiar(PorcionServida source)
        {
            _cantidad = source._cantidad;
            _porcion = source._porcion;
            // The measure's values are copied into the existing instance rather than sharing the
            // source's object.
            _medida.Copiar(source?.Medida);
        }

        public void Guardar(CAttribParser parser)
        {
            _medida.Guardar(parser);
        }

        public void RecalcularCantidad(decimal peso)
        {
            // Uses the same division as the Peso setter; for example, a weight of 150 with a
            // measure of 50 gives a quantity of 3.
            _cantidad = peso / Medida.Peso;
        }

        // Humanamente legible
        public override string ToString()
        {
            // Cuando haya nombres de la porción los mostramos
            if (!string.IsNullOrWhiteSpace(this.Porcion)) return this.Porcion;
            // Si no, mostramos la cantidad en la medida casera
            return this.Medida.FormatearCantidad(this.Cantidad);
        }
    }
}
