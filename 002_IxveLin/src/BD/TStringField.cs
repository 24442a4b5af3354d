/*
 * Holds one string behind the TField interface, converted on SetValor and returned as an object or
 * text.
 */
using System;

namespace IxveLin.BD
{
    public class TStringField : TField
    {
        private string _Valor;

        public override void SetValor(object obj)
        {
            try
            {
                _Valor = Convert.ToString(obj);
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


        public override string VString()
        {
            return _Valor;
        }
        public TStringField()
        {
            // Starts as empty text, so VString returns "" rather than null before any SetValor.
            _Valor = "";
        }
    }
}
