using System.Linq;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    /// <summary>
    /// Keeps only digits in the entry: a typed character that is no digit is taken back.
    /// </summary>
    public class NumericValidationBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        private static void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            if (!string.IsNullOrEmpty(args.NewTextValue) && !args.NewTextValue.All(char.IsDigit))
                ((Entry)sender).Text = args.OldTextValue;
        }
    }
}
