/*
 * Plain data holder for a name, a date, a size as long and a location string, with no logic.
 */
using System;

namespace MPDalc
{
    public class CopiaSeguridad
    {
        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public DateTime Fecha { get; set; }

        public long Tamano { get; set; }

        public string Ubicacion { get; set; }



    }
}
