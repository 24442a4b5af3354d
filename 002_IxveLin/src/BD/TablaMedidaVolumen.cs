/*
 * Mirrors the MedidaVolumen table in memory: the constructor reads all rows into a list of
 * MedidaVolumenDTO. A 0-based index then picks the entry that cargarRegistroActual copies into
 * Campos. Only First, Next and the Locate overloads move index, and reads through FieldByName and
 * FieldValues give null once it reaches the list count.
 */
using System.Collections.Generic;
using System.Data;

namespace IxveLin.BD
{
    public class TablaMedidaVolumen : SQLiteDataSet
    {
        private bool _Eof;
        private int index;
        private List<MedidaVolumenDTO> Nutrientes;

        public override bool Eof { get { _Eof = index < Nutrientes.Count; return _Eof; } }

        public TablaMedidaVolumen()
        {
            NombreTabla = "MedidaVolumen";
            IdTabla = "ID_M_VOL";
            index = 0;
            CrearCampos();
            Nutrientes = new List<MedidaVolumenDTO>();
            Select2(Cargar, $"select * from {NombreTabla};");
        }

        public void Cargar(IDataReader dr)
        {
            // ID_M_VOL is read through Convert.ToInt16, so a stored id must fit in a 16-bit signed
            // integer or the conversion throws OverflowException.
            MedidaVolumenDTO _Registro = new MedidaVolumenDTO
            {
                ID_M_VOL = !System.DBNull.Value.Equals(dr["ID_M_VOL"]) ? System.Convert.ToInt16(dr["ID_M_VOL"]) : 0,
                NOMBRE = System.DBNull.Value.Equals(dr["NOMBRE"]) ? "" : System.Convert.ToString(dr["NOMBRE"]),
                VALOR = System.DBNull.Value.Equals(dr["VALOR"]) ? 0 : System.Convert.ToDecimal(dr["VALOR"])
            };
            Nutrientes.Add(_Registro);
        }

        private void cargarRegistroActual()
        {
            if (index >= Nutrientes.Count)
            {
                return;
            }
            Campos["ID_M_VOL"].Valor = Nutrientes[index].ID_M_VOL;
            Campos["NOMBRE"].Valor = Nutrientes[index].NOMBRE;
            Campos["VALOR"].Valor = Nutrientes[index].VALOR;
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

        /// <summary>
        /// Calling Next at the last entry moves index to the list count. cargarRegistroActual then
        /// leaves Campos unchanged and FieldByName gives null.
        /// </summary>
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

        public override bool Locate(string p, object[] values)
        {
            string[] campo = p.Split(';');
            if (campo.Length != 2)
            {
                return false;
            }
            // cota is taken once before the scan. With an empty list the loop never runs, and the
            // method returns false with index at 0.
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
        /// Scans from index 0 and stops at the first entry whose field p reads as the same string
        /// as valor, for example "1" for an ID_M_VOL of 1.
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
