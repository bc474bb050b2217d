/*
 * A content view driven by bindable properties. Setting OpacityBackground copies the value through
 * OpacityLabel into the view's own Opacity. Changing Text or IconWeight calls the SetCssClass
 * extension on the control. The other properties only store their values, with no further effect
 * in this class.
 */
using Xamarin.Forms;
using Draberix.Pdv.Mobile.Helpers;

namespace Draberix.Pdv.Mobile.Controls
{
    public partial class RoundedIconLabel : ContentView
    {
        /// <summary>
        /// The default 0.60 is cast to float to match returnType. The handler runs only when the
        /// value changes, so the default itself is never copied and Opacity keeps its own default
        /// until OpacityBackground is set to a different value. Example: setting 0.3 runs
        /// OpacityLabel = 0.3, making the whole view 30% opaque.
        /// </summary>
        public static readonly BindableProperty OpacityBackgroundProperty = BindableProperty.Create(
           propertyName: nameof(OpacityBackground),
           returnType: typeof(float),
           declaringType: typeof(RoundedIconLabel),
           defaultValue: (float)0.60,
           propertyChanged: (bindable, value, newValue) =>
           {
               ((RoundedIconLabel)bindable).OpacityLabel = (float)newValue;
           });

        /// <summary>
        /// There is no change handler, so this class never applies the stored value (default 0.0)
        /// to the view.
        /// </summary>
        public static readonly BindableProperty OpacityBackgroundPointerOverProperty = BindableProperty.Create(
           propertyName: nameof(OpacityBackgroundPointerOver),
           returnType: typeof(float),
           declaringType: typeof(RoundedIconLabel),
           defaultValue: (float)0.0);

        public static readonly BindableProperty TextWeightProperty = BindableProperty.Create(
            propertyName: nameof(TextWeight),
            returnType: typeof(TextWeight),
            declaringType: typeof(RoundedIconLabel),
            defaultValue: default(TextWeight),
            propertyChanged: (bindable, value, newValue) =>
            {
            });

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            propertyName: nameof(TextColor),
            returnType: typeof(Color),
            declaringType: typeof(RoundedIconLabel),
            defaultValue: default(Color),
            propertyChanged: (bindable, value, newValue) =>
            {
            });

        /// <summary>
        /// Each change of Text, including a change to null, calls SetCssClass on the control.
        /// Setting the same value again does not fire the handler.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: nameof(Text),
            returnType: typeof(string),
            declaringType: typeof(RoundedIconLabel),
            defaultValue: default(string),
            propertyChanged: (bindable, value, newValue) =>
            {
                bindable.SetCssClass();
            });

        /// <summary>
        /// As with Text, a new IconWeight re-runs SetCssClass. The default is IconWeight.None, the
        /// first enum member, so the handler waits until a different weight is set.
        /// </summary>
        public static readonly BindableProperty IconWeightProperty = BindableProperty.Create(
            propertyName: nameof(IconWeight),
            returnType: typeof(IconWeight),
            declaringType: typeof(RoundedIconLabel),
            defaultValue: default(IconWeight),
            propertyChanged: (bindable, value, newValue) =>
            {
                bindable.SetCssClass();
            });

        /// <summary>
        /// Defaults to true and has no handler, so nothing here reacts when it changes.
        /// </summary>
        public static readonly BindableProperty DataPointerOverEffectProperty = BindableProperty.Create(
            propertyName: nameof(DataPointerOverEffect),
            returnType: typeof(bool),
            declaringType: typeof(RoundedIconLabel),
            defaultValue: true);

        public float OpacityBackground
        {
            get => (float)GetValue(OpacityBackgroundProperty);
            set => SetValue(OpacityBackgroundProperty, value);
        }

        public float OpacityBackgroundPointerOver
        {
            get => (float)GetValue(OpacityBackgroundPointerOverProperty);
            set => SetValue(OpacityBackgroundPointerOverProperty, value);
        }

        public TextWeight TextWeight
        {
            get => (TextWeight)GetValue(TextWeightProperty);
            set => SetValue(TextWeightProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public IconWeight IconWeight
        {
            get => (IconWeight)GetValue(IconWeightProperty);
            set => SetValue(IconWeightProperty, value);
        }

        public bool DataPointerOverEffect
        {
            get => (bool)GetValue(DataPointerOverEffectProperty);
            set => SetValue(DataPointerOverEffectProperty, value);
        }

        /// <summary>
        /// Opacity of the label's background, kept in step with OpacityBackground.
        /// </summary>
        public float OpacityLabel
        {
            // Opacity is a double on the view, so reading it narrows the value to float.
            get => (float)Opacity;
            // This writes the view's Opacity, which fades the whole control together with its
            // content.
            set => Opacity = value;
        }
    }
}
