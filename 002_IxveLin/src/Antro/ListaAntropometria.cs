/*
 * A serializable List of ControlPersona with no members of its own.
 */
using System;
using System.Collections.Generic;

namespace IxveLin.Antro
{
    [Serializable]
  public class ListaAntropometria : List<ControlPersona> { }
}
