/*
 * Holds a labelled number that displays as Descripcion(Valor), so Taza with 240 shows as
 * "Taza(240)", and saves and loads it through a CAttribParser.
 */
using VelvaTix;

namespace IxveLin.Clases
{
    public class DescripcionValor
    {
        public string Descripcion { get; set; }
        public double Valor { get; set; }

        public string Nombre => $"{Descripcion}({Valor})";

        public virtual void Guardar(CAttribParser parser)
        {
            parser.GuardarProp(Descripcion, nameof(Descripcion));
            // The explicit double-to-decimal cast throws OverflowException for NaN, for infinities
            // and for magnitudes beyond the decimal range.
            parser.GuardarProp((decimal)Valor, nameof(Valor));
        }

        public virtual void Cargar(CAttribParser parser)
        {
            Descripcion = parser.ReadString(nameof(Descripcion));
            Valor = (double)parser.ReadDouble(nameof(Valor));
        }

        public override string ToString()
        {
            return Nombre;
        }
    }
}
