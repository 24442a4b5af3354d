/*
 * Reads the whole GrupoAlimentos table into a list when constructed and then serves it from
 * memory. index is a 0-based position in that list. First, Next and both Locate overloads move it
 * and call cargarRegistroActual to copy the current entry into Campos, which FieldByName and
 * FieldValues read. No query runs after the constructor, so later changes to the table are not
 * seen.
 */
using System.Collections.Generic;
using System.Data;

namespace IxveLin.BD
{
    public class TablaGrupoAlimentos : SQLiteDataSet
    {
        private bool _Eof;
        private int index;
        private List<GrupoAlimentosDTO> Nutrientes;

        public override bool Eof { get { _Eof = index < Nutrientes.Count; return _Eof; } }

        public TablaGrupoAlimentos()
        {
            NombreTabla = "GrupoAlimentos";
            IdTabla = "ID_GRUPO";
            index = 0;
            CrearCampos();
            // The list must exist before Select2 runs, because Cargar adds to it for each row.
            Nutrientes = new List<GrupoAlimentosDTO>();
            Select2(Cargar, $"select * from {NombreTabla};");
        }

        public void Cargar(IDataReader dr)
        {
            GrupoAlimentosDTO _Registro = new GrupoAlimentosDTO
            {
                ID_GRUPO = !System.DBNull.Value.Equals(dr["ID_GRUPO"]) ? System.Convert.ToInt16(dr["ID_GRUPO"]) : 0,
                ID_GRUPO_P = !System.DBNull.Value.Equals(dr["ID_GRUPO_P"]) ? System.Convert.ToInt16(dr["ID_GRUPO_P"]) : 0,
                NOMBRE = System.DBNull.Value.Equals(dr["NOMBRE"]) ? "" : System.Convert.ToString(dr["NOMBRE"]),
            };
            Nutrientes.Add(_Registro);
        }

        /// <summary>
        /// Does nothing once index reaches the end of the list. Campos keeps the last record, while
        /// FieldByName returns null.
        /// </summary>
        private void cargarRegistroActual()
        {
            if (index >= Nutrientes.Count)
            {
                return;
            }
            Campos["ID_GRUPO"].Valor = Nutrientes[index].ID_GRUPO;
            Campos["ID_GRUPO_P"].Valor = Nutrientes[index].ID_GRUPO_P;
            Campos["NOMBRE"].Valor = Nutrientes[index].NOMBRE;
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
        /// Scans from the start and compares both fields as strings, so 3 and "3" match. On a miss
        /// index ends at the list count and reads return null.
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
        /// Runs the same linear scan on one field. The first match wins, so any duplicates after it
        /// are never reached.
        /// </summary>
        public override bool Locate(string p, object valor)
        {
            int cota = Nutrientes.Count;
            index = 0;
            while (index < cota)
            {
                cargarRegistroActual();
                if (Campos[p].Valor.ToString() == valor.ToString())
                {
                    return true;
                }
                index++;
            }
            return false;
        }
    }
}
