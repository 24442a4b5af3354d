/*
 * Holds one int behind the TField interface, converted on SetValor and returned as an object, int
 * or text.
 */
using System;

namespace IxveLin.BD
{
    public class TIntegerField : TField
    {
        private int _Valor;
        
        public override void SetValor(object value)
        {
            try
            {
                // Fractional input rounds to even (2.5 becomes 2); overflowing or unparsable input
                // is caught, sets _IsNull and keeps the old value.
                _Valor = Convert.ToInt32(value);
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
       

        public override int VInteger()
        {
            return _Valor;
        }


        public override string VString()
        {
            return _Valor.ToString();
        }

        public TIntegerField()
        {
            _Valor = 0;
        }
    }
}
