/*
 * Builds the custom renderers directly on the host's Android context, without navigating, and
 * inspects the native views they produce. It checks the entry's padding, background and hint
 * colour, the colour of a selected list row, and the pressed style put on a tapped cell.
 */
using System.Linq;
using Android.Graphics.Drawables;
using Draberix.Pdv.Mobile.Android;
using Draberix.Pdv.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Draberix.Tests.App
{
    [Collection("Android host")]
    public class RendererTests
    {
        [Fact]
        public void An_extended_entry_gets_its_padding_no_background_and_a_white_hint()
        {
            using var session = new AppSession();
            var renderer = (ExtendedEntryRenderer)Platform.CreateRendererWithContext(new ExtendedEntry { Padding = new Thickness(4, 2, 6, 8) }, session.Host.Device);
            var box = renderer.Control;
            Assert.Null(box.Background);
            // Thickness takes left, top, right and bottom, so the native padding must be 4, 2, 6,
            // 8 as given, with no density scaling applied.
            Assert.Equal((4, 2, 6, 8), (box.PaddingLeft, box.PaddingTop, box.PaddingRight, box.PaddingBottom));
            Assert.Equal(Android.Graphics.Color.White.ToArgb(), box.HintTextColors.DefaultColor);
        }

        [Fact]
        public void Selecting_an_extended_cell_paints_it_and_unselecting_restores_it()
        {
            using var session = new AppSession();
            var list = new ListView
            {
                ItemsSource = new[] { "Cafe", "Suco" },
                ItemTemplate = new DataTemplate(() => new ExtendedViewCell { SelectedBackgroundColor = Color.Red, View = new Label() })
            };
            var renderer = new ListViewRenderer(session.Host.Device);
            renderer.SetElement(list);
            var row = renderer.Rows[1];
            // The background is kept by reference, so the test can tell that the original drawable
            // came back and not just an equal colour.
            var unselected = row.Background;

            list.SelectedItem = "Suco";
            Assert.Equal(Color.Red.ToAndroid(), ((ColorDrawable)row.Background).Color);
            list.SelectedItem = "Cafe";
            // Selecting the first row undoes the paint on the second row and paints the first one
            // instead.
            Assert.Same(unselected, row.Background);
            Assert.Equal(Color.Red.ToAndroid(), ((ColorDrawable)renderer.Rows[0].Background).Color);
        }

        [Fact]
        public void A_pressed_style_given_as_a_value_is_put_on_the_tapped_cell()
        {
            using var session = new AppSession();
            var pressed = new Style(typeof(Label));
            var cell = new ViewCellExtend { View = new Label() };
            cell.SetValue(ViewCellExtend.StylePressedProperty, pressed);
            // The template returns the same cell instance every time, so the cell held here is the
            // one the list taps.
            var list = new ListView { ItemsSource = new[] { "Cafe" }, ItemTemplate = new DataTemplate(() => cell) };

            list.NotifyRowTapped(0, list.TemplatedItems[0]);

            Assert.Same(pressed, cell.View.Style);
        }
    }
}
