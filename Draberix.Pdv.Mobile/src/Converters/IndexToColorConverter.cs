/*
 * Colors list rows by position: the item's index in the collection given as parameter picks white
 * or gray.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Converters
{
    public class IndexToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var collection = (ObservableCollection<CartViewModel>)parameter;

            var index = collection.IndexOf((CartViewModel)value);

            // Index 0 gives white and 1 gives gray. A missing item gives IndexOf -1, and -1 % 2 is
            // -1, so it is gray too.
            return (index % 2) == 0
                ? Color.White
                : Color.FromHex("#E3E3E3");
        
    }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
