using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    /// <summary>
    /// An Entry with an inner padding, drawn by the Android renderer.
    /// </summary>
    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(ExtendedEntry), default(Thickness));

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }
    }
}
