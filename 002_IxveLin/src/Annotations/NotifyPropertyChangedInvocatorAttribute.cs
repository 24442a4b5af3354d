using System;

namespace IxveLin.Annotations
{
    /// <summary>
    /// Marca el método que avisa el cambio de una propiedad (INotifyPropertyChanged).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
