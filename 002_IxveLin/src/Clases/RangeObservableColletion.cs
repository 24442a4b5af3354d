/*
 * Adds many items to an observable collection while raising only one Count notice, one indexer
 * notice and one Reset notice.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace IxveLin.Clases
{
    /// <summary>
    /// Colección observable que agrega varios elementos con un solo aviso de cambio.
    /// </summary>
    public class RangeObservableColletion<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
                return;
            // Throws when a CollectionChanged handler is changing the collection, as the
            // single-item methods do; writing to Items skips the per-item events.
            CheckReentrancy();
            foreach (var item in items)
                Items.Add(item);
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // Reset tells bound views to reread the whole list, and it is raised even when items
            // was empty.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
