/*
 * Row shape for one component in the cycle menu report, carrying identifiers, names, weights and
 * nutrient totals as settable properties, plus a composite ID and uppercase read-only copies of
 * the two weights.
 */
using System;
using System.Collections.Generic;


namespace MenusPlus.Reportes.Menus.CicloMinutas.Tipos
{
    public class Componente2
    {
        /// <summary>
        /// Starts at 200 unless a caller sets it.
        /// </summary>
        public decimal PesoCocido { get; set; } = 200;
        private List<ResumenRM> _resumenM;
        public Componente2(List<ResumenRM> resumenM)
        {
            _resumenM = resumenM;
        }
        public string ID
        {
            // Joins menu and component with a dash, e.g. MenuID 3 and ComponenteID 7 give "3-7".
            get { return String.Format("{0}-{1}", MenuID, ComponenteID); }
        }
        public int ComponenteId2 { get; set; }
        public string NombreComida { get; set; }
        public string NombreComponente { get; set; }
        public int MenuID { get; set; }
        public int ComponenteID { get; set; }
        public int TComidaID { get; set; }
        public string Nombre { get; set; }
        public string PorcionServida { get; set; }

        /// <summary>
        /// Read-only mirror of PesoCocido; PESO_BRUTO mirrors PesoBruto the same way.
        /// </summary>
        public decimal PESO_COCIDO { get { return PesoCocido; } }
        public decimal PesoBruto { get; set; }
        public decimal PESO_BRUTO { get { return PesoBruto; } }
        public decimal Calorias { get; set; }
        public decimal Proteinas { get; set; }
        public decimal Grasas { get; set; }
        public decimal CHO { get; set; }
        public decimal Calcio { get; set; }
        public decimal Hierro { get; set; }
        public decimal Vit_A { get; set; }
        public decimal Zinc { get; set; }
        public string NombreMenu { get; set; }
    }
}
