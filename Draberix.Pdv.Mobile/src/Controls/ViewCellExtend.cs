using Xamarin.Essentials;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    public partial class ViewCellExtend : ViewCell
    {
        /// <summary>
        /// Its change handler gives a value set from XAML, a binding or a style to
        /// StylePressedAction, as the setter does.
        /// </summary>
        public static readonly BindableProperty StylePressedProperty = BindableProperty.Create(
            propertyName: nameof(StylePressed),
            returnType: typeof(Style),
            declaringType: typeof(ViewCellExtend),
            defaultValue: default(Style),
            propertyChanged: (bindable, oldValue, newValue) => ((ViewCellExtend)bindable).StylePressedAction = (Style)newValue);

        public Style StylePressed
        {
            get { return (Style)GetValue(StylePressedProperty); }
            set 
            { 
                SetValue(StylePressedProperty, value);
                StylePressedAction = value;
            }
        }  

        /// <summary>
        /// Style given to the cell's view when the cell is tapped.
        /// </summary>
        private Style StylePressedAction { get; set; }

        protected override void OnTapped()
        {
            base.OnTapped();
            if (StylePressedAction != null && View != null)
                View.Style = StylePressedAction;
        }
    }
}
