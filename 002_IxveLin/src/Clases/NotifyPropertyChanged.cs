using System.ComponentModel;
using System.Runtime.CompilerServices;
using IxveLin.Annotations;

namespace IxveLin.Clases
{
    /// <summary>
    /// Base de los modelos que avisan el cambio de sus propiedades.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
