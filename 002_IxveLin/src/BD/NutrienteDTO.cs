/*
 * Holds one row of the Nutriente table as TablaNutriente reads it, and can copy such a record into
 * a DataRow with typed columns. Every field starts at zero or an empty string, so a record built
 * here never carries null.
 */
using System.Data;

namespace IxveLin.BD
{
    class NutrienteDTO
    {
        private int idNut;
        private string nombre;
        private string alias;
        private string unidad;
        private string descripU;
        private int decimales;
        public int ID_NUT { set => idNut = value; get => idNut; }
        public string NOMBRE { set => nombre = value; get => nombre; }
        public string ALIAS { set => alias = value; get => alias; }
        public string UNIDAD { set => unidad = value; get => unidad; }
        public string DESCRIP_U { set => descripU = value; get => descripU; }
        public int DECIMALES { set => decimales = value; get => decimales; }


        public NutrienteDTO()
        {
            idNut = 0;
            nombre = string.Empty;
            alias = string.Empty;
            unidad = string.Empty;
            descripU = string.Empty;
            decimales = 0;
        }

        /// <summary>
        /// Copies the fields of n, not of the instance it is called on, into a new row. The row
        /// comes from a DataTable built on each call and is never added to that table's Rows, so it
        /// stays detached and the caller must import or add it.
        /// </summary>
        public DataRow getRow(NutrienteDTO n)
        {
            var tables = new DataTable
            {
                Columns =
                {
                    new DataColumn("ID_NUT", typeof(int)),
                    new DataColumn("NOMBRE", typeof(string)),
                    new DataColumn("ALIAS", typeof(string)),
                    new DataColumn("UNIDAD", typeof(string)),
                    new DataColumn("DESCRIPT_U", typeof(string)),
                    new DataColumn("DECIMALES", typeof(int))
                }
            };
            DataRow row = tables.NewRow();
            row["ID_NUT"] = n.ID_NUT;
            row["NOMBRE"] = n.NOMBRE;
            row["ALIAS"] = n.ALIAS;
            row["UNIDAD"] = n.UNIDAD;
            row["DESCRIPT_U"] = n.DESCRIP_U;
            row["DECIMALES"] = n.DECIMALES;
            return row;
        }

    }

}
