/*
 * Supplies property-grid editors for nutrition objects: three list-view editors offering household
 * measures, a drop-down that sets a density from fixed presets, a collection editor, and a small
 * class pairing a name with a cooking method. The three measure editors share one flow. GetItems
 * builds a list of MedidaPreparacion rows that starts with a 1 gram row, may add the food's own
 * measures, then adds every measure of each configured portion whose name shares a word with the
 * edited item's name. IniciarColumnas shows each row's measure name and preparation, and GetValue
 * hands back only the MedidaCasera of the chosen row.
 */
using BrightIdeasSoftware;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Clases.Porciones;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace IxveLin.TypeEditor
{
    public class AuxNutrienteCollectionTypeEditor : CollectionEditor
    {
        public AuxNutrienteCollectionTypeEditor(Type type) : base(type)
        {
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (DontShowForSomeReason(context))
                return UITypeEditorEditStyle.None;

            return base.GetEditStyle(context);
        }

        private bool DontShowForSomeReason(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    public class MedidaCaseraContenedorEditor4 : ObjectListViewTypeEditor
    {
        public MedidaCaseraContenedorEditor4()
        {
            Width = 300;
        }
        protected override IList GetItems(ITypeDescriptorContext context)
        {
            // The edited object is tried first as a CIAContenedorDieta and only then as a
            // CIACQuimica; any other instance, or a null context, yields a list holding just the
            // gram row.
            var alim = context?.Instance as CIAContenedorDieta;

            // The neutral 1 gram row is added before any search, so the list is never empty and
            // choosing it yields a one-gram MedidaCasera.
            var nada = new MedidaPreparacion
            {
                Preparacion = "",
                Medida = new MedidaCasera("gramo", 1m)
            };

            var list = new List<MedidaPreparacion>() { nada };

            if (alim != null)
            {
                BuscarPreparaciones(alim.Nombre, list);
            }
            else
            {
                var q = context?.Instance as CIACQuimica;

                if (q != null)
                {
                    BuscarPreparaciones(q.Nombre, list);
                }
            }

            return list;
        }

        /// <summary>
        /// Commas are stripped and only words longer than three characters are kept as search
        /// terms; e.g. if Palabras yields Arroz, con, leche, only Arroz and leche remain. Each
        /// portion in Configuracion.Porciones whose name contains any term adds all of its
        /// measures, tagged with the portion name. A null name throws at Replace.
        /// </summary>
        private void BuscarPreparaciones(string fuenteNombre, List<MedidaPreparacion> list)
        {
            var p = fuenteNombre.Replace(",", string.Empty);
            var n = VelvaTix.StrUtil.Palabras(p).Where(palabra => palabra.Length > 3).ToArray();
            foreach (var pre in Configuracion.Porciones)
            {
                if (pre.Nombre.TieneAlgunaPalabra(n))
                {
                    foreach (var item in pre.Medidas)
                    {
                        var mp = new MedidaPreparacion
                        {
                            Preparacion = pre.Nombre,
                            Medida = item
                        };

                        list.Add(mp);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing for rows that are not MedidaPreparacion, which the
        /// column getters rely on through the null-conditional operator.
        /// </summary>
        internal static MedidaPreparacion ComoPreparacion(object x) => x as MedidaPreparacion;

        /// <summary>
        /// Converts the chosen row back into the property value: only the MedidaCasera is returned
        /// and the preparation text is dropped; a row of another type throws InvalidCastException.
        /// </summary>
        protected override object GetValue(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }

        protected override void IniciarColumnas(FastObjectListView arbol)
        {
            arbol.ShowItemToolTips = true;
            arbol.UseAlternatingBackColors = true;

            // Column widths are in pixels: 150 for the measure name and 200 for the preparation.
            var c0 = arbol.AgregarColumna("MEDIDA", 150);
            c0.AspectGetter = x => ComoPreparacion(x)?.Medida.Nombre;

            var c1 = arbol.AgregarColumna("PREPARACIÓN", 200);
            c1.AspectGetter = x => ComoPreparacion(x)?.Preparacion;
        }
    }

    public class AlimentoFactor
    {
        public string Nombre { get; set; }

        public MetodoCoccion Metodo { get; set; }
        /// <summary>
        /// Produces the method's own text, a spaced hyphen, then the name; a null Nombre leaves the
        /// text ending in the hyphen and space.
        /// </summary>
        public override string ToString()
        {
            return $"{Metodo} - {Nombre}";
        }
    }

    /// <summary>
    /// Drop-down editor that replaces a decimal property with one of four preset densities chosen
    /// from a list box.
    /// </summary>
    public class DensidadEditor : UITypeEditor
    {
        /// <summary>
        /// Kept in a field so ListBox_Click, which runs while DropDownControl is still blocking,
        /// can close the same drop-down.
        /// </summary>
        IWindowsFormsEditorService _service;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_service != null)
                {
                    // The presets are rebuilt on every edit; Valor takes double literals such as
                    // 1.023, so the stored values are doubles.
                    var list = new ListaDescripcionValor();
                    list.Add(new DescripcionValor { Descripcion = "Agua", Valor = 1 });
                    list.Add(new DescripcionValor { Descripcion = "Leche", Valor = 1.023 });
                    list.Add(new DescripcionValor { Descripcion = "Colada", Valor = 1.1 });
                    list.Add(new DescripcionValor { Descripcion = "Compota", Valor = 1.3 });

                    var porcion = context.Instance;

                    var listBox = new ListBox();
                    // A click closes the drop-down at once, which ends the blocking
                    // DropDownControl call below and lets the selection be read.
                    listBox.Click += new EventHandler(ListBox_Click);

                    foreach (var item in list)
                    {
                        listBox.Items.Add(item);
                    }

                    _service.DropDownControl(listBox);

                    // Only a single selected item changes the result; closing without a pick, or
                    // having no provider or editor service, returns the incoming value unchanged.
                    if (listBox.SelectedItem != null && listBox.SelectedIndices.Count == 1)
                    {
                        var dv = listBox.SelectedItem as DescripcionValor;

                        if (dv != null)
                        {
                            var m = context.Instance;
                            // The double preset is cast to decimal, so the property receives a
                            // decimal; e.g. Colada gives 1.1m.
                            value = (decimal)dv.Valor;
                        }
                    }
                }
            }

            return value;
        }

        void ListBox_Click(object sender, EventArgs e)
        {
            _service?.CloseDropDown();
        }

        /// <summary>
        /// DropDown style makes the property grid show an arrow button whose click calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }

    /// <summary>
    /// Measure picker for a CIACustomCliente; unlike the container editor, it also lists the
    /// measures of the client's source food.
    /// </summary>
    public class MedidaCaseraEditor4 : ObjectListViewTypeEditor
    {
        public MedidaCaseraEditor4()
        {
            Width = 300;
        }

        protected override IList GetItems(ITypeDescriptorContext context)
        {
            var pc = context?.Instance as CIACustomCliente;

            var nada = new MedidaPreparacion
            {
                Preparacion = "",
                Medida = new MedidaCasera("gramo", 1m)
            };

            var list = new List<MedidaPreparacion>() { nada };

            if (pc != null)
            {
                // Only when FuenteCQ is a CIAAlimento are its MedidasCaseras added, each with an
                // empty preparation, placed after the gram row and ahead of any matched portion.
                var a = pc.FuenteCQ as CIAAlimento;

                if (a != null)
                {
                    foreach (var item in a.MedidasCaseras)
                    {
                        list.Add(new MedidaPreparacion
                        {
                            Preparacion = "",
                            Medida = item
                        });
                    }
                }

                // The portion search runs for every CIACustomCliente, whether or not its source is
                // a food.
                BuscarPreparaciones(pc.Nombre, list);
            }
            else
            {
                // Reached only when the instance is not a CIACustomCliente; a CIACQuimica then
                // gets the portion search without any food measures.
                var q = context?.Instance as CIACQuimica;
                if (q != null)
                {
                    BuscarPreparaciones(q.Nombre, list);
                }
            }

            return list;
        }


        /// <summary>
        /// Same word search as the container editor: comma-free name, words over three characters,
        /// all measures of each portion whose name holds any of them.
        /// </summary>
        private void BuscarPreparaciones(string fuenteNombre, List<MedidaPreparacion> list)
        {
            var p = fuenteNombre.Replace(",", string.Empty);
            var n = VelvaTix.StrUtil.Palabras(p).Where(palabra => palabra.Length > 3).ToArray();
            foreach (var pre in Configuracion.Porciones)
            {
                if (pre.Nombre.TieneAlgunaPalabra(n))
                {
                    foreach (var item in pre.Medidas)
                    {
                        var mp = new MedidaPreparacion
                        {
                            Preparacion = pre.Nombre,
                            Medida = item
                        };

                        list.Add(mp);
                    }
                }
            }
        }

        internal static MedidaPreparacion ComoPreparacion(object x) => x as MedidaPreparacion;

        protected override object GetValue(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }

        protected override void IniciarColumnas(FastObjectListView arbol)
        {
            arbol.ShowItemToolTips = true;
            arbol.UseAlternatingBackColors = true;

            var c0 = arbol.AgregarColumna("MEDIDA", 150);
            c0.AspectGetter = x => ComoPreparacion(x)?.Medida.Nombre;

            var c1 = arbol.AgregarColumna("PREPARACIÓN", 200);
            c1.AspectGetter = x => ComoPreparacion(x)?.Preparacion;
        }
    }

    /// <summary>
    /// Measure picker for a PorcionBruta, working on the client the portion belongs to.
    /// </summary>
    public class MedidaCaseraPorcionBrutaEditor : ObjectListViewTypeEditor
    {
        public MedidaCaseraPorcionBrutaEditor()
        {
            Width = 300;
        }

        protected override IList GetItems(ITypeDescriptorContext context)
        {
            // A non-PorcionBruta instance and a PorcionBruta with a null Cliente both leave pc
            // null and fall through to the CIACQuimica branch.
            var pc = (context?.Instance as PorcionBruta)?.Cliente;

            var nada = new MedidaPreparacion
            {
                Preparacion = "",
                Medida = new MedidaCasera("gramo", 1m)
            };

            var list = new List<MedidaPreparacion>() { nada };

            if (pc != null)
            {
                // As in MedidaCaseraEditor4, a food source adds its own measures with an empty
                // preparation before the portion search.
                var a = pc.FuenteCQ as CIAAlimento;

                if (a != null)
                {
                    foreach (var item in a.MedidasCaseras)
                    {
                        list.Add(new MedidaPreparacion
                        {
                            Preparacion = "",
                            Medida = item
                        });
                    }
                }

                BuscarPreparaciones(pc.Nombre, list);
            }
            else
            {
                var q = context?.Instance as CIACQuimica;
                if (q != null)
                {
                    BuscarPreparaciones(q.Nombre, list);
                }
            }

            return list;
        }


        /// <summary>
        /// Duplicate of the search in the other two measure editors; a change to the matching rule
        /// must be made in all three.
        /// </summary>
        private void BuscarPreparaciones(string fuenteNombre, List<MedidaPreparacion> list)
        {
            var p = fuenteNombre.Replace(",", string.Empty);
            var n = VelvaTix.StrUtil.Palabras(p).Where(palabra => palabra.Length > 3).ToArray();
            foreach (var pre in Configuracion.Porciones)
            {
                if (pre.Nombre.TieneAlgunaPalabra(n))
                {
                    foreach (var item in pre.Medidas)
                    {
                        var mp = new MedidaPreparacion
                        {
                            Preparacion = pre.Nombre,
                            Medida = item
                        };

                        list.Add(mp);
                    }
                }
            }
        }

        internal static MedidaPreparacion ComoPreparacion(object x) => x as MedidaPreparacion;

        protected override object GetValue(object item)
        {
            return ((MedidaPreparacion)item).Medida;
        }

        protected override void IniciarColumnas(FastObjectListView arbol)
        {
            arbol.ShowItemToolTips = true;
            arbol.UseAlternatingBackColors = true;

            var c0 = arbol.AgregarColumna("MEDIDA", 150);
            c0.AspectGetter = x => ComoPreparacion(x)?.Medida.Nombre;

            var c1 = arbol.AgregarColumna("PREPARACIÓN", 200);
            c1.AspectGetter = x => ComoPreparacion(x)?.Preparacion;
        }
    }
}
