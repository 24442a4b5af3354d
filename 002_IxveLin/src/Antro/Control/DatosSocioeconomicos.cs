/*
 * A module named "Datos Socioeconómicos" that saves and loads only the base-class summary, through
 * GuardarResumen and CargarResumen, and adds no fields of its own.
 */
using VelvaTix;

namespace IxveLin.Antro.Control
{
    public class DatosSocioeconomicos : ModuloAntro
    {
        public DatosSocioeconomicos()
            : base()
        {
            FNombre = "Datos Socioeconómicos";
        }
        public override void GuardarControl(CAttribParser parser)
        {
            GuardarResumen(parser);
        }
        public override void CargarControl(CAttribParser parser)
        {
            CargarResumen(parser);
        }
    }
}
