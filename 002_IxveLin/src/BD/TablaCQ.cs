/*
 * Loads every row of TablaCQ into a list once, at construction, with Select2 passing each row to
 * Cargar. An index serves as the cursor: First, Next and both Locate overloads move it and copy
 * that row into Campos, which FieldByName and FieldValues read. The constructor copies no row, so
 * First or a Locate must run before fields hold data.
 */
using IxveLin.BD;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IxveLin.BD
{
    class TablaCQ : SQLiteDataSet
    {
                
        private bool _Eof = false;
        private int index;
        private List<TablaCQDTO> Nutrientes;

        public override bool Eof
        {
            get
            {
                // Recomputed from the cursor on each read: with 3 rows it is true at index 0 to 2
                // and false at 3.
                _Eof = (index < Nutrientes.Count);
                return _Eof;
            }
        }

        public TablaCQ()
        {
            NombreTabla = "TablaCQ";
            IdTabla = "ID_TABLA";
            index = 0;
            CrearCampos();
            // The list must exist before Select2 runs, since Cargar appends to it for each row.
            Nutrientes = new List<TablaCQDTO>();
            Select2(Cargar, "select * from " + NombreTabla + ";");
        }

        public void Cargar(IDataReader dr)
        {
            TablaCQDTO ddto = new TablaCQDTO();
            // DBNull becomes 0 or empty text; Convert.ToInt16 throws for an ID outside -32768 to
            // 32767.
            ddto.ID_TABLA = ((dr["ID_TABLA"]).Equals(global::System.DBNull.Value))
             ? 0 :
             Convert.ToInt16((dr["ID_TABLA"]));
            ddto.NOMBRE = ((dr["NOMBRE"]).Equals(global::System.DBNull.Value))
             ? "" :
             Convert.ToString((dr["NOMBRE"]));
            
            ddto.DESCRIP = ((dr["DESCRIP"]).Equals(global::System.DBNull.Value))
                ? ""
                : Convert.ToString((dr["DESCRIP"]));
            Nutrientes.Add(ddto);
        }

        private void CargarRegistroActual()
        {
            // Past the end Campos is left untouched, so it still holds the last row copied.
            if (index >= Nutrientes.Count)
                return;
            Campos["ID_TABLA"].Valor = Nutrientes[index].ID_TABLA;
            Campos["NOMBRE"].Valor = Nutrientes[index].NOMBRE;
            
            Campos["DESCRIP"].Valor = Nutrientes[index].DESCRIP;
        }

        public override TField FieldByName(string campo)
        {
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
            CargarRegistroActual();
        }

        public override void First()
        {
            index = 0;
            CargarRegistroActual();
        }

        public override bool Locate(string p, object[] values)
        {
            // p names two fields joined by a semicolon, matched in order against values[0] and
            // values[1]; object.Equals treats boxed numbers of different types, such as short 5
            // and int 5, as unequal.
            string[] part = p.Split(';');

            if (part.Length != 2)
            {
                return false;
            }

            index = 0;
            while (index < Nutrientes.Count)
            {
                CargarRegistroActual();
                if (object.Equals(Campos[part[0]].Valor, values[0]) && object.Equals(Campos[part[1]].Valor, values[1]))
                {
                    return true;
                }
                index++;

            }
            // On no match the loop ends with index at the row count, so FieldByName and
            // FieldValues return null afterwards.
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
            index = 0;
            while (index < Nutrientes.Count)
            {
                CargarRegistroActual();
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
