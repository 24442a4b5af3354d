using System;

namespace IxveLin.Clases
{
    /// <summary>
    /// Objetivo de un nutriente: valor mínimo, máximo y la interpretación escrita por el usuario.
    /// Es una estructura: quien lo modifica debe volver a guardarlo en el diccionario.
    /// </summary>
    [Serializable]
    public struct Objetivo
    {
        public decimal Minimo { get; set; }
        public decimal Maximo { get; set; }
        public string Interpretacion { get; set; }
    }
}
