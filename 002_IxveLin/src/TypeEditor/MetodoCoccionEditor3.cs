/*
 * Shows cooking method choices in a two-column FastObjectListView drop-down supplied by
 * ObjectListViewTypeEditor. GetItems builds the AlimentoFactor rows, IniciarColumnas adds a method
 * column and a preparation column, and GetValue turns the chosen row into its MetodoCoccion for
 * the base editor to return.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BrightIdeasSoftware;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using System;

namespace IxveLin.TypeEditor
{
    public class MetodoCoccionEditor3 : ObjectListViewTypeEditor
    {
        public MetodoCoccionEditor3()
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

        private void BuscarAlimentos(CIACustomCliente fuente, List<AlimentoFactor> list)
        {
            // Only words longer than three characters are matched, so a two- or three-letter word
            // cannot pull in a cooking entry.
            var nombres = fuente.Nombre.Replace(",", string.Empty).Palabras().Where(p => p.Length > 3).ToArray();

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

        #region Overrides of ObjectListViewTypeEditor

        protected override void IniciarColumnas(FastObjectListView arbol)
        {
            arbol.ShowItemToolTips = true;
            arbol.UseAlternatingBackColors = true;

            // This runs after the base editor's object initializer, so it replaces the width of
            // 350 set there.
            arbol.Width = 300;

            var ca1 = OLVUtil.AgregarColumna(arbol, "MÉTODO", 120, HorizontalAlignment.Left, null);
            // Both aspect getters go through AlimentoFactor, which uses as. A row of another type
            // therefore shows empty cells instead of throwing.
            ca1.AspectGetter = x => AlimentoFactor(x)?.Metodo;

            var ca2 = OLVUtil.AgregarColumna(arbol, "PREPARACIÓN", 150, HorizontalAlignment.Left, null);
            ca2.AspectGetter = x => AlimentoFactor(x)?.Nombre;
            // The preparation column absorbs any extra width of the list.
            ca2.FillsFreeSpace = true;
        }

        #endregion

        internal static AlimentoFactor AlimentoFactor(object x)
        {
            return x as AlimentoFactor;
        }
    }
}
