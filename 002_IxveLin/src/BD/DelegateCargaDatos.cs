/*
 * Declares a callback that receives an IDataReader to load one data item.
 */
using System.Data;

namespace IxveLin.BD
{
    public delegate void DoCargarDato(IDataReader reader);
}
