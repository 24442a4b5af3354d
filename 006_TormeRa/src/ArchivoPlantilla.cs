/*
 * Holds a template file name together with its type prefix and derives a shorter display text from
 * them. The text is worked out on the first ToString call and then cached in Text, which
 * NombreCorto also returns.
 */
using System;
using System.Collections.Generic;

namespace TormeRa
{
    class ArchivoPlantilla
    {
        public String Archivo
        {
            get;set;
        }

        public String Tipo
        {
            get; set;
        }

        public String Text
        {
            get;set;
        }

        public String NombreCorto
        {
            get { return ToString(); }
        }

        public ArchivoPlantilla(String archivo, String tipo)
        {
            this.Archivo = archivo;
            this.Tipo = tipo;
        }



        public override string ToString()
        {
            // A Text set from outside, or one cached by an earlier call, is returned as is, so
            // later changes to Archivo or Tipo are not picked up.
            if(Text!=null)
            return Text;

            if(!VelvaTix.StrUtil.QuitarAcentos(Archivo.ToLower()).StartsWith(Tipo))
            {
                Text = Archivo;
                return Archivo;
            }

            // The prefix length of Tipo is removed, then spaces, then one leading dash and the
            // spaces after it. For example, Archivo "Menu - Lunes" with Tipo "menu" gives "Lunes".
            var resultado = System.Text.RegularExpressions.Regex.Replace(Archivo.Remove(0,Tipo.Length).Trim(), @"^-[\s]*", "");
            Text = resultado;
            return Text;
        }

        public static int ComparacionArchivo(Object x, Object y)
        {
            // Orders by Archivo using ordinal, case-sensitive comparison.
            return String.Compare((x as ArchivoPlantilla).Archivo, (y as ArchivoPlantilla).Archivo, StringComparison.Ordinal);
        }
    }
}
