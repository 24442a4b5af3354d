/*
 * Stores an age as separate years, months and days, derives it from a birth date and a control
 * date by calendar subtraction with borrowing, and saves or loads the three parts through a
 * CAttribParser under the keys name.a, name.m and name.d. Every public setter sets CalcularEdad to
 * false on an attached ControlPersona, and so do Cargar and Copiar, which go through those
 * setters. CalcularEdad writes the backing fields by ref and leaves that flag alone.
 */
using VelvaTix;
using System;
using System.ComponentModel;

namespace IxveLin.Antro
{
    public class Edad
    {
        private int _años;
        private int _meses;
        private int _dias;

        [Browsable(false)]
        public int EdadAM => Años != 0 ? Años : Meses;
        public int Años
        {
            get { return _años; }
            set
            {
                _años = value;
                NotificarCambioEdad();
            }
        }
        public int Meses
        {
            get { return _meses; }
            set
            {
                _meses = value;
                NotificarCambioEdad();
            }
        }
        [DisplayName("Dias")]

        public int Dias
        {
            get => _dias;
            set
            {
                _dias = value;
                NotificarCambioEdad();
            }
        }
        /// <summary>
        /// Age in fractional years, counting a month as 1/12 of a year and a day as 1/372 (12 ×
        /// 31); 2-6-0 gives 2.5 and 0-0-31 gives 1/12.
        /// </summary>
        [Browsable(false)]
        public double Valor => _años + (_meses / 12.0) + (_dias / 372.0);
        /// <summary>
        /// Set by other code; while it is null the setters change only the value.
        /// </summary>
        [Browsable(false)]

        internal ControlPersona ControlPersona;
        private void NotificarCambioEdad()
        {
            if (ControlPersona == null)
                return;
            ControlPersona.CalcularEdad = false;
        }

        public override string ToString()
        {
            return $"{Años}-{Meses}-{Dias}";
        }

        /// <summary>
        /// Passing the backing fields by ref skips the setters, so computing the age does not reset
        /// ControlPersona.CalcularEdad.
        /// </summary>
        public void CalcularEdad(DateTime nacimiento, DateTime control)
        {
            DecodificarEdad(nacimiento, control, ref _años, ref _meses, ref _dias);

        }

        public void DecodificarEdad(DateTime birth, DateTime date, ref int yyyy, ref int mm, ref int dd)
        {

            // A birth after the control date yields 0-0-0, which GetEsRecienNacido also reads as a
            // newborn.
            if (birth > date)
            {
                yyyy = 0; mm = 0; dd = 0;
                return;
            }
            int birthYear = birth.Year, birthMonth = birth.Month, birthDay = birth.Day;
            yyyy = date.Year; mm = date.Month; dd = date.Day;

            // Borrows the length of the month before the control date, or the birth day if that is
            // larger. Example: born 20 Jan, control 5 Mar (non-leap year) gives 5 + 28 − 20 = 13
            // days and one month fewer; born 31 Jan, control 1 Mar gives 1 + 31 − 31 = 1 day.
            if (dd < birthDay)
            {
                var dt = new DateTime(yyyy, mm, 1);
                dt = dt.AddDays(-1);

                dd = dd + Math.Max(dt.Day, birthDay);
                mm = mm - 1;
            }
            dd = dd - birthDay;
            // Borrows a year when the month is behind: born in October with a control in March
            // gives 3 + 12 − 10 = 5 months and one year fewer.
            if (mm < birthMonth)
            {
                mm = mm + 12;
                yyyy = yyyy - 1;
            }
            mm = mm - birthMonth;
            yyyy = yyyy - birthYear;
        }
        private bool GetEsRecienNacido()
        {
            if (Años == 0 && Meses == 0 && Dias == 0)
                return true;
            return false;
        }
        /// <summary>
        /// Whole days from DT1 to DT2, negative when DT2 is earlier; TimeSpan.Days drops any
        /// partial day.
        /// </summary>
        private int DiasAparte(DateTime DT1, DateTime DT2)
        {
            TimeSpan objTimeSpan = DT2 - DT1;
            return objTimeSpan.Days;
        }


        public void Guardar(CAttribParser parser, string nombre)
        {
            parser.WriteInt(nombre + ".a", Años);
            parser.WriteInt(nombre + ".m", Meses);
            parser.WriteInt(nombre + ".d", Dias);

        }
        /// <summary>
        /// Missing keys load as 0.
        /// </summary>
        public void Cargar(CAttribParser parser, string nombre)
        {
            Años = parser.ReadInt(nombre + ".a", 0);
            Meses = parser.ReadInt(nombre + ".m", 0);
            Dias = parser.ReadInt(nombre + ".d", 0);

        }

        public void Copiar(Edad origen)
        {
            Años = origen.Años;
            Meses = origen.Meses;
            Dias = origen.Dias;
        }
        /// <summary>
        /// Joins the three parts with no separator, so 1-11-0 gives "1110".
        /// </summary>
        public string GetRefObject() => Años.ToString() + Meses.ToString() + Dias.ToString();
    }
}
