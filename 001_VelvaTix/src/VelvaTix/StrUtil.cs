using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using VCLClasses;

namespace VelvaTix
{
    /// <summary>
    /// Utilidades de cadenas de texto
    /// </summary>
    public static class StrUtil
    {
        /// <summary>
        /// Marca que reemplaza los saltos de línea al guardar un texto en una sola línea.
        /// </summary>
        private const string MarcaEnter = "\\n";

        /// <summary>
        /// Convierte una cadena a entero; si está vacía o no es un entero retorna el valor por defecto.
        /// </summary>
        public static int ToIntDef(this string cadena, int def)
        {
            int valor;
            if (int.TryParse(cadena, NumberStyles.Integer, CultureInfo.InvariantCulture, out valor))
            {
                return valor;
            }
            return def;
        }

        /// <summary>
        /// Convierte una cadena a booleano: "true"/"false" o un entero (0 es falso, otro valor verdadero);
        /// cualquier otro texto retorna el valor por defecto.
        /// </summary>
        public static bool ToBoolDef(this string cadena, bool def)
        {
            bool valor;
            if (bool.TryParse(cadena?.Trim(), out valor))
            {
                return valor;
            }
            int numero;
            if (int.TryParse(cadena, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
            {
                return numero != 0;
            }
            return def;
        }

        /// <summary>
        /// Reemplaza los saltos de línea por una marca para guardar el texto en una sola línea.
        /// </summary>
        public static string SinEnter(this string cadena)
        {
            if (cadena == null)
            {
                return null;
            }
            return cadena.Replace("\r\n", MarcaEnter).Replace("\n", MarcaEnter).Replace("\r", MarcaEnter);
        }

        /// <summary>
        /// Restaura los saltos de línea que SinEnter reemplazó.
        /// </summary>
        public static string ConEnter(this string cadena)
        {
            if (cadena == null)
            {
                return null;
            }
            return cadena.Replace(MarcaEnter, "\r\n");
        }

        /// <summary>
        /// Llena la lista con las cadenas del texto separado por comas; un texto vacío la deja vacía.
        /// </summary>
        public static void AsignarCommaText(TStrings lista, string texto)
        {
            lista.CommaText = texto ?? "";
        }

        public static string ExtraerCommaText(TStrings lista)
        {
            return lista.CommaText;
        }

        public static string ToCommaText(TStrings lista)
        {
            return lista?.CommaText;
        }

        /// <summary>
        /// Copia las entradas nombre=valor de una sección en la lista.
        /// </summary>
        public static void LeerSeccion(TStrings lista, NameValueCollection seccion)
        {
            foreach (string nombre in seccion.AllKeys)
            {
                lista.Values(nombre, seccion[nombre]);
            }
        }

        /// <summary>
        /// Compara dos cadenas; con ignorarMayusculas no distingue mayúsculas ni acentos.
        /// </summary>
        public static bool Comparar(this string a, string b, bool ignorarMayusculas = false)
        {
            if (!ignorarMayusculas)
            {
                return string.Equals(a, b);
            }
            return string.Compare(a, b, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;
        }

        /// <summary>
        /// Indica si el texto contiene la cadena, sin distinguir mayúsculas ni acentos.
        /// </summary>
        public static bool Contiene(this string texto, string cadena)
        {
            if (texto == null || cadena == null)
            {
                return false;
            }
            return CultureInfo.CurrentCulture.CompareInfo.IndexOf(texto, cadena, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
        }

        /// <summary>
        /// Forma base de un nombre para compararlo: sin espacios sobrantes y en minúsculas.
        /// </summary>
        public static string GetStringBase(this string cadena)
        {
            if (cadena == null)
            {
                return "";
            }
            return string.Join(" ", Palabras(cadena)).ToLower();
        }

        /// <summary>
        /// Las palabras del texto separadas por espacios; null si el texto es null.
        /// </summary>
        public static string[] Palabras(this string cadena)
        {
            if (cadena == null)
            {
                return null;
            }
            return cadena.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Quita tildes y diéresis: "Azúcar" da "Azucar".
        /// </summary>
        public static string QuitarAcentos(this string cadena)
        {
            if (cadena == null)
            {
                return null;
            }
            var sb = new StringBuilder();
            foreach (var c in cadena.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Reemplaza el primer espacio por un salto de línea; un espacio inicial no se reemplaza.
        /// </summary>
        public static string RemplazarPrimerEspacio(this string cadena)
        {
            var indice = cadena?.IndexOf(' ') ?? -1;
            if (indice > 0)
            {
                var nueva = new StringBuilder(cadena);
                nueva[indice] = '\n';
                return nueva.ToString();
            }
            return cadena;
        }

        /// <summary>
        /// Limpia un texto de búsqueda antes de usarlo en una consulta: quita caracteres de control
        /// y los que tienen significado en SQL (; % [ ] "), y los espacios de los extremos.
        /// </summary>
        public static string ValidarTextoSql(this string texto)
        {
            if (texto == null)
            {
                return null;
            }
            var sb = new StringBuilder();
            foreach (var c in texto)
            {
                if (char.IsControl(c) || c == ';' || c == '%' || c == '[' || c == ']' || c == '"')
                {
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString().Trim();
        }
    }
}
