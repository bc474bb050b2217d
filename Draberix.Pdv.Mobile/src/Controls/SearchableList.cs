/*
 * Stacks an Entry above a single-selection RadListView and re-raises their events as this
 * control's own. ItemsSource is the only bindable property, and its change callback pushes each
 * new value straight into the inner list. ItemTemplate, Text and SelectedItem are plain properties
 * that read and write the inner controls directly, so they can be set but not bound.
 */
using System;
using System.Linq;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    /// <summary>
    /// A list with a search box above it: TextChanged follows the box, SelectionChanged the list.
    /// </summary>
    public class SearchableList : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SearchableList),
            propertyChanged: (bindable, oldValue, newValue) => ((SearchableList)bindable)._list.ItemsSource = newValue);

        private readonly Entry _search = new Entry { Placeholder = "Pesquisar" };
        private readonly RadListView _list = new RadListView { SelectionMode = SelectionMode.Single };

        public SearchableList()
        {
            // The inner entry's event arguments pass through, but the sender becomes this control.
            _search.TextChanged += (sender, e) => TextChanged?.Invoke(this, e);
            // The list's own arguments are dropped: handlers get a fresh, empty
            // SelectionChangedEventArgs and must read SelectedItem to learn the choice.
            _list.SelectionChanged += (sender, e) => SelectionChanged?.Invoke(this, new Telerik.XamarinForms.DataControls.ListView.SelectionChangedEventArgs());
            Children.Add(_search);
            Children.Add(_list);
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<Telerik.XamarinForms.DataControls.ListView.SelectionChangedEventArgs> SelectionChanged;

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => _list.ItemTemplate;
            set => _list.ItemTemplate = value;
        }

        public string Text
        {
            get => _search.Text;
            set => _search.Text = value;
        }

        public object SelectedItem
        {
            get => _list.SelectedItem;
            set => _list.SelectedItem = value;
        }
    }
}
