/*
 * Holds one record with an id, a name and a description, and can turn such a record into a
 * DataRow.
 */
using System.Data;

namespace IxveLin.BD
{
    public class TablaCQDTO
    {
        private int idTabla;
        private string nombre;
        private string descrip;


        public int ID_TABLA { set => idTabla = value; get => idTabla; }
        public string NOMBRE { set => nombre = value; get => nombre; }
        public string DESCRIP { set => descrip = value; get => descrip; }


        public TablaCQDTO()
        {
            idTabla = 0;
            nombre = string.Empty;
            descrip = string.Empty;
        }

        /// <summary>
        /// Builds a three-column DataTable on every call and fills a detached row from n, not from
        /// this instance. Adding the row to a table is left to the caller.
        /// </summary>
        public DataRow getRow(TablaCQDTO n)
        {
            var tables = new DataTable {Columns =
                {
                    new DataColumn("ID_TABLA", typeof(int)),
                    new DataColumn("NOMBRE", typeof(string)),
                    new DataColumn("DESCRIP", typeof(string))
                }
            };
            DataRow row = tables.NewRow();
            row["ID_TABLA"] = n.ID_TABLA;
            row["NOMBRE"] = n.NOMBRE;
            row["DESCRIP"] = n.DESCRIP;


            return row;
        }

    }
}
