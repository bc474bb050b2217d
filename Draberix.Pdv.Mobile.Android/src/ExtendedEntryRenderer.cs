/*
 * Registers ExtendedEntryRenderer as the Android renderer for ExtendedEntry. Each such entry gets
 * a native text field with no background drawable, padding taken from the control's Padding and
 * white hint text, all set in OnElementChanged once the native control exists.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(Draberix.Pdv.Mobile.Controls.ExtendedEntry), typeof(Draberix.Pdv.Mobile.Android.ExtendedEntryRenderer))]

namespace Draberix.Pdv.Mobile.Android
{
    using global::Android.Content;
    using Draberix.Pdv.Mobile.Controls;
    using Xamarin.Forms.Platform.Android;
    using AContext = global::Android.Content.Context;
    using AG = global::Android.Graphics;
    using ACC = global::Android.Content.Res.ColorStateList;


    public class ExtendedEntryRenderer : EntryRenderer
    {
        public Controls.ExtendedEntry ExtEntry
        {
            get
            {
                // This is null when the element is not an ExtendedEntry. OnElementChanged reads
                // Padding through it without a check, so it relies on the export attribute pairing
                // this renderer only with ExtendedEntry.
                return this.Element as Controls.ExtendedEntry;
            }
        }

        public ExtendedEntryRenderer(AContext context)
            : base(context)
        {
            this.AutoPackage = false;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            if (this.Control != null)
            {
                this.Control.SetBackground(null);

                // set padding
                this.Control.SetPadding((int)ExtEntry.Padding.Left,
                                        (int)ExtEntry.Padding.Top,
                                        (int)ExtEntry.Padding.Right,
                                        (int)ExtEntry.Padding.Bottom);

                // Set placeholder color.
                this.Control.SetHintTextColor(ACC.ValueOf(AG.Color.White));
            }
        }
    }
}
