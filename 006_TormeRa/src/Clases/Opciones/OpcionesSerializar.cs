using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace TormeRa.Proxy
{
    /// <summary>
    /// Marca los campos de unas opciones que se guardan en su archivo XML.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SerializarAttribute : Attribute
    {
    }

    /// <summary>
    /// Opciones guardadas en un archivo XML (FullPath): un elemento por cada campo marcado con
    /// [Serializar], con el nombre del campo y su valor en texto invariante.
    /// </summary>
    public abstract class OpcionesSerializar
    {
        public abstract string FullPath { get; }

        private FieldInfo[] Campos => GetType()
            .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.IsDefined(typeof(SerializarAttribute), true)).ToArray();

        public void Serialize()
        {
            var raiz = new XElement(GetType().Name);
            foreach (var campo in Campos)
            {
                var valor = campo.GetValue(this);
                raiz.Add(new XElement(campo.Name, Convert.ToString(valor, CultureInfo.InvariantCulture) ?? ""));
            }
            var directorio = Path.GetDirectoryName(FullPath);
            if (!string.IsNullOrEmpty(directorio) && !Directory.Exists(directorio))
                Directory.CreateDirectory(directorio);
            new XDocument(raiz).Save(FullPath);
        }

        /// <summary>
        /// Sin archivo las opciones conservan sus valores por defecto.
        /// </summary>
        public void Deserialize()
        {
            if (!File.Exists(FullPath)) return;
            var raiz = XDocument.Load(FullPath).Root;
            if (raiz == null) return;
            foreach (var campo in Campos)
            {
                var elemento = raiz.Element(campo.Name);
                if (elemento == null) continue;
                var tipo = Nullable.GetUnderlyingType(campo.FieldType) ?? campo.FieldType;
                object valor = tipo.IsEnum
                    ? Enum.Parse(tipo, elemento.Value)
                    : Convert.ChangeType(elemento.Value, tipo, CultureInfo.InvariantCulture);
                campo.SetValue(this, valor);
            }
        }
    }
}
