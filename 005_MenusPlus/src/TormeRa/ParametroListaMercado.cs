/*
 * Holds the parameters for one market-list report: identifying and delivery text fields, a supply
 * date range, a menus string that starts empty, and five coverage counts.
 */
using System;

namespace TormeRa
{
    public class ParametroListaMercado
    {
        public string Codigo;
        public string Municipio;
        public string CentroEducativo;
        public string Unidad;
        public string Celular;
        public string Direccion;
        public string Operador;
        public DateTime SuministroDesde;
        public DateTime SuminitroHasta;
        public string Alistamiento;
        public string Despacho;
        public string Menus = "";

        /// <summary>
        /// The array reference is readonly but its elements are not, and Covertura1 to Covertura5
        /// read and write indices 0 to 4 of it.
        /// </summary>
        public readonly int[] Covertura = new int[5];
        public int Covertura1 { get { return Covertura[0]; } set { Covertura[0] = value; } }
        public int Covertura2 { get { return Covertura[1]; } set { Covertura[1] = value; } }
        public int Covertura3 { get { return Covertura[2]; } set { Covertura[2] = value; } }
        public int Covertura4 { get { return Covertura[3]; } set { Covertura[3] = value; } }
        public int Covertura5 { get { return Covertura[4]; } set { Covertura[4] = value; } }
    }
}
