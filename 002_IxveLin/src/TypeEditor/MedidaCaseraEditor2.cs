/*
 * Supplies the choices for a list-based property editor. GetItems wraps each candidate household
 * measure in a MedidaPreparacion, and GetValue unwraps the picked row back to its MedidaCasera.
 * The candidates are the gram entry, the food's own measures, and the measures of configured
 * portions whose names match words of the item's name.
 */
using System.Collections;
using System.Collections.Generic;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using System;

namespace IxveLin.TypeEditor
{
    public class MedidaCaseraEditor2 : ListaTypeEditor2
    {
        public MedidaCaseraEditor2()
        {
            Width = 300;
        }

        #region Overrides of ListaTypeEditor

        protected override IList GetItems(System.ComponentModel.ITypeDescriptorContext context)
        {
            var @object = context?.Instance as CIACustomCliente;

            var mc = new MedidaPreparacion { Preparacion = "", Medida = new Modelos.MedidaCasera("gramo", 1) };
            var list = new List<MedidaPreparacion> { mc };

            if (@object != null)
            {
                if (@object.FuenteCQ is CIAAlimento alimento)
                {
                    foreach (var m in alimento.MedidasCaseras)
                    {
                        list.Add(new MedidaPreparacion { Preparacion = "", Medida = m });
                    }
                }

                BuscarPreparaciones(@object, list);
            }

            return list;
        }

        protected override object GetValue(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }

        /// <summary>
        /// Commas are removed before the name goes to Palabras. Every portion for which
        /// TieneAlgunaPalabra holds adds all its measures, tagged with the portion name, so
        /// overlapping portions can add several rows.
        /// </summary>
        private void BuscarPreparaciones(CIACustomCliente fuente, List<MedidaPreparacion> list)
        {
            var nombres = fuente.Nombre.Replace(",", string.Empty).Palabras();

            foreach (var p in Configuracion.Porciones)
            {
                if (p.Nombre.TieneAlgunaPalabra(nombres))
                {
                    foreach (var d in p.Medidas)
                    {
                        list.Add(new MedidaPreparacion { Preparacion = p.Nombre, Medida = d });
                    }
                }
            }

        }
        #endregion
    }
}
