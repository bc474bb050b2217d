namespace Draberix.Pdv.Mobile.Android
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows.Input;
	using Akavache.Sqlite3;
	using global::Android.App;
	using global::Android.Widget;
	using global::Android.Views;
	using MvvmCross.Binding.BindingContext;
	using MvvmCross.IoC;
	using MvvmCross.Navigation;
	using MvvmCross.ViewModels;

	/// <summary>
	/// References various classes inside the Xamarin.Android libraries to force
	/// the linker to not remove any properties or methods related to the following
	/// objects.
	/// </summary>
	/// <remarks>
	/// MvvmCross is a framework that uses reflection to wire up our C# code to platform
	/// native UI elements. Xamarin has something called a "Linker" which removes unused
	/// code to reduce the file size. Unfortunately, this will break MvvmCross, and
	/// crash our mobile app at runtime. The Linker will remove properties from framework
	/// code that we aren't explicitly calling from our own code, such as Button.Text
	/// and Button.Click. We can make the Linker aware that we are using certain methods
	/// are properties by creating a dependency inside a dummy class. The Linker will
	/// include methods/properties for any class/object that is defined inside this dummy
	/// class. The dummy class is required in some form by MvvmCross, but we just keep
	/// it empty and separated from our other classes.
	/// </remarks>
	[global::Android.Runtime.Preserve(AllMembers = true)]
	public class LinkerPleaseInclude
    {
		/// <summary>
		/// Using statements here will make the Xamarin.Android Linker "aware" of properties
		/// we need to include, so they will get mapped to native UI elements properly.
		/// </summary>
        public void Include(SQLitePersistentBlobCache c)
		{
			// put statements here to make sure the linker is aware the class will exist and do not remove it
            new SQLitePersistentBlobCache(string.Empty, null);
		}

        /// <summary>
        /// Each event handler and property access below only creates a reference to that member;
        /// the handlers are not meant to run.
        /// </summary>
        public void Include(Button button) {
            button.Click += (s, e) => {
                button.Text = button.Text ?? "";
            };
        }

		public void Include(CheckBox checkBox)
		{
			checkBox.CheckedChange += (sender, args) =>
			{
				// Toggling Checked inside CheckedChange would fire the event again if it ever ran;
				// it exists only so the linker sees the setter.
				checkBox.Checked = !checkBox.Checked;
			};
		}

		public void Include(Switch @switch)
		{
			@switch.CheckedChange += (sender, args) =>
			{
				@switch.Checked = !@switch.Checked;
			};
		}

		public void Include(View view) {
            view.Click += (s, e) => {
                view.ContentDescription = view.ContentDescription ?? "";
            };
        }

		public void Include(TextView text) {
            text.AfterTextChanged += (sender, args) => {
                text.Text = text.Text ?? "";
            };
            text.Hint = text.Hint ?? "";
        }

		public void Include(CheckedTextView text)
		{
			text.AfterTextChanged += (sender, args) =>
			{
				text.Text = text.Text ?? "";
			};
			text.Hint = text.Hint ?? "";
		}

		public void Include(CompoundButton cb) {
            cb.CheckedChange += (sender, args) => {
                cb.Checked = !cb.Checked;
            };
        }

		public void Include(SeekBar sb)
		{
			sb.ProgressChanged += (sender, args) =>
			{
				// Writing Progress inside ProgressChanged would loop if it ever ran; it exists
				// only to keep the Progress setter.
				sb.Progress = sb.Progress + 1;
			};
		}

		public void Include(RadioGroup radioGroup)
		{
			radioGroup.CheckedChange += (sender, args) =>
			{
				radioGroup.Check(args.CheckedId);
			};
		}

		public void Include(RadioButton radioButton)
		{
			radioButton.CheckedChange += (sender, args) =>
			{
				radioButton.Checked = args.IsChecked;
			};
		}

		public void Include(RatingBar ratingBar)
		{
			ratingBar.RatingBarChange += (sender, args) =>
			{
				ratingBar.Rating = 0 + ratingBar.Rating;
			};
		}

		public void Include(Activity act) {
            act.Title = act.Title ?? "";
        }

		public void Include(INotifyCollectionChanged changed) {
            changed.CollectionChanged += (s, e) => {
                // Touches every NotifyCollectionChangedEventArgs member so the bindings can read
                // them by reflection.
                var es = string.Format("{0}{1}{2}{3}{4}", e.Action, e.NewItems, e.NewStartingIndex, e.OldItems, e.OldStartingIndex);
            };
        }

		public void Include(ICommand command) {
            command.CanExecuteChanged += (s, e) => {
                if (command.CanExecute(null))
                    command.Execute(null);
            };
        }

		public void Include(MvxPropertyInjector injector)
		{
            // Keeps the parameterless constructor, which the IoC container reaches only through
            // reflection.
            injector = new MvxPropertyInjector();
        }

		public void Include(INotifyPropertyChanged changed) {
            changed.PropertyChanged += (sender, e) => {
                var name = e.PropertyName;
            };
        }

		public void Include(MvxTaskBasedBindingContext context)
		{
			// Keeps both Dispose and the parameterless constructor of the binding context.
			context.Dispose();
			var context2 = new MvxTaskBasedBindingContext();
			context2.Dispose();
        }

        public void Include(MvxNavigationService service, IMvxViewModelLoader loader)
		{
            // Keeps this constructor, which is resolved through the IoC container.
            service = new MvxNavigationService(null, loader);
        }

        /// <summary>
        /// Keeps Console writing and each ForegroundColor value used for console output.
        /// </summary>
        public void Include(ConsoleColor color) {
            Console.Write("");
            Console.WriteLine("");

            color = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.Red;
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.ForegroundColor = ConsoleColor.White;
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.ForegroundColor = ConsoleColor.DarkGray;
        }
    }
}
