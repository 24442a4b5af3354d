/*
 * Keeps the Nutriente table in memory, read once at construction in ID_NUT order. A 0-based index
 * selects the current entry, and First, Next and the Locate overloads move it.
 * cargarRegistroActual then copies all six fields into Campos. FieldByName and FieldValues answer
 * from Campos and give null once index reaches the list count. Before First or a Locate, Campos
 * holds no row.
 */
using System.Collections.Generic;
using System.Data;

namespace IxveLin.BD
{
    public class TablaNutriente : SQLiteDataSet
    {
        private bool _Eof;
        private int index;
        private List<NutrienteDTO> Nutrientes;

        public override bool Eof { get { _Eof = index < Nutrientes.Count; return _Eof; } }

        public TablaNutriente()
        {
            NombreTabla = "Nutriente";
            IdTabla = "ID_NUT";
            index = 0;
            CrearCampos();
            Nutrientes = new List<NutrienteDTO>();
            // The order by makes list position follow ascending ID_NUT: ids 1, 2 and 5 sit at
            // index 0, 1 and 2, and Next walks them in that order.
            Select2(Cargar, $"select * from {NombreTabla} order by ID_NUT;");
        }

        /// <summary>
        /// ID_NUT and DECIMALES go through Convert.ToInt16, so their values must fit its range.
        /// NULL text columns become empty strings and NULL numbers become 0.
        /// </summary>
        public void Cargar(IDataReader dr)
        {
            NutrienteDTO _Registro = new NutrienteDTO
            {
                ID_NUT = !System.DBNull.Value.Equals(dr["ID_NUT"]) ? System.Convert.ToInt16(dr["ID_NUT"]) : 0,
                NOMBRE = System.DBNull.Value.Equals(dr["NOMBRE"]) ? "" : System.Convert.ToString(dr["NOMBRE"]),
                ALIAS = System.DBNull.Value.Equals(dr["ALIAS"]) ? "" : System.Convert.ToString(dr["ALIAS"]),
                UNIDAD = System.DBNull.Value.Equals(dr["UNIDAD"]) ? "" : System.Convert.ToString(dr["UNIDAD"]),
                DESCRIP_U = System.DBNull.Value.Equals(dr["DESCRIP_U"]) ? "" : System.Convert.ToString(dr["DESCRIP_U"]),
                DECIMALES = !System.DBNull.Value.Equals(dr["DECIMALES"]) ? System.Convert.ToInt16(dr["DECIMALES"]) : 0
            };
            Nutrientes.Add(_Registro);
        }

        private void cargarRegistroActual()
        {
            if (index >= Nutrientes.Count)
            {
                return;
            }
            Campos["ID_NUT"].Valor = Nutrientes[index].ID_NUT;
            Campos["NOMBRE"].Valor = Nutrientes[index].NOMBRE;
            Campos["ALIAS"].Valor = Nutrientes[index].ALIAS;
            Campos["UNIDAD"].Valor = Nutrientes[index].UNIDAD;
            Campos["DESCRIP_U"].Valor = Nutrientes[index].DESCRIP_U;
            Campos["DECIMALES"].Valor = Nutrientes[index].DECIMALES;
        }

        public override TField FieldByName(string campo)
        {
            if (index >= Nutrientes.Count)
            {
                return null;
            }
            if (Campos.ContainsKey(campo))
            {
                return Campos[campo];
            }
            return null;
        }

        public override void Next()
        {
            index++;
            cargarRegistroActual();
        }

        public override void First()
        {
            index = 0;
            cargarRegistroActual();
        }

        /// <summary>
        /// p must hold exactly two field names separated by ';', as in "NOMBRE;UNIDAD", paired with
        /// values[0] and values[1]. Both names must be keys of Campos.
        /// </summary>
        public override bool Locate(string p, object[] values)
        {
            string[] campo = p.Split(';');
            if (campo.Length != 2)
            {
                return false;
            }
            int cota = Nutrientes.Count;
            index = 0;
            while (index < cota)
            {
                cargarRegistroActual();
                if (System.Convert.ToString(Campos[campo[0]].Valor) == System.Convert.ToString(values[0]) && System.Convert.ToString(Campos[campo[1]].Valor) == System.Convert.ToString(values[1]))
                {
                    return true;
                }
                index++;
            }
            return false;
        }

        /// <summary>
        /// Unlike FieldByName, returns the string form of Valor rather than the field object.
        /// </summary>
        internal override string FieldValues(string p)
        {
            if (index >= Nutrientes.Count)
            {
                return null;
            }
            if (Campos.ContainsKey(p))
            {
                return Campos[p].Valor.ToString();
            }
            return null;
        }

        /// <summary>
        /// Compares as strings, so Locate("ID_NUT", 7) finds the entry whose ID_NUT is 7. With
        /// duplicates only the first one in id order is found.
        /// </summary>
        public override bool Locate(string p, object valor)
        {
            int cota = Nutrientes.Count;
            index = 0;
            while (index < cota)
            {
                cargarRegistroActual();
                if (System.Convert.ToString(Campos[p].Valor) == System.Convert.ToString(valor))
                {
                    return true;
                }
                index++;
            }
            return false;
        }
    }
}
