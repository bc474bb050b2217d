/*
 * Builds, in code, the visual row for one company in the filtered company list: a 30-high grid
 * showing an id, a dash, a truncated name and an icon. LoadDataTemplate finds the owning page
 * among parentValues. It uses that page's CollectionFilterCompanies element both as the background
 * converter's parameter and as the source of the tap command binding. Styles and the converter
 * come from FindResource, which searches parentValues in order, then the application resources,
 * and throws if the key is in neither.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
        private sealed partial class FilteredCompanyRowTemplate
        {
            /// <summary>
            /// Chain of objects searched for the owning page and for resources; its order sets
            /// precedence because the first match wins.
            /// </summary>
            internal object[] parentValues;
            internal ChooseCompanyPage root;

            internal object LoadDataTemplate()
            {
                // If no ChooseCompanyPage is present, page and collectionFilterCompanies are null,
                // so the converter parameter and the tap binding's source are null while the row
                // is still built.
                var page = parentValues.OfType<ChooseCompanyPage>().FirstOrDefault();
                var collectionFilterCompanies = page?.CollectionFilterCompanies;

                var grid = new Grid();
                grid.Margin = new Thickness(1d);
                // The "." path hands the whole row item to the converter, with the list element as
                // the parameter.
                grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding(
                    ".",
                    converter: (IValueConverter)FindResource("IndexToColorConverterGrid"),
                    converterParameter: collectionFilterCompanies));
                grid.HeightRequest = 30d;

                // The id and dash get 85 and 10 units, the name takes the rest, and the icon gets
                // 30; a 400-wide row leaves 275 for the name.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(85) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });

                var tapGestureRecognizer = new TapGestureRecognizer();
                // The command is read from the list's BindingContext rather than the row's,
                // because the row's context is its company item; that item becomes the command
                // parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ConfirmCompanyCommand", source: collectionFilterCompanies));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                var idLabel = new Label();
                Grid.SetColumn(idLabel, 0);
                idLabel.Style = (Style)FindResource("TextBlockBlackStyle");
                idLabel.SetBinding(Label.TextProperty, new Binding("SimplifiedId"));
                grid.Children.Add(idLabel);

                var separatorLabel = new Label();
                Grid.SetColumn(separatorLabel, 1);
                separatorLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                separatorLabel.Style = (Style)FindResource("TextBlockBlackStyle");
                separatorLabel.Text = "-";
                grid.Children.Add(separatorLabel);

                var nameLabel = new Label();
                Grid.SetColumn(nameLabel, 2);
                nameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                // Tail truncation keeps long names on one line within the star column.
                nameLabel.LineBreakMode = LineBreakMode.TailTruncation;
                nameLabel.Style = (Style)FindResource("TextBlockBlackStyle");
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name", BindingMode.OneWay));
                grid.Children.Add(nameLabel);

                var iconLabel = new Label();
                Grid.SetColumn(iconLabel, 3);
                iconLabel.FontFamily = FontAwesomeLight;
                iconLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                iconLabel.Style = (Style)FindResource("TextBoxIconStyle");
                iconLabel.Text = "\uF105";
                grid.Children.Add(iconLabel);

                return grid;
            }

            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    // Elements without a Resources dictionary are skipped; the earliest element
                    // holding the key wins over later ones and over application resources.
                    if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }

                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationResource))
                    return applicationResource;

                // A missing key therefore surfaces here, at the moment a row is built.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
