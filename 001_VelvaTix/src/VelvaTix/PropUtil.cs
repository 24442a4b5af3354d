using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using System.Collections;

namespace VelvaTix
{
    /// <summary>
    /// Utilidades para manipulación de propiedades
    /// </summary>
    public static class PropUtil
    {
        /// <summary>
        /// Consulta el valor de una propiedad de un objeto
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <param name="propName">Nombre de la propiedad</param>
        public static object ConsultarValor(object obj, string propName)
        {
            // GetProperty matches the name case-sensitively. A null return cannot tell a missing
            // property from a null value; ConsultarValorExiste reports that difference in Item2.
            PropertyInfo p = obj.GetType().GetProperty(propName,
               BindingFlags.Public | BindingFlags.Instance);
            // Evaluar si la propiedad existe y es de tipo legible
            if (null != p && p.CanRead)
            {
                return p.GetValue(obj);
            }
            return null;
        }

        /// <summary>
        /// Consulta el valor de una propiedad de un objeto
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <param name="propName">Nombre de la propiedad</param>
        /// <returns>
        /// Item1 tiene el valor de la propidad
        /// Item2 es Verdadero cuando la propiedad existe en el objeto
        /// </returns>
        public static Tuple<object, bool> ConsultarValorExiste(object obj, string propName)
        {
            PropertyInfo p = obj.GetType().GetProperty(propName, BindingFlags.Public | BindingFlags.Instance);
            // Evaluar si la propiedad existe y es de tipo legible
            if (null != p && p.CanRead)
            {
                return Tuple.Create(p.GetValue(obj), true);
            }
            return Tuple.Create((object)null, false);
        }

