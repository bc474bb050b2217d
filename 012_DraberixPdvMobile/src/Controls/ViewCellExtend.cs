using Xamarin.Essentials;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    public partial class ViewCellExtend : ViewCell
    {
        /// <summary>
        /// Has no change handler, so a value set from a binding or style skips the
        /// StylePressedAction assignment made by the setter.
        /// </summary>
        public static readonly BindableProperty StylePressedProperty = BindableProperty.Create(
            propertyName: nameof(StylePressed),
            returnType: typeof(Style),
            declaringType: typeof(ViewCellExtend),
            defaultValue: default(Style));

        public Style StylePressed
        {
            get { return (Style)GetValue(StylePressedProperty); }
            set 
            { 
                SetValue(StylePressedProperty, value);
                // Runs only when the CLR setter is used, not when SetValue is called directly.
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
