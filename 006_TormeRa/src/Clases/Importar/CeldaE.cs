/*
 * Holds a cell value with its row and column, plus optional child cells and a last-row number.
 */
using System.Collections.Generic;

namespace TormeRa.Clases.Importar
{
    public class CeldaE 
    {

        public object Valor { get; set; }

        public int Fila { get; set; }

        public int Columna { get; set; }

        /// <summary>
        /// The constructor leaves this null until a caller assigns a list.
        /// </summary>
        public List<CeldaE> Hijos { get; set; }

        public int UltimaFila { get; set; }

        public CeldaE(object valor, int fila, int col)
        {
            Valor = valor;
            Fila = fila;
            Columna = col;
        }

    }
}
