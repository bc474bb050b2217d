// Stand-in for Telerik UI for Xamarin (Telerik.XamarinForms.DataControls): a list view and the event
// arguments this project's handlers take.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    /// <summary>
    /// A list whose ItemsSource takes any object: an enumerable is shown item by item.
    /// </summary>
    public class RadListView : CollectionView
    {
        public new static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(RadListView),
            propertyChanged: (bindable, oldValue, newValue) => ((ItemsView)bindable).ItemsSource = newValue as System.Collections.IEnumerable);

        public new object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }
    }

    /// <summary>
    /// A point of a chart legend; Settings gives the item the point stands for.
    /// </summary>
    public class LegendDataPoint
    {
        public object DataItem { get; set; }
        public bool IsSelected { get; set; }

        public T Settings<T>() where T : class => DataItem as T;
    }

    public class LegendSelectionChangedEventArgs : EventArgs
    {
        public LegendDataPoint SelectedDataPoint { get; set; }
    }
}

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class SelectionChangedEventArgs : EventArgs
    {
    }
}

namespace Telerik.XamarinForms.DataControls.Primitives
{
    public class GetSelectionValuePathEventArgs : EventArgs
    {
        public object CurrentItem { get; set; }
        public IDictionary<string, object> SelectionValuePaths { get; } = new Dictionary<string, object>();
    }

    public class GetSelectedValueEventArgs : EventArgs
    {
        public object CurrentItem { get; set; }
        public object SelectedValue { get; set; }
    }

    public class SelectionChangingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}

namespace Telerik.XamarinForms.DataControls.ItemEdit
{
    public class EditValueChangedEventArgs : EventArgs
    {
        public object Item { get; set; }
        public object Value { get; set; }
    }
}
