// Stand-in for the Android host: Xamarin.Forms' Android platform. Forms.Init gives Forms a
// platform, FormsAppCompatActivity runs the loaded application, and the renderer bases keep the
// native views they would draw.
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AContext = global::Android.Content.Context;
using AView = global::Android.Views.View;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>Gives Forms its Android platform, as the app does before loading its Application.</summary>
        public static void Init(AContext activity, global::Android.OS.Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices(activity);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }

    /// <summary>Names the renderer the platform uses for a type of element or cell.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The main thread is the caller's thread: work sent to it runs at once.</summary>
    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Client = new HttpClient();
        private static readonly ConcurrentDictionary<Timer, bool> Timers = new ConcurrentDictionary<Timer, bool>();
        private readonly AContext _context;

        public AndroidPlatformServices(AContext context)
        {
            _context = context;
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new TimerTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        // There are no Android colour resources to look the name up in.
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Client.GetAsync(uri, cancellationToken);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync(cancellationToken) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorageFile();

        /// <summary>Android hands the address to the browser; the host keeps it in the application's OpenedUris.</summary>
        public void OpenUriAction(Uri uri)
        {
            if (_context.ApplicationContext is global::Android.App.Application application)
                lock (application.OpenedUris) application.OpenedUris.Add(uri);
        }

        /// <summary>Runs the callback after each interval for as long as it returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else if (Timers.TryRemove(timer, out bool _))
                    timer.Dispose();
            });
            Timers[timer] = true;
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication()
        {
        }

        // Nothing is drawn, so native views have no size.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        private sealed class TimerTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer() => _timer = new Timer(_ => SendSignals(-1), null, 0, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }
    }

    internal sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        private Xamarin.Forms.Application _application;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>
        /// Makes the application the running one (Application.Current); it starts with the
        /// activity. The page on screen gets its Appearing, and the one it replaces its
        /// Disappearing, whenever the main page changes.
        /// </summary>
        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            application.PropertyChanging += (sender, e) =>
            {
                if (e.PropertyName == nameof(Xamarin.Forms.Application.MainPage))
                    application.MainPage?.SendDisappearing();
            };
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Xamarin.Forms.Application.MainPage))
                    application.MainPage?.SendAppearing();
            };
            application.MainPage?.SendAppearing();
        }

        protected override void OnStart()
        {
            base.OnStart();
            _application?.SendStart();
        }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        /// <summary>The renderer registered for the element's type, given the element; null when none is.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            renderer?.SetElement(element);
            return renderer;
        }
    }

    /// <summary>
    /// A list on screen: a native view for each row, from the renderer registered for the row's
    /// cell; when the selected item changes, the cells of the rows it leaves and reaches get their
    /// IsSelected change.
    /// </summary>
    public class ListViewRenderer
    {
        private static readonly MethodInfo RaisePropertyChanged = typeof(BindableObject).GetMethod("OnPropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly AContext _context;
        private ListView _listView;

        public ListViewRenderer(AContext context)
        {
            _context = context;
        }

        public System.Collections.Generic.List<AView> Rows { get; } = new System.Collections.Generic.List<AView>();

        public void SetElement(ListView listView)
        {
            _listView = listView;
            foreach (Cell cell in listView.TemplatedItems)
                Rows.Add((Registrar.Registered.GetHandlerForObject<ViewCellRenderer>(cell) ?? new ViewCellRenderer()).GetCell(cell, null, null, _context));
            listView.PropertyChanging += (sender, e) => Select(e.PropertyName);
            listView.PropertyChanged += (sender, e) => Select(e.PropertyName);
        }

        private void Select(string propertyName)
        {
            if (propertyName != nameof(ListView.SelectedItem) || _listView.SelectedItem == null)
                return;
            var index = _listView.TemplatedItems.GetGlobalIndexOfItem(_listView.SelectedItem);
            RaisePropertyChanged.Invoke(_listView.TemplatedItems[index], new object[] { "IsSelected" });
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(AContext context) : base(context)
        {
        }
    }

    /// <summary>Renders an Entry as a FormsEditText that shows the entry's text and placeholder.</summary>
    public class EntryRenderer : global::Android.Views.ViewGroup, IVisualElementRenderer
    {
        public EntryRenderer(AContext context) : base(context)
        {
        }

        public Entry Element { get; private set; }

        public FormsEditText Control { get; private set; }

        protected bool AutoPackage { get; set; } = true;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (Entry)element;
            OnElementChanged(new ElementChangedEventArgs<Entry>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            if (e.NewElement == null)
                return;
            Control ??= new FormsEditText(Context);
            Control.Text = e.NewElement.Text;
            Control.Hint = e.NewElement.Placeholder;
        }
    }

    /// <summary>Gives a cell its native view and passes the cell's property changes on.</summary>
    public class ViewCellRenderer : IRegisterable
    {
        public AView GetCell(Cell item, AView convertView, global::Android.Views.ViewGroup parent, AContext context)
        {
            var view = GetCellCore(item, convertView, parent, context);
            item.PropertyChanged -= OnPropertyChanged;
            item.PropertyChanged += OnPropertyChanged;
            return view;
        }

        protected virtual AView GetCellCore(Cell item, AView convertView, global::Android.Views.ViewGroup parent, AContext context) =>
            convertView ?? new AView(context);

        protected virtual void OnCellPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args) => OnCellPropertyChanged(sender, args);
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            new global::Android.Graphics.Color((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G),
                (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
    }
}
