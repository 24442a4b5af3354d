/*
 * Gives a container a Guid identity that is saved and loaded with its other attributes, and finds
 * child nodes by that Guid.
 */
using System;

using System.ComponentModel;

using VelvaTix;

namespace IxveLin.AnalisisQuimico
{
  public class CIAContenedorGUID : CIAContenedor
  {
    protected Guid FID;

    public CIAContenedorGUID()
    {
      // Stays Guid.Empty until SetID or Cargar assigns it.
      FID = Guid.Empty;
    }

    [Browsable(false)]
    public Guid ID
    {
      get
      {
        return FID;
      }
    }

    public CIAContenedorGUID BuscarPorID(Guid id)
    {
      // Every node is cast, so all Nodos must be CIAContenedorGUID or the cast throws; the first
      // match is returned, null if none.
      foreach (ItemArbol.CIAItemArbol x in Nodos)
        if (((CIAContenedorGUID)x).ID == id)
          return ((CIAContenedorGUID)x);

      return null;
    }

    public CIADummyGUID BuscarPorDummyID(System.Guid id)
    {
      foreach (ItemArbol.CIAItemArbol x in Nodos)
        if (((CIADummyGUID)x).ID == id)
          return ((CIADummyGUID)x);

      return null;
    }

    // p/ dummies
    public void SetID(Guid val)
    {
      FID = val;
    }

    public override void Guardar(CAttribParser datos, object aux = null)
    {
      base.Guardar(datos);
      // Written in braces after the base attributes; Cargar reads it back with the Guid
      // constructor, which accepts this format.
      datos["id"] = "{" + ID.ToString() + "}";
    }

    public override void Cargar(CAttribParser datos, object aux = null)
    {
      base.Cargar(datos);
      FID = new Guid(datos["id"]);
    }
  }
}
