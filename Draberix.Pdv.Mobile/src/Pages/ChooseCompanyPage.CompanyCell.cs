/*
 * Builds each company row for the page's list: a label showing the name and a numeric entry
 * editing SimplifiedId two-way, with return and tap both handing the row's item to page view-model
 * commands.
 */
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Pdv.Mobile.Pages
{
	public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
	{
		private ViewCell CreateCompanyCell()
		{
			var name = new Label();
			name.SetBinding(Label.TextProperty, nameof(CompanyModelView.Name));

			var simplifiedId = new Entry { Keyboard = Keyboard.Numeric };
			simplifiedId.SetBinding(Entry.TextProperty, nameof(CompanyModelView.SimplifiedId), BindingMode.TwoWay);
			// The binding source is the page, so the path resolves through the page's ViewModel
			// rather than the cell's item.
			simplifiedId.SetBinding(Entry.ReturnCommandProperty,
				new Binding("ViewModel.AddConstanceCommand", source: this));
			// "." passes the cell's bound item itself as the parameter.
			simplifiedId.SetBinding(Entry.ReturnCommandParameterProperty, ".");

			var layout = new StackLayout();
			layout.Children.Add(name);
			layout.Children.Add(simplifiedId);

			var tap = new TapGestureRecognizer();
			// Tapping anywhere in the row sends that item to ChooseCompanyCommand.
			tap.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("ViewModel.ChooseCompanyCommand", source: this));
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			layout.GestureRecognizers.Add(tap);

			return new ViewCell { View = layout };
		}
	}
}
