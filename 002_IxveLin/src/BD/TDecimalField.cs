/*
 * Holds one decimal behind the TField interface; SetValor converts the input and the V getters
 * read it back as other types.
 */
using System;

namespace IxveLin.BD
{
    public class TDecimalField : TField
    {
        private decimal _Valor;
        
        /// <summary>
        /// A failed conversion, such as DBNull or text that is not a number, sets _IsNull and
        /// leaves the previous value in place; a null argument converts to 0.
        /// </summary>
        public override void SetValor(object obj)
        {
            try
            {
                _Valor = Convert.ToDecimal(obj);
            }
            catch 
            {
                _IsNull = true;
            }
            
        }

        public override object GetValor()
        {
            return _Valor;
        }

        public override decimal VDecimal()
        {
            return _Valor;
        }

        public override int VInteger()
        {
            // Convert.ToInt32 rounds to even and throws beyond the Int32 range.
            return Convert.ToInt32(_Valor);
        }


        public override string VString()
        {
            return _Valor.ToString();
        }

        public TDecimalField()
        {
            _Valor = 0;
        }
    }
}
