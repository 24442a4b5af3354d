/*
 * Reads the ComposicionAlimento table through the SQLiteDataSet base, either one record at a time
 * into Campos or many records into Registros. Locate runs a filtered select whose callback,
 * Cargar, copies the row into Campos and sets esLocate. It then runs a second select for the rowid
 * and keeps it in index. Consultar instead clears Registros and lets Cargar2 add a freshly cloned
 * field dictionary per row, which FieldByNameList and RegistrosCount read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace IxveLin.BD
{
    public class TablaComposicionAlimento : SQLiteDataSet
    {
        private bool _Eof;
        private int index;
        /// <summary>
        /// Only Cargar sets this to true. Locate resets it first, so afterwards it tells whether
        /// the select returned at least one row.
        /// </summary>
        private bool esLocate;

        public TablaComposicionAlimento()
        {
            NombreTabla = "ComposicionAlimento";
            IdTabla = "ID_";
            index = 1;
            esLocate = false;
            CrearCampos();
        }

        /// <summary>
        /// Each TipoCampos entry pairs a field name with a type name, and types outside the switch
        /// are skipped and keep their old Valor. DBNull becomes 0 or an empty string. When the
        /// select yields several rows, each call overwrites Campos, so the last row read is the one
        /// kept.
        /// </summary>
        public void Cargar(IDataReader reader)
        {
            foreach (string[] item in TipoCampos)
            {
                switch (item[1])
                {
                    case "Int16":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToUInt16(reader[item[0]]) : 0;
                        break;
                    case "Int32":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToUInt32(reader[item[0]]) : 0;
                        break;
                    case "Int64":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToUInt32(reader[item[0]]) : 0;
                        break;

                    case "String":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToString(reader[item[0]]) : "";
                        break;
                    case "Double":
                        Campos[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToDecimal(reader[item[0]]) : 0;
                        break;
                }
            }
            esLocate = true;
        }

        public override TField FieldByName(string campo)
        {
            return Campos.ContainsKey(campo) ? Campos[campo] : null;
        }


        /// <summary>
        /// Gives the rowid only when the query matched exactly one row; zero matches or several
        /// matches both give -1.
        /// </summary>
        private int RowId(DataTable dataTable)
        {
            return dataTable.Rows.Count == 1 ? Convert.ToInt32(dataTable.Rows[0]["rowid"]) : -1;
        }

        public override bool Locate(string campos, object[] values)
        {
            string[] campo = campos.Split(';');
            if (campo.Length != 2)
            {
                return false;
            }
            esLocate = false;
            // Values go into the SQL text as they are. Locate("A;B", new object[] { 3, 5 }) gives
            // "where A = 3 and B = 5", and a text value must carry its own quotes.
            string query = $@"select * from {NombreTabla} where {campo[0]} = {values[0]} 
                                and {campo[1]} = {values[1]} ;";
            Select2(Cargar, query);
            query = $@"select rowid from {NombreTabla}  where {campo[0]} = {values[0]}  
                                and  {campo[1]} = {values[1]} ;";
            // The rowid comes from a second, separate query. With duplicate matches index becomes
            // -1 even though Campos holds the last matching row.
            index = RowId(Select(query));
            return esLocate;
        }

        internal override string FieldValues(string p)
        {
            return Campos.ContainsKey(p) ? Campos[p].ToString() : null;
        }

        public override bool Locate(string p, object valor)
        {
            esLocate = false;
            Select2(Cargar, $"select * from {NombreTabla} where {p} = {valor};");
            string query = $"select rowid from {NombreTabla} where {p} = {valor};";
            index = RowId(Select(query));
            return esLocate;
        }


        /// <summary>
        /// Registros is replaced on every call, so earlier results are dropped. The result is true
        /// when at least one row was added.
        /// </summary>
        public override bool Consultar(string sql)
        {
            Registros = new List<Dictionary<string, TField>>();
            Select2(Cargar2, $"{sql};");
            return Registros.Any();
        }

        /// <summary>
        /// Fills a fresh dictionary instead of Campos, so each element of Registros owns its own
        /// TField objects and later rows do not overwrite earlier ones.
        /// </summary>
        public void Cargar2(IDataReader reader)
        {
            Dictionary<string, TField> Items = ClonarRegistro();
            foreach (string[] item in TipoCampos)
            {
                switch (item[1])
                {
                    case "Int16":
                        Items[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToUInt16(reader[item[0]]) : 0;
                        break;
                    case "Int32":
                        Items[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToUInt32(reader[item[0]]) : 0;
                        break;
                    case "Int64":
                        Items[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToUInt32(reader[item[0]]) : 0;
                        break;
                    case "String":
                        Items[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToString(reader[item[0]]) : "";
                        break;
                    case "Double":
                        Items[item[0]].Valor = !DBNull.Value.Equals(reader[item[0]]) ? Convert.ToDecimal(reader[item[0]]) : 0;
                        break;
                }
            }
            Registros.Add(Items);
        }

        /// <summary>
        /// Here index is a position in Registros, from 0 to RegistrosCount() - 1; it is not the
        /// field of the same name.
        /// </summary>
        public override TField FieldByNameList(int index, string p)
        {
            return Registros[index].ContainsKey(p) ? Registros[index][p] : null;
        }

        public override int RegistrosCount()
        {
            return Registros.Count();
        }

        /// <summary>
        /// Must list the same type names as the switch in Cargar2, because Cargar2 indexes this
        /// dictionary by every name it handles. The three integer types map to TIntegerField,
        /// String to TStringField and Double to TDecimalField.
        /// </summary>
        private Dictionary<string, TField> ClonarRegistro()
        {
            var _Items = new Dictionary<string, TField>();
            foreach (string[] item in TipoCampos)
            {
                TField campo;

                switch (item[1])
                {
                    case "Int16":
                        campo = new TIntegerField();
                        _Items.Add(item[0], campo);
                        break;
                    case "Int32":
                        campo = new TIntegerField();
                        _Items.Add(item[0], campo);
                        break;
                    case "Int64":
                        campo = new TIntegerField();
                        _Items.Add(item[0], campo);
                        break;

                    case "String":
                        campo = new TStringField();
                        _Items.Add(item[0], campo);
                        break;
                    case "Double":
                        campo = new TDecimalField();
                        _Items.Add(item[0], campo);
                        break;
                }
            }
            return _Items;
        }
    }
}
