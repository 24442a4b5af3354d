using System;
using System.Collections.Generic;
using VelvaTix;

namespace IxveLin.Modelos
{
    /// <summary>
    /// Medida casera: nombre de la medida y su peso en gramos. Por defecto es el gramo.
    /// </summary>
    public class MedidaCasera
    {
        public const string MedidaPorDefecto = "gramo";

        public MedidaCasera()
        {
            Default();
        }

        public MedidaCasera(string medida, decimal peso)
        {
            Medida = medida;
            Peso = peso;
        }

        public string Medida { get; set; }

        public decimal Peso { get; set; }

        /// <summary>
        /// Nombre con el peso, p. ej. "taza (250 g)".
        /// </summary>
        public string Nombre => $"{Medida} ({MathUtil.RedondearPeso(Peso)} g)";

        public void Default()
        {
            Medida = MedidaPorDefecto;
            Peso = 1M;
        }

        public void Copiar(MedidaCasera origen)
        {
            if (origen == null)
            {
                Default();
                return;
            }
            Medida = origen.Medida;
            Peso = origen.Peso;
        }

        /// <summary>
        /// Cantidad en esta medida, p. ej. 2 y "taza" dan "2 taza".
        /// </summary>
        public string FormatearCantidad(decimal cantidad) =>
            $"{MathUtil.RedondearPeso(cantidad)} {Medida}";

        /// <summary>
        /// Un peso en gramos expresado en esta medida; 500 g con una taza de 250 g dan "2 taza".
        /// </summary>
        public string Formatear(decimal peso) =>
            Peso == 0 ? FormatearCantidad(0) : FormatearCantidad(peso / Peso);

        public void Cargar(CAttribParser datos)
        {
            Medida = datos.ReadString("MedidaCasera", MedidaPorDefecto);
            Peso = datos.ReadDouble("PesoMedidaCasera", 1M);
        }

        public void Guardar(CAttribParser datos)
        {
            datos.WriteString("MedidaCasera", Medida, MedidaPorDefecto);
            datos.SetValue("PesoMedidaCasera", Peso, 1M);
        }

        public override bool Equals(object obj) =>
            obj is MedidaCasera otra && string.Equals(Medida, otra.Medida, StringComparison.InvariantCultureIgnoreCase) && Peso == otra.Peso;

        public override int GetHashCode() =>
            ((Medida == null ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(Medida)) * 397) ^ Peso.GetHashCode();

        public override string ToString() => Nombre;
    }

    public class ListaMedidaCasera : List<MedidaCasera>
    {
    }
}
