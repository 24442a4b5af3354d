using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace VelvaTix
{
    /// <summary>
    /// Utilidades de enumeraciones
    /// </summary>
    public static class EnumUtil
    {
        /// <summary>
        /// Obtiene la descripción de un valor de enumeración
        /// </summary>
        /// <param name="value">Enumeración</param>
        /// <returns></returns>
        public static string GetEnumDescription(this Enum value)
        {
            // The value must be a single defined member. For (E)99 or combined flags, ToString
            // gives no field name, so GetField returns null here.
            var attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Return the first if there was a match.
            return attributes != null && attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// Obtiene la descripción de un valor de enumeración
        /// </summary>
        /// <param name="value">Enumeración</param>
        /// <returns></returns>
        public static string GetDescription(this Enum value) =>
            value.GetType()
                .GetMember(value.ToString())
                .FirstOrDefault()
                ?.GetCustomAttribute<DescriptionAttribute>()
                ?.Description
                ?? value.ToString();

    }
}
