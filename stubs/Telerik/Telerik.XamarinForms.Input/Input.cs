// Stand-in for Telerik UI for Xamarin (Telerik.XamarinForms.Input): plain Xamarin.Forms views with the
// bindable properties this project sets.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    /// <summary>
    /// The frame drawn around a RadEntry.
    /// </summary>
    public class BorderStyle
    {
        public Color BorderColor { get; set; }
        public Thickness BorderThickness { get; set; }
        public double CornerRadius { get; set; }
    }

    /// <summary>
    /// An Entry whose watermark is its placeholder.
    /// </summary>
    public class RadEntry : Entry
    {
        public static readonly BindableProperty BorderStyleProperty = BindableProperty.Create(nameof(BorderStyle), typeof(BorderStyle), typeof(RadEntry));

        public BorderStyle BorderStyle
        {
            get => (BorderStyle)GetValue(BorderStyleProperty);
            set => SetValue(BorderStyleProperty, value);
        }

        public string WatermarkText
        {
            get => Placeholder;
            set => Placeholder = value;
        }

        public Color WatermarkTextColor
        {
            get => PlaceholderColor;
            set => PlaceholderColor = value;
        }
    }

    public class RadButton : Button
    {
    }

    /// <summary>
    /// A numeric entry: Value follows the typed text.
    /// </summary>
    public class RadNumericInput : Entry
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double?), typeof(RadNumericInput), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((RadNumericInput)bindable).Text = ((double?)newValue)?.ToString());

        public RadNumericInput()
        {
            TextChanged += (sender, e) => Value = double.TryParse(e.NewTextValue, out var value) ? value : (double?)null;
        }

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
    }
}