        /// <summary>
        /// Asigna el valor de una propiedad pública de un objeto.
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <param name="propName">Nombre de la propiedad</param>
        /// <param name="valor">Valor</param>
        public static bool AsignarValor(object obj, string propName, object valor)
        {
            // The lookup sits outside the try, so a null obj or propName throws to the caller.
            // Only failures inside SetValue, such as a value of the wrong type or a setter that
            // throws, turn into false.
            PropertyInfo p = obj.GetType().GetProperty(propName,
               BindingFlags.Public | BindingFlags.Instance);
            try
            {
                // Evaluar si la propiedad existe y es de tipo escribible
                if (null != p && p.CanWrite)
                {
                    // Asignar
                    p.SetValue(obj, valor, null);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Asigna el valor de una propiedad pública o no pública de un objeto.
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <param name="propName">Nombre de la propiedad</param>
        /// <param name="valor">Valor</param>
        public static bool AsignarValor2(object obj, string propName, object valor)
        {
            PropertyInfo p = obj.GetType().GetProperty(propName,
               BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                // Evaluar si la propiedad existe y es de tipo escribible
                if (null != p && p.CanWrite)
                {
                    // Asignar
                    p.SetValue(obj, valor, null);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Evalúa la ruta de una propiedad
        /// </summary>
        /// <param name="value">Objeto</param>
        /// <param name="path">Ruta de la propiedad</param>
        /// <returns></returns>
        //https://stackoverflow.com/questions/1196991/get-property-value-from-string-using-reflection
        public static object FollowPropertyPath(object value, string path)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            if (path == null)
                throw new ArgumentNullException("path");

            Type currentType = value.GetType();
            object currentValue = value;

            // Each dotted segment is one property step with at most one bracketed key, as in
            // "Pedidos[2].Cliente.Nombre". Keys that contain dots get split as well.
            foreach (string propertyName in path.Split('.'))
            {
                // This is reached when the previous step produced null, so "Cliente.Nombre" with a
                // null Cliente returns null.
                if (currentType == null)
                {
                    return null;    // there's nothing further to get
                }

                // handle indexers
                int index1 = propertyName.IndexOf("[");
                int index2 = propertyName.IndexOf("]");
                // An unknown property name makes GetProperty return null, and this line then
                // throws. A segment that starts with "[" has index1 0 and is read as a plain
                // property name.
                currentValue = currentType.GetProperty(index1 > 0 ? propertyName.Substring(0, index1) : propertyName).GetValue(currentValue, null);
                if (index1 > 0)
                {
                    string key = propertyName.Substring(index1 + 1, index2 - index1 - 1);
                    // Arrays qualify through IList<T>. A collection that implements neither
                    // interface stays as the current value, with the key ignored.
                    foreach (Type inter in currentValue.GetType().GetInterfaces())
                    {
                        if (inter.IsGenericType && inter.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                        {
                            // These methods are found by name, so GetDictionaryElement and
                            // GetListElement must stay public under these names. A missing key or
                            // a bad index surfaces wrapped in TargetInvocationException.
                            currentValue = typeof(PropUtil).GetMethod("GetDictionaryElement").MakeGenericMethod(inter.GetGenericArguments()).Invoke(null, new object[] { currentValue, key });
                            break;
                        }
                        else if (inter.IsGenericType && inter.GetGenericTypeDefinition() == typeof(IList<>))
                        {
                            currentValue = typeof(PropUtil).GetMethod("GetListElement").MakeGenericMethod(inter.GetGenericArguments()).Invoke(null, new object[] { currentValue, key });
                            break;
                        }
                    }
                }
                currentType = currentValue?.GetType();
            }

            return currentValue;
        }

        public static TValue GetDictionaryElement<TKey, TValue>(IDictionary<TKey, TValue> dict, object index)
        {
            TKey key = (TKey)System.Convert.ChangeType(index, typeof(TKey), null);
            return dict[key];
        }
        public static T GetListElement<T>(IList<T> list, object index)
        {
            return list[System.Convert.ToInt32(index)];
        }

        /// <summary>
        /// Obtiene el nombre de la propiedad
        /// </summary>
        /// <param name="expression">Expresión Lambda que precisa la ruta de la propiedad</param>
        public static string GetPropertyName(this LambdaExpression expression)
        {
            // This branch covers lambdas such as x => (object)x.Id, where boxing a value type
            // wraps the member in a Convert node.
            if (expression.Body is UnaryExpression unaryExp && unaryExp.NodeType == ExpressionType.Convert)
            {
                return ((MemberExpression)unaryExp.Operand).Member.Name;
            }

            var memberExpression = (MemberExpression)expression.Body;
            var me = memberExpression;
            string propName = "";
            // Builds the prefix outward: x => x.Cliente.Direccion.Calle gives
            // "Cliente.Direccion.Calle". Every intermediate member must be a property.
            while (memberExpression.Expression.NodeType == ExpressionType.MemberAccess)
            {
                propName = ((memberExpression.Expression.GetType().GetProperty("Member").GetValue(memberExpression.Expression, null) as PropertyInfo).Name) + "." + propName;
                memberExpression = memberExpression.Expression as MemberExpression;
            }

            return propName + me.Member.Name;
        }

        /// <summary>
        /// Copia las propiedades de un objeto en otro
        /// </summary>
        /// <param name="source">Objeto origen</param>
        /// <param name="dest">Objeto destino</param>
        /// <param name="include">Inclusiones</param>
        /// <typeparam name="T">Tipo de objeto origen</typeparam>
        /// <typeparam name="U">Tipo de objeto destino</typeparam>
        public static void CopyPropertiesTo<T, U>(this T source, U dest, string[] include = null)
        {
            // Runtime types are used, not T and U, so the properties of derived types are
            // included, and a null source or dest throws.
            var sourceProps = source.GetType().GetProperties().Where(x => x.CanRead).ToList();
            var destProps = dest.GetType().GetProperties().Where(x => x.CanWrite).ToList();

            foreach (var sourceProp in destProps)
            {
                // include ignores case, but pairing with the source properties is case-sensitive.
                // With no type check and no catch, a mismatch throws after earlier properties were
                // already copied.
                if (include == null || include.Any(e => string.Equals(e, sourceProp.Name, StringComparison.InvariantCultureIgnoreCase)))
                {
                    foreach (var targetProperty in sourceProps.Where(p => p.Name == sourceProp.Name))
                    {
                        sourceProp.SetValue(dest, targetProperty.GetValue(source, null), null);
                    }
                }
            }
        }
    }
}
