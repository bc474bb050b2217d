/*
 * Builds in code the visual tree for one row of the point-of-sale list. Each row is a four-column
 * grid showing the item's IntCode, a dash, its Name and a glyph. Its background comes from a
 * converter that gets the list as its parameter. A tap on the row runs the list's ConfirmPdv
 * command with the row's item. PosRowTemplate holds the page and hands template loading back to
 * it, so each load returns a new grid.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
        private sealed class PosRowTemplate
        {
            internal object[] parentValues;
            internal ChooseCompanyPage root;

            /// <summary>
            /// root must be set before this is called.
            /// </summary>
            internal object LoadDataTemplate() => root.LoadPosRowTemplate();
        }

        private BindableObject LoadPosRowTemplate()
        {
            Grid grid = new Grid
            {
                Margin = new Thickness(1),
                HeightRequest = 30
            };
            // The "." path binds the whole row item, so the converter receives that item, with
            // ListPos passed as its parameter.
            grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding(".",
                converter: GetResource<IValueConverter>("IndexToColorConverterGrid"),
                converterParameter: ListPos));
            // Columns of 85, 10 and 30 units are fixed. The "*" column takes whatever width is
            // left, so only the name column grows or shrinks.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("85") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("10") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30") });

            TapGestureRecognizer tap = new TapGestureRecognizer();
            // The row's BindingContext is the item itself, so the command is found through
            // ListPos's BindingContext instead.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ConfirmPdv", source: ListPos));
            // Passes the tapped row's item to the command.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tap);

            Label codeLabel = new Label
            {
                Style = GetResource<Style>("TextBlockBlackStyle"),
            };
            Grid.SetColumn(codeLabel, 0);
            codeLabel.SetBinding(Label.TextProperty, new Binding("IntCode"));
            grid.Children.Add(codeLabel);

            Label separatorLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = GetResource<Style>("TextBlockBlackStyle"),
                Text = "-"
            };
            Grid.SetColumn(separatorLabel, 1);
            grid.Children.Add(separatorLabel);

            Label nameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetResource<Style>("TextBlockBlackStyle"),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            // The name is cut at its end when it is wider than the star column.
            Grid.SetColumn(nameLabel, 2);
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name", BindingMode.OneWay));
            grid.Children.Add(nameLabel);

            Label arrowLabel = new Label
            {
                FontFamily = FontAwesomeLight,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = GetResource<Style>("TextBlockBlackStyle"),
                Text = "\uF105"
            };
            Grid.SetColumn(arrowLabel, 3);
            grid.Children.Add(arrowLabel);

            return grid;
        }
    }
}
