using System;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Avance de una carga: el índice del elemento en curso, o el total al empezar.
    /// </summary>
    public class IndiceEventArgs : EventArgs
    {
        public IndiceEventArgs(int indice)
        {
            Indice = indice;
        }

        public int Indice { get; }
    }
}
