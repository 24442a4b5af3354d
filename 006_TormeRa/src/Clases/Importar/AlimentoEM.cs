/*
 * Holds one food row read from an import sheet: its name, code, source, contractor, weight
 * settings and the sheet row it came from. GetCodAlmFuente turns the text code into a numeric food
 * code.
 */
using System.Collections.Generic;

namespace TormeRa.Clases.Importar
{
    public class AlimentoEM
    {
        public int Fila { get; set; }
        public string Nombre { get; set; }
        public string Codigo { get; set; }
        public string Fuente { get; set; }
        public string Contratista { get; set; }
        public bool UsarPersonalizados { get; set; }

        /// <summary>
        /// Starts empty. Entries are added after construction.
        /// </summary>
        public List<KeyValuePair<int, decimal>> Pesos { get; set; } = new List<KeyValuePair<int, decimal>>();
        public TipoPeso TipoPeso { get; set; }
        public string Descripcion { get; set; }

        public AlimentoEM(string nombre, string codigo, int fila, string contratista, string fuente, bool usarPersonalizados, TipoPeso tipoPeso)
        {
            Nombre = nombre;
            Codigo = codigo;
            Fila = fila;
            Contratista = contratista;
            Fuente = fuente;
            UsarPersonalizados = usarPersonalizados;
            TipoPeso = tipoPeso;
            
        }

        /// <summary>
        /// "0123" gives 123, while null, "" or "12a" give -1. A code that is literally "-1" also
        /// returns -1.
        /// </summary>
        public int GetCodAlmFuente()
        {
            if (Codigo == null)
            {
                return -1;
            }
            int result = 0;
            return int.TryParse(Codigo, out result) ? result : -1;
        }
    }
}
