/*
 * Shows a warning view whose three tap handlers each open a different fixed web page in the
 * device's browser through Xamarin.Essentials.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WarningMessage : ContentView
    {
        public WarningMessage()
        {
            // Builds the view's elements from its compiled XAML, and must run before any element
            // defined there is used.
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The returned task is not awaited, so the handler returns without waiting for the
            // browser to open.
            Browser.OpenAsync(new Uri("https://portal.example/cadastrosbase/colaborador"));
        }

        private void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            Browser.OpenAsync(new Uri("https://portal.example/materiais/produto"));
        }

        private void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            Browser.OpenAsync(new Uri("https://portal.example/lojaaplicativos"));
        }
    }
}
