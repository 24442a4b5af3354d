/*
 * Gives typed access to the name=value entries of a TStringList. Each reader fetches the raw text
 * with Values(attrib) and returns the caller's default, or null, when that text is empty;
 * otherwise it converts the text with the invariant culture and falls back to the default if
 * conversion throws. Each writer turns its value into invariant text and stores it with
 * Values(attrib, text). Overloads that take a default skip storing when the value equals it, so a
 * reader given the same default still gets that value back. Dates are kept in two formats: culture
 * text through SetValue/GetValue and tick counts through GuardarProp/CargarProp, so a date must be
 * read by the partner of the method that wrote it.
 */
using System;
using System.Globalization;
using VCLClasses;

namespace VelvaTix
{
    /// <summary>
    /// Holds no state of its own; every member reads or writes through the inherited Values.
    /// </summary>
    public class CAttribParser : TStringList, IDisposable
    {

        /// <summary>
        /// Raw string access with no conversion; the GuardarProp overloads write through this
        /// setter.
        /// </summary>
        public string this[string attrib]
        {
            get
            {
                return Values(attrib);
            }
            set
            {
                Values(attrib, value);
            }
        }

        /// <summary>
        /// Returns decimal despite its name. Example: "12.50" gives 12.50m, while missing, empty or
        /// unparsable text such as "abc" gives def.
        /// </summary>
        public decimal ReadDouble(string attrib, decimal def = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(Values(attrib)))
                {
                    return def;
                }
                return Convert.ToDecimal(Values(attrib), CultureInfo.InvariantCulture);
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// Unlike ReadDouble, an absent or unparsable value gives null, so callers can tell it
        /// apart from zero. GuardarProp(decimal?) stores null as an empty string, which comes back
        /// here as null.
        /// </summary>
        public decimal? ReadDecimal(string attrib)
        {
            try
            {
                if (string.IsNullOrEmpty(Values(attrib)))
                {
                    return null;
                }

                return Convert.ToDecimal(Values(attrib), CultureInfo.InvariantCulture);
            }
            catch
            {
                return null;
            }

        }

        public int ReadInt(string attrib, int def = 0)
        {
            return StrUtil.ToIntDef(Values(attrib), def);
        }

        public string ReadString(string attrib, string def = "")
        {
            var valor = Values(attrib);
            return (string.IsNullOrEmpty(valor)) ? def : valor;
        }

        /// <summary>
        /// The value is read as an integer, and any nonzero number means true. Example: "1" gives
        /// true, "0" gives false, and a missing key gives def, because def is passed to ReadInt as
        /// 1 or 0.
        /// </summary>
        public bool ReadBool(string attrib, bool def)
        {
            return Convert.ToBoolean(ReadInt(attrib, Convert.ToInt32(def)));
        }

        /// <summary>
        /// Clears the target first, so a missing Count entry leaves it empty. For attrib "Tags"
        /// with TagsCount=2, it adds the values of Tags_0 and Tags_1 in that order.
        /// </summary>
        public void ReadStrings(string attrib, TStrings strings)
        {
            strings.Clear();
            int count = StrUtil.ToIntDef(Values(attrib + "Count"), 0);
            for (int i = 0; i < count; i++)
            {
                strings.Add(Values(attrib + "_" + i.ToString()));
            }
        }

        public decimal GetValue(string attrib, decimal def)
        {
            try
            {
                var valor = Values(attrib);
                if (string.IsNullOrEmpty(valor))
                {
                    return def;
                }
                return Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
            }
            catch
            {
                return def;
            }
        }

        public string GetValue(string attrib, string def)
        {
            var valor = Values(attrib);
            return (string.IsNullOrEmpty(valor)) ? def : valor;
        }

