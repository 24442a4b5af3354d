// Stand-in for the IniFiles.Net library (CMemIni), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;

namespace IniFiles.Net
{
    /// <summary>
    /// An ini file held in memory: sections in the order they were added, each a
    /// NameValueCollection of keys. Section and key names are case-insensitive.
    /// </summary>
    public class CMemIni
    {
        public Dictionary<string, NameValueCollection> values =
            new Dictionary<string, NameValueCollection>(StringComparer.OrdinalIgnoreCase);

        public CMemIni()
        {
        }

        /// <summary>Opens the file when it exists; a missing file gives an empty ini.</summary>
        public CMemIni(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                LoadFromFile(fileName);
            }
        }

        public void LoadFromFile(string fileName)
        {
            LoadFromString(File.ReadAllText(fileName, Encoding.UTF8));
        }

        /// <summary>
        /// Replaces the contents with the text's "[section]" and "key=value" lines. Blank lines and
        /// lines starting with ';' are skipped; only the first '=' splits a line, and a line without
        /// '=' is a key with an empty value. Lines before the first section are ignored.
        /// </summary>
        public void LoadFromString(string text)
        {
            values.Clear();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            NameValueCollection seccion = null;
            foreach (string linea0 in text.Split('\n'))
            {
                string linea = linea0.TrimEnd('\r');
                string recortada = linea.Trim();
                if (recortada.Length == 0 || recortada.StartsWith(";"))
                {
                    continue;
                }
                if (recortada.StartsWith("[") && recortada.EndsWith("]"))
                {
                    seccion = GetSeccion(recortada.Substring(1, recortada.Length - 2), true);
                    continue;
                }
                if (seccion == null)
                {
                    continue;
                }
                linea = linea.TrimStart();
                int igual = linea.IndexOf('=');
                if (igual < 0)
                {
                    seccion.Set(linea.Trim(), "");
                }
                else
                {
                    seccion.Set(linea.Substring(0, igual).Trim(), linea.Substring(igual + 1));
                }
            }
        }

        public void SaveToFile(string fileName)
        {
            File.WriteAllText(fileName, SaveToString(), Encoding.UTF8);
        }

        public string SaveToString()
        {
            var sb = new StringBuilder();
            foreach (var par in values)
            {
                sb.Append('[').Append(par.Key).Append(']').Append("\r\n");
                NameValueCollection claves = par.Value;
                if (claves != null)
                {
                    foreach (string clave in claves.AllKeys)
                    {
                        sb.Append(clave).Append('=').Append(claves[clave]).Append("\r\n");
                    }
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        public bool SectionExists(string section)
        {
            return values.ContainsKey(section);
        }

        /// <summary>A copy of the section's keys and values; empty when the section is missing.</summary>
        public NameValueCollection ReadSectionNamesAndValues(string section)
        {
            NameValueCollection seccion = GetSeccion(section, false);
            return seccion == null ? new NameValueCollection() : new NameValueCollection(seccion);
        }

        /// <summary>
        /// Writes every "name=value" line of the list into the section, creating the section even
        /// when the list is empty.
        /// </summary>
        public void WriteSectionValues(string section, IEnumerable lineas)
        {
            NameValueCollection seccion = GetSeccion(section, true);
            if (lineas == null)
            {
                return;
            }
            foreach (object item in lineas)
            {
                string linea = item?.ToString();
                if (string.IsNullOrEmpty(linea))
                {
                    continue;
                }
                int igual = linea.IndexOf('=');
                if (igual < 0)
                {
                    seccion.Set(linea, "");
                }
                else
                {
                    seccion.Set(linea.Substring(0, igual), linea.Substring(igual + 1));
                }
            }
        }

        public string ReadString(string section, string ident, string defaultValue)
        {
            NameValueCollection seccion = GetSeccion(section, false);
            string valor = seccion?[ident];
            return valor ?? defaultValue;
        }

        public void WriteString(string section, string ident, string value)
        {
            GetSeccion(section, true).Set(ident, value ?? "");
        }

        public int ReadInteger(string section, string ident, int defaultValue = 0)
        {
            string valor = ReadString(section, ident, null);
            if (valor == null)
            {
                return defaultValue;
            }
            valor = valor.Trim();
            if (int.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n))
            {
                return n;
            }
            if (valor.StartsWith("0x", StringComparison.OrdinalIgnoreCase) &&
                int.TryParse(valor.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out n))
            {
                return n;
            }
            return defaultValue;
        }

        public void WriteInteger(string section, string ident, int value)
        {
            WriteString(section, ident, value.ToString(CultureInfo.InvariantCulture));
        }

        public double ReadFloat(string section, string ident, double defaultValue)
        {
            string valor = ReadString(section, ident, null);
            if (valor != null &&
                double.TryParse(valor.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
            {
                return d;
            }
            return defaultValue;
        }

        public void WriteFloat(string section, string ident, double value)
        {
            WriteString(section, ident, value.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>Booleans are stored as "1"/"0"; any other integer but 0, or "true", reads as true.</summary>
        public bool ReadBool(string section, string ident, bool defaultValue)
        {
            string valor = ReadString(section, ident, null);
            if (valor == null)
            {
                return defaultValue;
            }
            if (bool.TryParse(valor.Trim(), out bool b))
            {
                return b;
            }
            return ReadInteger(section, ident, defaultValue ? 1 : 0) != 0;
        }

        public void WriteBool(string section, string ident, bool value)
        {
            WriteString(section, ident, value ? "1" : "0");
        }

        private NameValueCollection GetSeccion(string section, bool crear)
        {
            if (values.TryGetValue(section, out NameValueCollection seccion) && seccion != null)
            {
                return seccion;
            }
            if (!crear)
            {
                return null;
            }
            seccion = new NameValueCollection();
            values[section] = seccion;
            return seccion;
        }
    }
}
