/*
 * Declares the contract for objects that can read preparation portions into a list.
 */
using IxveLin.Clases;
using System.Collections.Generic;

namespace IxveLin.Modelos
{
    public interface ILeerPorciones
    {
        List<PreparacionPorcion> LeerPorciones();
    }
}
