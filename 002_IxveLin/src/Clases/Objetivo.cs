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

        /// <summary>
        /// Suma mínimos y máximos; la interpretación es la del primero.
        /// </summary>
        public static Objetivo operator +(Objetivo a, Objetivo b)
        {
            return new Objetivo { Minimo = a.Minimo + b.Minimo, Maximo = a.Maximo + b.Maximo, Interpretacion = a.Interpretacion };
        }
    }
}
