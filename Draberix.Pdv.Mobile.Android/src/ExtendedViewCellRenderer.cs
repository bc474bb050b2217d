/*
 * Registers ExtendedViewCellRenderer for ExtendedViewCell so that a selected cell is painted with
 * the cell's SelectedBackgroundColor and a deselected one gets back its original background.
 * GetCellCore stores the native view and its background and clears the selection flag.
 * OnCellPropertyChanged then uses those stored values on each IsSelected change.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(Draberix.Pdv.Mobile.Controls.ExtendedViewCell), typeof(Draberix.Pdv.Mobile.Android.ExtendedViewCellRenderer))]

namespace Draberix.Pdv.Mobile.Android
{
    using System.ComponentModel;
    using Draberix.Pdv.Mobile.Controls;
    using Xamarin.Forms.Platform.Android;
    using AView = global::Android.Views.View;
    using AGD = global::Android.Graphics.Drawables;
    using ACC = global::Android.Content.Context;
    using AG = global::Android.Graphics;

    public class ExtendedViewCellRenderer : ViewCellRenderer
    {
        private AView _cellCore;
        private AGD.Drawable _unselectedBackground;
        private bool _selected;

        protected override AView GetCellCore(Xamarin.Forms.Cell item, AView convertView, global::Android.Views.ViewGroup parent, ACC context)
        {
            this._cellCore = base.GetCellCore(item, convertView, parent, context);
            this._selected = false;
            this._unselectedBackground = this._cellCore.Background;
            return this._cellCore;
        }

        protected override void OnCellPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnCellPropertyChanged(sender, args);
            if (args.PropertyName == "IsSelected")
            {
                // This flips the flag instead of reading the cell's IsSelected. It matches the
                // cell only while notifications alternate select, then deselect, starting from the
                // unselected state that GetCellCore sets.
                this._selected = !this._selected;
                if (this._selected)
                {
                    var extcell = sender as ExtendedViewCell;
                    if (extcell != null)
                    {
                        this._cellCore.SetBackgroundColor(extcell.SelectedBackgroundColor.ToAndroid());
                    }
                }
                else
                {
                    // Restores the drawable captured in GetCellCore, not a plain color, so any
                    // original background styling comes back.
                    this._cellCore.SetBackground(this._unselectedBackground);
                }
            }
        }
    }
}
