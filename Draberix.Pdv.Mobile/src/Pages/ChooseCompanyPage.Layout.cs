/*
 * Builds the company-and-POS chooser page in code. A three-by-three grid's centre cell holds the
 * company panel or the POS panel, each shown through a view-model visibility binding. The error,
 * warning and loading overlays are stacked above it in a root grid, and later children draw over
 * earlier ones, so the loading overlay is on top.
 */
using Draberix.Pdv.Mobile.Controls;
using Draberix.Pdv.Mobile.Converters;
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Draberix.Pdv.Mobile.Pages
{
	public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
	{
		private const string FontAwesomeLight = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light";

		private Entry TxtFilterCompany;
		private CollectionView CollectionFilterCompanies;
		private CollectionView CollectionListCompanies;
		private CollectionView ListPos;
		private Grid GridNoPos;

		/// <summary>
		/// Registers the alternating row-colour converter in the page resources before any rows are
		/// built.
		/// </summary>
		private void InitializeComponent()
		{
			Resources.Add("IndexToColorConverterGrid", new AlternationColorConverter
			{
				EvenColor = GetResource<Color>("Gray2"),
				OddColor = Color.White
			});

			var rootGrid = new Grid();

			var mainGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(2, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(10, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(20) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) }
				}
			};

			// Header with back button and logo
			var headerGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(60) },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
			Grid.SetRow(headerGrid, 0);
			Grid.SetColumnSpan(headerGrid, 3);

			var goBackButton = new Button
			{
				HorizontalOptions = LayoutOptions.Start,
				Style = GetResource<Style>("ButtonReverseGoBack"),
				VerticalOptions = LayoutOptions.Start,
				FontFamily = FontAwesomeLight
			};
			goBackButton.SetBinding(Button.CommandProperty, "GoBackCommand");
			goBackButton.SetBinding(VisualElement.IsVisibleProperty, "PosVisible");
			headerGrid.Children.Add(goBackButton);

			var logoImage = new Image
			{
				Margin = new Thickness(20, 20, 20, 0),
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Center,
				Source = ImageSource.FromFile("logoPos650_255.png"),
				VerticalOptions = LayoutOptions.Start
			};
			Grid.SetColumn(logoImage, 0);
			Grid.SetColumnSpan(logoImage, 2);
			headerGrid.Children.Add(logoImage);

			mainGrid.Children.Add(headerGrid);

			// Company selection
			var companiesGrid = new Grid
			{
				Margin = new Thickness(5),
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(2, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(5.5, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				}
			};
			Grid.SetRow(companiesGrid, 1);
			Grid.SetColumn(companiesGrid, 1);
			companiesGrid.SetBinding(VisualElement.IsVisibleProperty, "CompaniesVisible");

			var companiesHeaderGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(40) },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = new GridLength(70) }
				}
			};

			var chooseCompanyLabel = new Label
			{
				Style = GetResource<Style>("TextBlockBlueStyle"),
				Text = "Selecione a Empresa"
			};
			Grid.SetColumn(chooseCompanyLabel, 1);
			companiesHeaderGrid.Children.Add(chooseCompanyLabel);

			var refreshCompaniesButton = new Button
			{
				Style = GetResource<Style>("ButtonRefresh"),
				VerticalOptions = LayoutOptions.Center,
				FontFamily = FontAwesomeLight
			};
			Grid.SetColumn(refreshCompaniesButton, 2);
			refreshCompaniesButton.SetBinding(Button.CommandProperty, "RefreshCompaniesCommand");
			companiesHeaderGrid.Children.Add(refreshCompaniesButton);

			companiesGrid.Children.Add(companiesHeaderGrid);

			var filterGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) }
				}
			};
			Grid.SetRow(filterGrid, 1);

			TxtFilterCompany = new Entry
			{
				HorizontalTextAlignment = TextAlignment.Center,
				Placeholder = "Pesquise a empresa",
				VerticalTextAlignment = TextAlignment.Center
			};
			TxtFilterCompany.SetBinding(VisualElement.IsEnabledProperty, new Binding("FilterAvailable", BindingMode.OneWay));
			TxtFilterCompany.SetBinding(VisualElement.IsVisibleProperty, "FilterCompaniesChange");
			TxtFilterCompany.SetBinding(Entry.TextProperty, new Binding("NameFilteredCompany", BindingMode.TwoWay));
			TxtFilterCompany.TextChanged += TxtFilterCompany_TextChanged;

			var filterFrame = new Frame
			{
				Padding = new Thickness(1),
				BackgroundColor = GetResource<Color>("Gray1"),
				CornerRadius = 5,
				Content = TxtFilterCompany
			};
			Grid.SetColumn(filterFrame, 0);
			Grid.SetColumnSpan(filterFrame, 2);
			filterGrid.Children.Add(filterFrame);

			var cleanSearchButton = new Button
			{
				Margin = new Thickness(0, 0, 0, 5),
				Style = GetResource<Style>("ButtonCleanBlue"),
				Text = "\uF00D",
				TextColor = GetResource<Color>("BlueDefault"),
				FontFamily = FontAwesomeLight
			};
			Grid.SetColumn(cleanSearchButton, 1);
			cleanSearchButton.SetBinding(Button.CommandProperty, "CleanSearchFilter");
			cleanSearchButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowCleanSearch", BindingMode.OneWay));
			filterGrid.Children.Add(cleanSearchButton);

			companiesGrid.Children.Add(filterGrid);

			var noCompaniesGrid = new Grid();
			Grid.SetRow(noCompaniesGrid, 2);
			noCompaniesGrid.SetBinding(VisualElement.IsVisibleProperty, "NoCompanies");
			noCompaniesGrid.Children.Add(new Label
			{
				Style = GetResource<Style>("TitleBlackStyle"),
				Text = "Nao existem empresas cadastradas"
			});
			companiesGrid.Children.Add(noCompaniesGrid);

			CollectionFilterCompanies = new CollectionView
			{
				BackgroundColor = Color.Transparent,
				SelectionMode = SelectionMode.Single,
				ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 0 }
			};
			Grid.SetRow(CollectionFilterCompanies, 2);
			CollectionFilterCompanies.SetBinding(VisualElement.IsVisibleProperty, "FilterCompanies");
			CollectionFilterCompanies.SetBinding(ItemsView.ItemsSourceProperty, "CompanyFilterList");
			var filterCompaniesTemplate = new DataTemplate();
			((IDataTemplate)filterCompaniesTemplate).LoadTemplate = new FilteredCompanyRowTemplate
			{
				parentValues = new object[] { filterCompaniesTemplate, CollectionFilterCompanies, companiesGrid, mainGrid, rootGrid, this },
				root = this
			}.LoadDataTemplate;
			CollectionFilterCompanies.ItemTemplate = filterCompaniesTemplate;
			companiesGrid.Children.Add(CollectionFilterCompanies);

			CollectionListCompanies = new CollectionView
			{
				BackgroundColor = Color.Transparent,
				SelectionMode = SelectionMode.Single,
				ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 0 }
			};
			Grid.SetRow(CollectionListCompanies, 2);
			CollectionListCompanies.SetBinding(VisualElement.IsVisibleProperty, "LoadedCompanies");
			CollectionListCompanies.SetBinding(ItemsView.ItemsSourceProperty, "Companies");
			CollectionListCompanies.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedCompany", BindingMode.TwoWay));
			var listCompaniesTemplate = new DataTemplate();
			((IDataTemplate)listCompaniesTemplate).LoadTemplate = new CompanyRowTemplate
			{
				parentValues = new object[] { listCompaniesTemplate, CollectionListCompanies, companiesGrid, mainGrid, rootGrid, this },
				root = this
			}.LoadDataTemplate;
			CollectionListCompanies.ItemTemplate = listCompaniesTemplate;
			companiesGrid.Children.Add(CollectionListCompanies);

			mainGrid.Children.Add(companiesGrid);

			// POS selection
			var posGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(5.5, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) }
				}
			};
			Grid.SetRow(posGrid, 1);
			Grid.SetColumn(posGrid, 1);
			posGrid.SetBinding(VisualElement.IsVisibleProperty, "PosVisible");

			var posHeaderGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(40) },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = new GridLength(70) }
				}
			};
			Grid.SetRowSpan(posHeaderGrid, 2);

			var selectedCompanyLabel = new Label { Style = GetResource<Style>("TextBlockBlueStyle") };
			Grid.SetRow(selectedCompanyLabel, 0);
			Grid.SetColumn(selectedCompanyLabel, 1);
			selectedCompanyLabel.SetBinding(Label.TextProperty, "SelectedCompany.Name");
			posHeaderGrid.Children.Add(selectedCompanyLabel);

			var choosePosLabel = new Label
			{
				Style = GetResource<Style>("TextBlockBlueStyle"),
				Text = "Selecione o POS:"
			};
			Grid.SetRow(choosePosLabel, 1);
			Grid.SetColumn(choosePosLabel, 1);
			posHeaderGrid.Children.Add(choosePosLabel);

			var refreshPosButton = new Button
			{
				Style = GetResource<Style>("ButtonRefresh"),
				FontFamily = FontAwesomeLight
			};
			Grid.SetRow(refreshPosButton, 1);
			Grid.SetColumn(refreshPosButton, 2);
			refreshPosButton.SetBinding(Button.CommandProperty, "RefreshPosListCommand");
			posHeaderGrid.Children.Add(refreshPosButton);

			posGrid.Children.Add(posHeaderGrid);

			var noPosGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(),
					new RowDefinition(),
					new RowDefinition(),
					new RowDefinition()
				}
			};
			Grid.SetRow(noPosGrid, 2);
			noPosGrid.SetBinding(VisualElement.IsVisibleProperty, "NoPos");
			var noPosTapGesture = new TapGestureRecognizer();
			noPosTapGesture.Tapped += GridNoPos_TapGestureRecognizer_OnTapped;
			noPosGrid.GestureRecognizers.Add(noPosTapGesture);

			noPosGrid.Children.Add(new Label
			{
				Style = GetResource<Style>("TextBlockMediumIconStyle"),
				Text = "\uF071",
				FontFamily = FontAwesomeLight
			});

			var noPosMessageLabel = new Label
			{
				Style = GetResource<Style>("TextBlockBlueStyle"),
				Text = "Ops, parece que não há um POS disponível para vincular a este dispositivo.",
				VerticalTextAlignment = TextAlignment.End
			};
			Grid.SetRow(noPosMessageLabel, 1);
			noPosGrid.Children.Add(noPosMessageLabel);

			var noPosHintLabel = new Label
			{
				Style = GetResource<Style>("TextBlockBlueStyle"),
				Text = "Desvincule ou adicione um no menu POS através da"
			};
			Grid.SetRow(noPosHintLabel, 2);
			noPosGrid.Children.Add(noPosHintLabel);

			GridNoPos = new Grid();
			Grid.SetRow(GridNoPos, 3);
			GridNoPos.Children.Add(new Label
			{
				Style = GetResource<Style>("TextBlockBlueStyle"),
				Text = "plataforma",
				TextDecorations = TextDecorations.Underline,
				VerticalTextAlignment = TextAlignment.Start
			});
			noPosGrid.Children.Add(GridNoPos);

			posGrid.Children.Add(noPosGrid);

			ListPos = new CollectionView
			{
				BackgroundColor = Color.Transparent,
				SelectionMode = SelectionMode.Single,
				ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 0 }
			};
			Grid.SetRow(ListPos, 2);
			ListPos.SetBinding(VisualElement.IsVisibleProperty, "LoadedPos");
			ListPos.SetBinding(ItemsView.ItemsSourceProperty, "PosList");
			var posTemplate = new DataTemplate();
			((IDataTemplate)posTemplate).LoadTemplate = new PosRowTemplate
			{
				parentValues = new object[] { posTemplate, ListPos, posGrid, mainGrid, rootGrid, this },
				root = this
			}.LoadDataTemplate;
			ListPos.ItemTemplate = posTemplate;
			posGrid.Children.Add(ListPos);

			mainGrid.Children.Add(posGrid);

			rootGrid.Children.Add(mainGrid);

			// Error and warning overlays
			rootGrid.Children.Add(CreateOverlay(new Binding("ApplicationError", BindingMode.OneWay), new MessageBox()));
			rootGrid.Children.Add(CreateOverlay(new Binding("ApplicationWarning"), new NotificationScreen()));

			// Loading overlay
			var loadingGrid = new Grid
			{
				BackgroundColor = Color.Black,
				Opacity = 0.8
			};
			loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", BindingMode.OneWay));

			var indicatorGrid = new Grid
			{
				HeightRequest = 64,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 64
			};
			indicatorGrid.Children.Add(new ActivityIndicator
			{
				IsRunning = true,
				IsVisible = true,
				Color = GetResource<Color>("BlueDefault")
			});
			loadingGrid.Children.Add(indicatorGrid);

			rootGrid.Children.Add(loadingGrid);

			Content = rootGrid;
		}

		private static Grid CreateOverlay(BindingBase visibilityBinding, View content)
		{
			// Star weights of 0.2:9:0.2 give the content about 96% of the width (9/9.4), and rows
			// of 1:9:0.5 give it about 86% of the height.
			var overlayGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(0.2, GridUnitType.Star) }
				},
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(9, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) }
				}
			};
			overlayGrid.SetBinding(VisualElement.IsVisibleProperty, visibilityBinding);

			var backdrop = new Grid
			{
				BackgroundColor = Color.Black,
				Opacity = 0.98
			};
			// Spanning every cell lets the nearly opaque backdrop hide the whole page beneath the
			// overlay.
			Grid.SetRowSpan(backdrop, 3);
			Grid.SetColumnSpan(backdrop, 3);
			overlayGrid.Children.Add(backdrop);

			var contentGrid = new Grid();
			Grid.SetRow(contentGrid, 1);
			Grid.SetColumn(contentGrid, 1);
			contentGrid.Children.Add(content);
			overlayGrid.Children.Add(contentGrid);

			return overlayGrid;
		}

		/// <summary>
		/// Page resources take precedence over application resources. A key missing from both, or a
		/// value of another type, throws.
		/// </summary>
		private T GetResource<T>(string key)
		{
			if (Resources.TryGetValue(key, out var value))
				return (T)value;
			return (T)Xamarin.Forms.Application.Current.Resources[key];
		}
	}
}
