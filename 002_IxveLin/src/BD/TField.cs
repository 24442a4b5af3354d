using System;

namespace IxveLin
{
    /// <summary>
    /// Campo de un TDataSet. Cada subclase guarda el valor en su propio tipo (TIntegerField,
    /// TStringField, TDecimalField); las lecturas As* piden la conversión a la subclase.
    /// </summary>
    public abstract class TField
    {
        /// <summary>
        /// Lo marca la subclase cuando el valor asignado no se pudo convertir.
        /// </summary>
        protected bool _IsNull;

        public abstract void SetValor(object obj);

        public abstract object GetValor();

        public abstract string VString();

        public virtual int VInteger()
        {
            return Convert.ToInt32(GetValor());
        }

        public virtual decimal VDecimal()
        {
            return Convert.ToDecimal(GetValor());
        }

        public object Valor
        {
            get { return GetValor(); }
            set { SetValor(value); }
        }

        public int AsInteger
        {
            get { return VInteger(); }
        }

        public string AsString
        {
            get { return VString(); }
        }

        public decimal AsDecimal
        {
            get { return VDecimal(); }
        }

        public bool IsNull
        {
            get { return _IsNull; }
        }

        /// <summary>
        /// Título con que se muestra la columna (el nombre del nutriente en las columnas N...).
        /// </summary>
        public string DisplayLabel { get; set; }

        public bool Visible { get; set; }
    }
}
