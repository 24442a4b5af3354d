using System.Collections.Generic;

namespace TormeRa.Controles
{
    /// <summary>
    /// Recomendaciones guardadas por el usuario con un nombre (archivo Recomendaciones.xml).
    /// </summary>
    public class ConfigRecomendaciones
    {
        public string Nombre { get; set; }

        public List<KeyValueRecomendacion<int, IxveLin.Clases.Objetivo>> Recomendaciones { get; set; } = new List<KeyValueRecomendacion<int, IxveLin.Clases.Objetivo>>();

        public override string ToString() => Nombre;
    }

    /// <summary>
    /// Par clave y valor que el serializador XML puede escribir y leer.
    /// </summary>
    public class KeyValueRecomendacion<TKey, TValue>
    {
        public TKey Key { get; set; }

        public TValue Value { get; set; }

        public KeyValueRecomendacion() { }

        public KeyValueRecomendacion(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }
    }
}
