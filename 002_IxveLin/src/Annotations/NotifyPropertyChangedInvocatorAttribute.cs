using System;

namespace IxveLin.Annotations
{
    /// <summary>
    /// Marca el método que avisa el cambio de una propiedad (INotifyPropertyChanged); el
    /// parámetro opcional es el nombre del parámetro que recibe el nombre de la propiedad.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }
    }
}
