/*
 * Declares a typed list of CIACustomCliente and a converter that shows a client as an expandable
 * property-grid node with its properties in a fixed order.
 */
using IxveLin.Basicas;
using DevComponents.AdvTree;
using System;
using System.ComponentModel;

namespace IxveLin.AnalisisQuimico
{
  public class LIACustomCliente : TListTemplate<CIACustomCliente>
  {
  }

  public class CustomClienteConverter : ExpandableObjectConverter
  {
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      return true;
    }

    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
    {
      // Properties are read from the CIACustomCliente type rather than from the value. The sort
      // puts the listed names first in the listed order and any others after them.
      PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(typeof(CIACustomCliente), attributes);
      string[] nombres = new string[] { "Nombre", "Descripcion", "PorcionBruta", "PesoBruto", "PesoNeto", "Coccion", "PesoCocido"
        , "Porcion", "FactorCocido", "MetodoCoccion", "Costo", "Fuente", "AlimentoFuente" };
      return propertyDescriptors.Sort(nombres);
    }
  }
}
