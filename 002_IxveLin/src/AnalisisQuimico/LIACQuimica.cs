/*
 * A plain list of CIACQuimica items, adding nothing beyond List.
 */
using System.Collections.Generic;



using VelvaTix;



namespace IxveLin.AnalisisQuimico
{
  //--------------------------------
  // list
  //
  public class LIACQuimica : List<CIACQuimica>
  {
    public LIACQuimica()
    {
    }
  }
}
