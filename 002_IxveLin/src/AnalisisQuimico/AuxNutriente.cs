/*
 * Holds a nutrient's Nombre and Valor as strings; ToString returns Valor, and both properties are
 * hidden from property browsing.
 */
using System.ComponentModel;

namespace IxveLin.AnalisisQuimico
{
    public class AuxNutriente { 

       
        [ReadOnly(true),Browsable(false)]
        public string Valor { get; set; }
        [Browsable(false)]
        public string Nombre { get; set; }
        public override string ToString()
        {
            return Valor;
        }
    }
}
