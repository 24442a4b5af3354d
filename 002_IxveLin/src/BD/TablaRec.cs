/*
 * Works as a cursor over TablaRec: the constructor runs Select2, whose callback Cargar turns each
 * row into a TablaRecDTO kept in a list, and index marks the current row. First, Next and the
 * Locate overloads set index and call cargarRegistroActual to copy that row into Campos; fields
 * hold no row until one of them runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IxveLin.BD
{
    public class TablaRec : SQLiteDataSet
    {

        private bool _Eof = false;
        private int index;
        private List<TablaRecDTO> Nutrientes;

        public override bool Eof
        {
            get
            {
                // True while index points at a row: with 2 rows, true at 0 and 1, false at 2.
                _Eof = (index < Nutrientes.Count);
                return _Eof;
            }
        }

        public TablaRec()
        {
            NombreTabla = "TablaRec";
            IdTabla = "ID_F_REC";
            index = 0;
            CrearCampos();
            Nutrientes = new List<BD.TablaRecDTO>();
            Select2(Cargar, "select * from " + NombreTabla + ";");
        }

        public void Cargar(IDataReader dr)
        {
            TablaRecDTO home = new TablaRecDTO();
            // Null columns give 0 or empty text; an ID beyond the Int16 range throws out of
            // Cargar.
            home.ID_F_REC = ((dr["ID_F_REC"]).Equals(global::System.DBNull.Value))
             ? 0 :
             Convert.ToInt16((dr["ID_F_REC"]));
            home.NOMBRE = ((dr["NOMBRE"]).Equals(global::System.DBNull.Value))
             ? "" :
             Convert.ToString((dr["NOMBRE"]));

            home.DESCRIP = ((dr["DESCRIP"]).Equals(global::System.DBNull.Value))
                ? ""
                : Convert.ToString((dr["DESCRIP"]));
            Nutrientes.Add(home);
        }

        void cargarRegistroActual()
        {
            // Guards the list index; Next past the last row leaves Campos with that row's values.
            if (index >= Nutrientes.Count)
                return;
            Campos["ID_F_REC"].Valor = Nutrientes[index].ID_F_REC;
            Campos["NOMBRE"].Valor = Nutrientes[index].NOMBRE;

            Campos["DESCRIP"].Valor = Nutrientes[index].DESCRIP;
        }

        public override TField FieldByName(string campo)
        {
            // Returns null both past the end and for a name not in Campos.
            if (index >= Nutrientes.Count)
                return null;
            if (Campos.ContainsKey(campo))
                return Campos[campo];
            else
                return null;
        }
        public override void Next()
        {
            index = index + 1;
            cargarRegistroActual();
        }
        public override void First()
        {
            index = 0;
            cargarRegistroActual();
        }

        public override bool Locate(string p, object[] values)
        {
            string[] part = p.Split(';');

            if (part.Length != 2)
            {
                return false;
            }
            // Count is read once before the scan; values pairs with the two semicolon-separated
            // names in p, e.g. "NOMBRE;DESCRIP" with a name and a description.
            int cantidad = Nutrientes.Count;

            index = 0;
            while (index < cantidad)
            {
                cargarRegistroActual();
                if (object.Equals(Campos[part[0]].Valor, values[0]) && object.Equals(Campos[part[1]].Valor, values[1]))
                {
                    return true;
                }
                index++;

            }
            return false;
        }

        internal override string FieldValues(string p)
        {
            if (index >= Nutrientes.Count)
                return null;
            if (Campos.ContainsKey(p))
                return Campos[p].Valor.ToString();
            else
                return null;

        }

        public override bool Locate(string p, object valor)
        {
            // Leaves index on the first match, or at the row count when none matches, after which
            // FieldValues returns null.
            int cantidad = Nutrientes.Count;

            index = 0;
            while (index < cantidad)
            {
                cargarRegistroActual();
                if (object.Equals(Campos[p].Valor, valor))
                {
                    return true;
                }
                index++;
            }
            return false;
        }
    }
}
