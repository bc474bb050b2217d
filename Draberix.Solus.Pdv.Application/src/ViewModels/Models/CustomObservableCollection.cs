using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// The observable collection the cart's messages and bindings carry.
    /// </summary>
    public class CustomObservableCollection<T> : ObservableCollection<T>
    {
        public CustomObservableCollection()
        {
        }

        public CustomObservableCollection(IEnumerable<T> items) : base(items)
        {
        }
    }
}
