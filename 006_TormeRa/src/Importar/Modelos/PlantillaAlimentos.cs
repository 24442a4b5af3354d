/*
 * Holds one import setting set for food data: a file path, a starting row, a set of int settings
 * and a list of nutrient and column pairs.
 */
using System.Collections.Generic;
using IxveLin.Modelos;

namespace TormeRa.Importar.Modelos
{
    public class PlantillaAlimentos
    {
        public string RutaArchivo { get; set; }
        public int FilaInicial { get; set; }
        public int Nombre { get; set; }
        public int CodigoAlimento { get; set; }
        public int Descripcion { get; set; }
        public int Fecha { get; set; }
        public int Precio { get; set; }
        public int UnidadCompra { get; set; }
        public int ParteComestible { get; set; }
        public int PorOperatividad { get; set; }
        public int Proteina { get; set; }
        public int Grasa { get; set; }
        public int Fuente { get; set; }
        public int CodAlmFuente { get; set; }
        public int NombreUnidadCompra { get; set; }
        public int PatronMedida { get; set; }
        public int Marca { get; set; }
        public int Presentacion { get; set; }
        public int Embalaje { get; set; }
        public int MetodoCoccion { get; set; }
        public int FactorCocido { get; set; }
        /// <summary>
        /// This defaults to null, not an empty list, so code that adds to it must create the list
        /// first.
        /// </summary>
        public List<NutrienteColumna> Nutrientes { get; set; }
    }

    public class NutrienteColumna
    {
        /// <summary>
        /// A plain pair of public int fields, both 0 until assigned.
        /// </summary>
        public int Nutriente, Columna;
    }
}
