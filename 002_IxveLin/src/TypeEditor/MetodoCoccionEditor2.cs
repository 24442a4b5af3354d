/*
 * Supplies cooking method choices for a list-based property editor. GetItems wraps each candidate
 * MetodoCoccion in an AlimentoFactor, and GetValue unwraps the picked row to its MetodoCoccion.
 * The candidates are NINGUNO with factor 1, the food's own methods, and the factors of configured
 * cooking entries whose names match words of the item's name.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using System;

namespace IxveLin.TypeEditor
{
    public class MetodoCoccionEditor2 : ListaTypeEditor2
    {
        public MetodoCoccionEditor2()
        {
            Width = 300;
        }

        #region Overrides of ListaTypeEditor

        protected override IList GetItems(ITypeDescriptorContext context)
        {
            var @object = context?.Instance as CIACustomCliente;

            var mc = new AlimentoFactor { Nombre = "", Metodo = new MetodoCoccion(null, "NINGUNO", 1) };
            var list = new List<AlimentoFactor> { mc };

            if (@object != null)
            {
                if (@object.FuenteCQ is CIAAlimento alimento)
                {
                    foreach (var m in alimento.MetodosCoccion)
                    {
                        list.Add(new AlimentoFactor { Nombre = "", Metodo = m });
                    }
                }

                BuscarAlimentos(@object, list);
            }

            return list;
        }

        protected override object GetValue(object item)
        {
            return ((AlimentoFactor)item).Metodo;
        }

        /// <summary>
        /// Commas are removed before the name goes to Palabras. Each FactoresCocido entry for which
        /// TieneAlgunaPalabra holds adds all its factors, tagged with the entry name, so one method
        /// may appear more than once.
        /// </summary>
        private void BuscarAlimentos(CIACustomCliente fuente, List<AlimentoFactor> list)
        {
            var nombres = fuente.Nombre.Replace(",", string.Empty).Palabras();

            foreach (var p in Configuracion.FactoresCocido)
            {
                if (p.Nombre.TieneAlgunaPalabra(nombres))
                {
                    foreach (var d in p.Factores)
                    {
                        list.Add(new AlimentoFactor { Nombre = p.Nombre, Metodo = d });
                    }
                }
            }

        }
        #endregion
    }
}
