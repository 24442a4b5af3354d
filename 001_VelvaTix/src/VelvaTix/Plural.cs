using System.Collections.Generic;
using System.Linq;

namespace VelvaTix
{
    /// <summary>
    /// Forza extensiones a convertir los nombre a plural
    /// </summary>
    /// <remarks>
    /// Para que sea más eficiente la carga en caché y además para que
    /// deje de ser necesaria la adición de un plural en el XML
    /// es necesaria esta clase para determinar el plural.
    /// </remarks>
    public static class Plural
    {
        /// <summary>
        /// Obtiene el plural de una frase
        /// </summary>
        /// <param name="cadena">Frase</param>
        /// <returns></returns>
        public static string PluralDe(this string cadena)
        {
            // A null phrase throws here. RemoveEmptyEntries collapses runs of spaces, so "  casa
            // roja " becomes "casas rojas", and a blank phrase gives an empty string.
            cadena = cadena.Trim();
            string[] palabras = cadena.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            var res = new List<string>();
            foreach (var p in palabras)
                res.Add(PluralPalabra(p));
            return string.Join(" ", res);
        }

        /// <summary>
        /// Obtiene el plural de una frase precedido de la cantidad y un espacio.
        /// </summary>
        /// <param name="cadena">Frase</param>
        /// <param name="cantidad">Cantidad a antecederse en la frase.</param>
        /// <returns>Frase con el plural precedido de la cantidad y un espacio.
        /// </returns>
        /// <example>
        /// var singular = "Partido Político";
        /// for (var i = 0; i &lt; 5; i++)
        /// {
        ///   WriteLine(singular.PluralDe(i));
        /// }
        /// // Se obtendrán las siguientes lineas:
        /// // 0 Partidos Políticos
        /// // 1 Partido Político
        /// // 2 Partidos Políticos
        /// // 3 Partidos Políticos
        /// // 4 Partidos Políticos
        ///
        /// </example>
        /// <remarks>
        /// En plurales de varias palabras la cantidad
        /// se anteponde antes de la última y se asume como el más simple.
        /// </remarks>
        public static string PluralDe(this string cadena, decimal cantidad)
        {
            string res = cadena;
            // Only exactly 1 keeps the singular: 0, 0.5, 2 and -1 all take the plural. The
            // singular comes back as given, while plural words come back in lower case.
            if (cantidad == 0 || cantidad != 1)
            {
                res = PluralDe(res);
            }
            // With a precision given, G drops trailing zeros, so 2.50m prints as "2.5". The
            // decimal separator follows the current culture.
            return string.Format("{0:G29} {1}", cantidad, res); // G29 el número en decimal, sin notación científica.
        }

        private static string PluralPalabra(string palabra)
        {
            // Lowercasing happens before matching, so "CAMIÓN" still hits the "ón" rule and
            // returns "camiones".
            palabra = palabra?.Trim()?.ToLower();
            if (string.IsNullOrWhiteSpace(palabra))
            {
                return "";
            }

            // Reglas de longitud de 3 caracteres
            if (palabra.Length > 2)
            {
                // Words of three or more letters that end in an accented vowel plus n drop the
                // accent: "camión" becomes "camiones". A two-letter "ón" skips this step and takes
                // the n rule below.
                var dosUltimasLetras = palabra.Substring(palabra.Length - 2);
                switch (dosUltimasLetras)
                {
                    case "ón":
                        return palabra.Substring(0, palabra.Length - 2) + "ones";

                    case "ín":
                        return palabra.Substring(0, palabra.Length - 2) + "ines";

                    case "án":
                        return palabra.Substring(0, palabra.Length - 2) + "anes";

                    case "én":
                        return palabra.Substring(0, palabra.Length - 2) + "enes";

                    case "ún":
                        return palabra.Substring(0, palabra.Length - 2) + "unes";
                }
            }

            // Regla de la última letra
            var ultimaLetra = palabra[palabra.Length - 1];
            switch (ultimaLetra)
            {
                case 'a':
                case 'e':
                case 'i':
                case 'o':
                case 'u':
                case 'á':
                case 'é':
                case 'ó':
                    return palabra + "s";

                // After d, j, l, n, r, s or y the word takes "es", so "red" gives "redes"; a final z
                // becomes "ces". Any other ending, including í and ú, takes only "s".
                case 'd':
                case 'j':
                case 'l':
                case 'n':
                case 'r':
                case 's':
                case 'y':
                    return palabra + "es";

                case 'z':
                    return palabra.Substring(0, palabra.Length - 1) + "ces";

                default:
                    return palabra + "s";
            }
        }

        /// <summary>
        /// Arma la frase de la forma "1 Palabra posfijo" o "0 Palabras posfijo"
        /// </summary>
        /// <param name="singular">Palabra en singular</param>
        /// <param name="valor">Cantidad a antepender</param>
        public static string ArmarPlural(this string singular, int valor, string posfijo = "", string plural = null)
        {
            // Every value except 1, including 0 and negatives, is plural. The posfijo always
            // follows a space, so ("casa", 3) gives "3 casas " with a trailing space.
            if (valor == 1)
            {
                return $"{valor} {singular} {posfijo}";
            }
            else if (plural != null)
            {
                return $"{valor} {plural} {posfijo}";
            }
            return $"{valor} {singular}s {posfijo}";
        }

        /// <summary>
        /// Arma la frase de la forma Palabra posfijo o Palabras posfijo
        /// </summary>
        /// <param name="singular">Palabra en singular</param>
        /// <param name="valor">1 Singular 0,2, etc. Plural</param>
        public static string ArmarPluralSinValor(this string singular, int valor, string posfijo = "", string plural = null)
        {
            if (valor == 1)
            {
                return singular + " " + posfijo;
            }
            else if (plural != null)
            {
                return plural + " " + posfijo;
            }
            return singular + "s " + posfijo;
        }

    }
}
