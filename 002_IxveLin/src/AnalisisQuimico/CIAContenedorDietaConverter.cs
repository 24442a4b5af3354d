/*
 * Makes CIAContenedorDieta expandable in a property grid and shows its properties in a fixed order
 * by sorting the type's descriptors against a list of names.
 */
using System;

using System.ComponentModel;




namespace IxveLin.AnalisisQuimico
{
  public class CIAContenedorDietaConverter : ExpandableObjectConverter
  {
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      return true;
    }

    /// <summary>
    /// The value argument is ignored; descriptors always come from the CIAContenedorDieta type,
    /// filtered by the given attributes.
    /// </summary>
    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
    {
      PropertyDescriptorCollection retorno = TypeDescriptor.GetProperties(typeof(CIAContenedorDieta), attributes);
      
      // Ordenar porque si no las columnas no se muestran con el segundo orden personalizado
      String[] ordenPropiedades = 
        {
          "Nombre",
          "Descripcion",
          "PesoBruto",
          "PesoNeto",
          "PorcionServidaInicial",
          "PesoIngredientes",
          "FactorPesoServido",
          "PesoCocidoDeseado",
          "MedidaPorcionServida",
          "PorcionServida",
          "Porcion",
          "PesoBrutoForzado",
          "PesoNetoForzado",
        };
      // Listed names come first, in array order; properties not in the list are placed after them.
      return retorno.Sort(ordenPropiedades);
    }
  }
}
