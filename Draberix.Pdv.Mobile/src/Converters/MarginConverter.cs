/*
 * When the converter is created, it turns the main display's pixel size into device-independent
 * units by dividing by density. It returns a fixed margin that ignores the bound value: the screen
 * width on the left and right and a quarter of the height on top. Example: 1080 by 1920 pixels at
 * density 3 gives Thickness(360, 160, 360, 0).
 */
using System;
using System.Globalization;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Converters
{
    public class MarginConverter : IValueConverter
    {
        double heightMobile = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
        double widthMobile = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
        double heightMobileQuarter { get { return this.heightMobile / 4; } }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new Thickness(this.widthMobile, this.heightMobileQuarter, this.widthMobile, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the same margin as Convert instead of a source value.
            return new Thickness(this.widthMobile, this.heightMobileQuarter, this.widthMobile, 0);
        }
    }
}
