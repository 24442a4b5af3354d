/*
 * Declares the contract for objects that can read cooked-food factors into a list.
 */
using IxveLin.Clases;
using System.Collections.Generic;

namespace IxveLin.Modelos
{
    public interface ILeerFactores
    {
        List<AlimentoFactorCocido> LeerFactores();
    }
}
