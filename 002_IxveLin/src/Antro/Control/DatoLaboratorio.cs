/*
 * Holds one laboratory result as parameter, value and interpretation, with display captions for
 * property editors, and ToString joins the three with hyphens.
 */
using System.ComponentModel;

namespace IxveLin.Antro.Control
{
    public class DatoLaboratorio
    {
        [DisplayName("Parámetro")]
        public string Parametro { get; set; }
        public string Valor { get; set; }
        [DisplayName("Interpretación")]
        public string Interpretacion { get; set; }

        public override string ToString()
        {
            return Parametro +"-"+ Valor +"-"+ Interpretacion;
        }
    }
}
