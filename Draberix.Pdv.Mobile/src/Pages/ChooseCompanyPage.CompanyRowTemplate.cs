/*
 * Builds the visual for one row of the company list: a 50-unit-high grid of four labels showing
 * the company's SimplifiedId, a dash, its Name and an icon glyph. The row's BindingContext is the
 * company item, so text bindings resolve against it, while the tap command comes from the list's
 * BindingContext. Each call returns a new grid, and root must be set first because styles, the
 * color converter and the list are read from it.
 */
using Xamarin.Forms;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
        private sealed class CompanyRowTemplate
        {
            internal object[] parentValues;
            internal ChooseCompanyPage root;

            internal object LoadDataTemplate()
            {
                Grid grid = new Grid()
                {
                    Margin = new Thickness(1),

                    Children =
                    {
                        new Label(),
                        new Label(),
                        new Label(),
                        new Label()
                    },                    

                    HeightRequest = 50,

                };

                // The path "." hands the whole company item to the converter, and the list goes in
                // as the parameter, so the color can depend on the item's place in that list.
                grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding(".", converter: root.GetResource<IValueConverter>("IndexToColorConverterGrid"), converterParameter: root.CollectionListCompanies));

                // Star widths are proportional: of 0.5+0.1+5+0.2 = 5.8 shares, the name column
                // gets 5/5.8, about 86% of the row width.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5*") });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.1*") });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("5*") });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.2*") });

                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                // The row's BindingContext is the item, not the view model, so the command is
                // looked up on the list's BindingContext; the "." parameter passes the tapped
                // company to it.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ConfirmCompanyCommand", source: root.CollectionListCompanies));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                // Children are reached by index, so the four Labels' order in the initializer must
                // match these settings.
                grid.Children[0].SetValue(Grid.ColumnProperty, 0);
                grid.Children[0].Style = root.GetResource<Style>("TextBlockBlackStyle");
                grid.Children[0].SetBinding(Label.TextProperty, new Binding("SimplifiedId"));
                grid.Children[1].SetValue(Grid.ColumnProperty, 1);
                grid.Children[1].SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                grid.Children[1].Style = root.GetResource<Style>("TextBlockBlackStyle");
                grid.Children[1].SetValue(Label.TextProperty, "-");
                grid.Children[2].SetValue(Grid.ColumnProperty, 2);
                grid.Children[2].SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                // Long names are cut at the end instead of wrapping, which keeps the row at its
                // requested height.
                grid.Children[2].SetValue(Label.LineBreakModeProperty, LineBreakMode.TailTruncation);
                grid.Children[2].Style = root.GetResource<Style>("TextBlockBlackStyle");
                grid.Children[2].SetBinding(Label.TextProperty, new Binding("Name", BindingMode.OneWay));
                grid.Children[3].SetValue(Grid.ColumnProperty, 3);
                grid.Children[3].SetValue(Label.FontFamilyProperty, FontAwesomeLight);
                grid.Children[3].SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
                grid.Children[3].Style = root.GetResource<Style>("TextBoxIconStyle");
                grid.Children[3].SetValue(Label.TextProperty, "\uf105");

                return grid;
            }
        }
    }
}
