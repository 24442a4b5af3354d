/*
 * Holds one sex's micronutrient and macronutrient planning rows.
 */
using IxveLin.Clases.RIEN;
using System.Collections.Generic;

namespace TormeRa.Controles.RIEN
{
    public class InfoPlaneacionGenero
    {
        public List<InformacionPG> Informacion { get; set; }
        public List<MacroNut> InformacionMacro { get; set; }
    }
}
