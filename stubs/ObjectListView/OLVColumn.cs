// Stand-in for the ObjectListView library (BrightIdeasSoftware), written from this program's callers.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A column of an ObjectListView. Its cells show what AspectGetter returns for the row's model,
    /// or, without a getter, the model's property, field or method named by AspectName.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        private string texto = "";
        private bool showTextInHeader = true;

        public string AspectName { get; set; }

        public AspectGetterDelegate AspectGetter { get; set; }

        public ImageGetterDelegate ImageGetter { get; set; }

        /// <summary>Whether RebuildColumns puts this column among the list's Columns.</summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>Widest the column may be made by AutoSizeColumns; -1 for no limit.</summary>
        public int MaximumWidth { get; set; } = -1;

        /// <summary>Whether the column takes the width left over by the other columns.</summary>
        public bool FillsFreeSpace { get; set; }

        public string ToolTipText { get; set; }

        public new string Text
        {
            get => texto;
            set
            {
                texto = value ?? "";
                base.Text = showTextInHeader ? texto : "";
            }
        }

        public bool ShowTextInHeader
        {
            get => showTextInHeader;
            set
            {
                showTextInHeader = value;
                base.Text = showTextInHeader ? texto : "";
            }
        }

        internal object GetValue(object rowObject)
        {
            if (AspectGetter != null)
            {
                return AspectGetter(rowObject);
            }
            return ValorPorNombre(rowObject, AspectName);
        }

        internal string GetStringValue(object rowObject)
        {
            return GetValue(rowObject)?.ToString() ?? "";
        }

        internal object GetImage(object rowObject)
        {
            return ImageGetter?.Invoke(rowObject);
        }

        /// <summary>Follows a dotted name through properties, fields or parameterless methods.</summary>
        private static object ValorPorNombre(object modelo, string nombre)
        {
            if (modelo == null || string.IsNullOrEmpty(nombre))
            {
                return null;
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            object valor = modelo;
            foreach (string parte in nombre.Split('.'))
            {
                if (valor == null)
                {
                    return null;
                }
                Type tipo = valor.GetType();
                PropertyInfo pi = tipo.GetProperty(parte, flags);
                if (pi != null && pi.GetIndexParameters().Length == 0)
                {
                    valor = pi.GetValue(valor, null);
                    continue;
                }
                FieldInfo fi = tipo.GetField(parte, flags);
                if (fi != null)
                {
                    valor = fi.GetValue(valor);
                    continue;
                }
                MethodInfo mi = tipo.GetMethod(parte, flags, null, Type.EmptyTypes, null);
                if (mi != null)
                {
                    valor = mi.Invoke(valor, null);
                    continue;
                }
                return null;
            }
            return valor;
        }
    }
}