        /// <summary>
        /// Parses invariant culture date text as written by SetValue(DateTime). A tick count stored
        /// by GuardarProp(DateTime) is not date text, so Convert.ToDateTime throws on it and def is
        /// returned.
        /// </summary>
        public DateTime GetValue(string attrib, DateTime def)
        {
            try
            {
                var valor = Values(attrib);
                if (string.IsNullOrEmpty(valor))
                {
                    return def;
                }
                return Convert.ToDateTime(valor, CultureInfo.InvariantCulture);
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// Obtiene un valor entero y si falla retorna el valor que se especifica
        /// </summary>
        public int GetValue(string attrib, int def)
        {
            return StrUtil.ToIntDef(Values(attrib), def);
        }

        public double GetValue(string attrib, double def)
        {
            try
            {
                var valor = Values(attrib);
                if (string.IsNullOrEmpty(valor))
                {
                    return def;
                }

                return Convert.ToDouble(valor, CultureInfo.InvariantCulture);
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// Unlike ReadBool, which goes through ReadInt, this overload leaves the accepted text to
        /// StrUtil.ToBoolDef.
        /// </summary>
        public bool GetValue(string attrib, bool def)
        {
            return StrUtil.ToBoolDef(Values(attrib), def);
        }

        /// <summary>
        /// Lee un valor del tipo indicado; si falta o no se puede convertir retorna el valor por defecto.
        /// </summary>
        public T GetValue<T>(string attrib, T def)
        {
            try
            {
                var valor = Values(attrib);
                if (string.IsNullOrEmpty(valor))
                {
                    return def;
                }
                // Booleans take the same path as GetValue(string, bool), because
                // Convert.ChangeType turns a string into a bool only when it reads "True" or
                // "False".
                if (typeof(T) == typeof(bool))
                {
                    return (T)(object)StrUtil.ToBoolDef(valor, (bool)(object)def);
                }
                // Any conversion that throws, such as "abc" for an int, ends in the catch and
                // returns def.
                return (T)Convert.ChangeType(valor, typeof(T), CultureInfo.InvariantCulture);
            }
            catch
            {
                return def;
            }
        }


        /// <summary>
        /// Escribe un valor entero
        /// </summary>
        public void WriteInt(string attrib, int val)
        {
            Values(attrib, val.ToString());
        }

        /// <summary>
        /// Escribe una cadena de texto
        /// </summary>
        public void WriteString(string attrib, string val)
        {
            Values(attrib, val);
        }

        public void WriteString(string attrib, string val, string def)
        {
            // When val equals def nothing is written, so the key keeps its earlier value or stays
            // absent.
            if (!string.Equals(val, def))
            {
                Values(attrib, val);
            }
        }

        public void WriteStringNotNull(string attrib, string val)
        {
            if (string.IsNullOrEmpty(val))
                return;

            Values(attrib, val);
        }
        /// <summary>
        /// Escribe un valor booleano
        /// </summary>
        public void WriteBool(string attrib, bool val)
        {
            // Stored as "1" or "0", the form that ReadBool reads back through ReadInt.
            Values(attrib, Convert.ToInt32(val).ToString());
        }

        public void WriteBool(string attrib, bool val, bool def)
        {
            if (val != def)
            {
                Values(attrib, Convert.ToInt32(val).ToString());
            }
        }

        /// <summary>
        /// Escribe una lista de cadenas de texto
        /// </summary>
        public void WriteStrings(string attrib, TStrings strings)
        {
            var count = strings.Count;
            // The Count entry bounds what ReadStrings reads. Numbered entries left over from an
            // earlier, longer list are not removed, but they are no longer read back.
            Values(attrib + "Count", count.ToString());
            for (var i = 0; i < count; i++)
            {
                Values(attrib + "_" + i.ToString(), strings[i]);
            }
        }

        public void SetValue(string attrib, decimal val)
        {
            Values(attrib, val.ToString(CultureInfo.InvariantCulture));
        }

        public void SetValue(string attrib, decimal val, decimal def)
        {
            if (val != def)
            {
                Values(attrib, val.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void SetValue(string attrib, double val)
        {
            Values(attrib, val.ToString(CultureInfo.InvariantCulture));
        }

        public void SetValue(string attrib, double val, double def)
        {
            if (!val.Equals(def))
            {
                Values(attrib, val.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void SetValue(string attrib, DateTime val)
        {
            // The invariant general format keeps whole seconds only, so GetValue(DateTime) reads
            // back a value without its fractional seconds or its Kind.
            Values(attrib, val.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A null value writes nothing and leaves any existing entry as it was.
        /// </summary>
        public void SetValue(string attrib, decimal? valor)
        {
            if (valor != null)
                Values(attrib, (valor != null) ? ((decimal)valor).ToString(CultureInfo.InvariantCulture) : string.Empty);
        }


        /// <summary> 
        /// Guarda entero como string 
        /// </summary>
        public void GuardarProp(int valor, string prop, int defecto = 0)
        {
            if (valor != defecto)
            {
                this[prop] = valor.ToString();
            }
        }

        public void GuardarProp(string valor, string prop)
        {
            if (!string.IsNullOrEmpty(valor))
            {
                this[prop] = valor;
            }
        }

        public void GuardarProp(string valor, string prop, string def)
        {
            if (!string.Equals(valor, def))
            {
                this[prop] = valor;
            }
        }

        public void GuardarProp(decimal valor, string prop)
        {
            this[prop] = valor.ToString(CultureInfo.InvariantCulture);
        }

        public void GuardarProp(decimal valor, string prop, decimal def)
        {
            if (valor != def)
            {
                this[prop] = valor.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Unlike SetValue(decimal?), null is written as an empty string, which overwrites any
        /// earlier value.
        /// </summary>
        public void GuardarProp(decimal? valor, string prop)
        {
            if (valor != null)
            {
                this[prop] = ((decimal)valor).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                this[prop] = "";
            }
        }

        public void GuardarProp(double valor, string prop)
        {
            this[prop] = valor.ToString(CultureInfo.InvariantCulture);
        }

        public void GuardarProp(DateTime valor, string prop)
        {
            // Storing the tick count round-trips the exact instant, but DateTime.Kind is not
            // stored.
            this[prop] = valor.Ticks.ToString(CultureInfo.InvariantCulture);
        }

        public void GuardarProp(DateTime? valor, string prop)
        {
            // A null value leaves the entry untouched, unlike the decimal? overload, which blanks
            // it.
            if (valor != null)
                this[prop] = ((DateTime)valor).Ticks.ToString(CultureInfo.InvariantCulture);
        }

        public void CargarProp(ref string cadena, string prop)
        {
            cadena = this.ReadString(prop, "");
        }

        public void CargarProp(ref decimal valor, string prop)
        {
            // A missing or unparsable value loads as 0.
            valor = this.ReadDouble(prop, 0);
        }

        public void CargarProp(ref int valor, string prop, int defecto = 0)
        {
            valor = this.ReadInt(prop, defecto);
        }

        /// <summary>
        /// defecto is a tick count, so the default of 0 yields DateTime.MinValue. A parseable tick
        /// count outside DateTime's range makes the constructor throw, and this overload has no
        /// catch.
        /// </summary>
        public void CargarProp(ref DateTime valor, string prop, int defecto = 0)
        {
            long ticks;
            if (long.TryParse(this.Values(prop), out ticks))
            {
                valor = new DateTime(ticks);
            }
            else
            {
                valor = new DateTime(defecto);
            }
        }


        public void CargarProp(ref DateTime? valor, string prop)
        {
            try
            {
                var cad = this.Values(prop);
                // An empty value sets null here and still reaches TryParse, which fails on it and
                // sets null again.
                if (string.IsNullOrEmpty(cad))
                {
                    valor = null;
                }

                long ticks;
                if (long.TryParse(cad, out ticks))
                {
                    valor = new DateTime(ticks);
                }
                else
                {
                    valor = null;
                }

            }
            catch (Exception)
            {
                // A tick count outside DateTime's range throws ArgumentOutOfRangeException from
                // the constructor, and this catch turns it into null.
                valor = null;
            }
        }

        /// <summary>
        /// Disposing does no work here.
        /// </summary>
        public void Dispose()
        {

        }


        /// <summary>
        /// Empty text is skipped, so the earlier value stays. Otherwise the text is stored as
        /// returned by StrUtil.SinEnter, and it is read back as that stored form through ReadString
        /// or the indexer.
        /// </summary>
        public void GuardarMultilinea(string propiedad, string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return;


            this[propiedad] = StrUtil.SinEnter(valor);
        }


    }
}
