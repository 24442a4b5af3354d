/*
 * Walks the ComposicionRec table row by row through its rowid, from 1 up to the largest rowid read
 * once in the constructor. First and Next move index and have Select2 run a query whose rows go to
 * Cargar. Cargar copies each column into Campos by the type listed in TipoCampos and sets bLocate
 * to show that a row was read. Locate fills the same fields from a query on one or two columns.
 * FieldByName and FieldValues read those fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IxveLin.BD
{
    public class TablaComposicionRec : SQLiteDataSet
    {
        private bool _Eof;
        private int index;
        private int Count;

        public override bool Eof { get { _Eof = index <= Count; return _Eof; } }

        private bool bLocate;

        public TablaComposicionRec()
        {
            NombreTabla = "ComposicionRec";
            IdTabla = "ID_";
            index = 1;
            bLocate = false;
            CrearCampos();
            // Count is set only here, so Next never reaches rows added later with a higher rowid.
            DataTable d = Select($"select max(rowid) as mayor from {NombreTabla};");
            if (d.Rows.Count == 1 && !DBNull.Value.Equals(d.Rows[0]["mayor"]))
            {
                Count = Convert.ToInt16(d.Rows[0]["mayor"]);
            }
            else
            {
                // On an empty table max(rowid) is NULL, so Count is 0: First sets index to 0, Next
                // raises it to 1, finds 1 > 0 and returns without querying.
                Count = 0;
            }
        }

        public void Cargar(IDataReader dr)
        {
            foreach (string[] item in TipoCampos)
            {
                switch (item[1])
                {
                    case "Int16":
                        // NULL columns become 0 or an empty string instead of staying null.
                        Campos[item[0]].Valor = !DBNull.Value.Equals(dr[item[0]]) ? Convert.ToUInt16(dr[item[0]]) : 0;
                        break;
                    case "Int32":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(dr[item[0]]) ? Convert.ToUInt32(dr[item[0]]) : 0;
                        break;
                    case "Int64":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(dr[item[0]]) ? Convert.ToUInt32(dr[item[0]]) : 0;
                        break;
                    case "String":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(dr[item[0]]) ? Convert.ToString(dr[item[0]]) : "";
                        break;
                    case "Double":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(dr[item[0]]) ? Convert.ToDecimal(dr[item[0]]) : 0;
                        break;
                }
            }
            // bLocate becomes true only when Select2 actually passes a row here, which is how Next
            // and both Locate overloads tell that a query matched.
            bLocate = true;
        }

        public override TField FieldByName(string campo)
        {
            // After Next runs past Count, Campos still holds the last row, but no field is
            // returned.
            if (index > Count)
            {
                return null;
            }
            return Campos.ContainsKey(campo) ? Campos[campo] : null;
        }

        public override void Next()
        {
            // A rowid left free by a deleted row loads nothing, so the next one is read instead.
            bLocate = false;
            while (!bLocate)
            {
                index++;
                if (index > Count)
                {
                    return;
                }
                Select2(Cargar, $"select * from {NombreTabla} where rowid ={index};");
            }
        }

        public override void First()
        {
            // Next increments before it queries, so starting at 0 makes the first read rowid 1.
            index = 0;
            Next();
        }

        public override bool Locate(string p, object[] values)
        {
            // p holds two column names separated by ';', matched in order against values[0] and
            // values[1]; any other count returns false without a query.
            string[] campo = p.Split(';');
            if (campo.Length != 2)
            {
                return false;
            }
            bLocate = false;
            Select2(Cargar, $"select * from {NombreTabla} where {campo[0]} = {values[0]} and {campo[1]} = {values[1]};");
            return bLocate;
        }

        internal override string FieldValues(string p)
        {
            if (index > Count)
            {
                return null;
            }
            return Campos.ContainsKey(p) ? Campos[p].ToString() : null;
        }

        public override bool Locate(string p, object valor)
        {
            bLocate = false;
            Select2(Cargar, $"select * from {NombreTabla} where {p} = {valor};");
            return bLocate;
        }
    }
}
