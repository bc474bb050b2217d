// Stand-in for Telerik UI for Xamarin (Telerik.XamarinForms.Primitives): plain Xamarin.Forms views with the
// bindable properties this project sets.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    /// <summary>
    /// Content shown over the page while IsOpen.
    /// </summary>
    public class RadPopup : ContentView
    {
        /// <summary>
        /// IsOpen here only sets IsVisible on the view where it sits in the layout; Telerik's
        /// RadPopup shows its content in a separate layer above the page.
        /// </summary>
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPopup), false, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((RadPopup)bindable).IsVisible = (bool)newValue);

        public RadPopup()
        {
            IsVisible = false;
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }
    }

    /// <summary>
    /// A main content with a drawer shown beside it while IsOpen.
    /// </summary>
    [ContentProperty(nameof(MainContent))]
    public class RadSideDrawer : Grid
    {
        /// <summary>
        /// Opening only toggles the drawer's IsVisible in the grid; Telerik's RadSideDrawer slides
        /// the drawer in from its side.
        /// </summary>
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadSideDrawer), false, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((RadSideDrawer)bindable).ShowDrawer());

        private View _mainContent;
        private View _drawerContent;

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public View MainContent
        {
            get => _mainContent;
            set => Replace(ref _mainContent, value);
        }

        public View DrawerContent
        {
            get => _drawerContent;
            set => Replace(ref _drawerContent, value);
        }

        private void Replace(ref View field, View value)
        {
            if (field != null)
                Children.Remove(field);
            field = value;
            if (value != null)
                Children.Add(value);
            ShowDrawer();
        }

        private void ShowDrawer()
        {
            if (_drawerContent != null)
                _drawerContent.IsVisible = IsOpen;
        }
    }
}

namespace Telerik.XamarinForms.Primitives.ListView
{
    public class ListViewSelectionChangedEventArgs : System.EventArgs
    {
        public IList<object> AddedItems { get; set; }
        public IList<object> RemovedItems { get; set; }
    }
}
