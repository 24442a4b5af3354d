using System;

namespace IxveLin
{
    /// <summary>
    /// Cursor sobre una tabla de la base de datos. Eof es verdadero mientras el cursor está sobre
    /// un registro, por eso se recorre con "First(); while (Eof) { ...; Next(); }".
    /// Cada tabla implementa las operaciones que admite; las demás lanzan NotSupportedException,
    /// como un método abstracto no implementado.
    /// </summary>
    public abstract class TDataSet
    {
        private NotSupportedException NoAdmite(string operacion)
        {
            return new NotSupportedException(GetType().Name + " no admite " + operacion);
        }

        public virtual bool Eof
        {
            get { throw NoAdmite("Eof"); }
        }

        public virtual void First()
        {
            throw NoAdmite("First");
        }

        public virtual void Next()
        {
            throw NoAdmite("Next");
        }

        public virtual TField FieldByName(string campo)
        {
            throw NoAdmite("FieldByName");
        }

        /// <summary>
        /// Busca el registro cuyo campo p vale valor y deja el cursor en él.
        /// </summary>
        public virtual bool Locate(string p, object valor)
        {
            throw NoAdmite("Locate");
        }

        /// <summary>
        /// Busca por dos campos separados por ';' ("ID_TABLA;ID_ALM"), un valor por campo.
        /// </summary>
        public virtual bool Locate(string p, params object[] values)
        {
            throw NoAdmite("Locate");
        }

        internal virtual string FieldValues(string p)
        {
            throw NoAdmite("FieldValues");
        }

        /// <summary>
        /// Ejecuta la consulta y guarda sus registros; verdadero si devolvió alguno.
        /// </summary>
        public virtual bool Consultar(string sql)
        {
            throw NoAdmite("Consultar");
        }

        public virtual TField FieldByNameList(int index, string p)
        {
            throw NoAdmite("FieldByNameList");
        }

        public virtual int RegistrosCount()
        {
            throw NoAdmite("RegistrosCount");
        }
    }
}
