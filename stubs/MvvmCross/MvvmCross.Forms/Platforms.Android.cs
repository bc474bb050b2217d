// Stand-in for MvvmCross.Forms (not served by any registry): the Android setup, the splash screen
// that runs it, and the Forms activity that loads the Forms application and starts the app.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using MvvmCross.Base;
using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Forms.Presenters;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace MvvmCross.Forms.Platforms.Android.Core
{
    public abstract class MvxFormsAndroidSetup
    {
        /// <summary>
        /// The setup the splash screen ran; the Forms activity asks it for the Forms application.
        /// </summary>
        public static MvxFormsAndroidSetup Instance { get; private set; }

        /// <summary>
        /// Builds the container (which becomes Mvx.IoCProvider), registers navigation, then
        /// creates the MvvmCross application and runs its Initialize.
        /// </summary>
        public void Initialize()
        {
            Instance = this;
            var provider = CreateIocProvider();
            provider.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(new MvxMainThreadAsyncDispatcher(Device.BeginInvokeOnMainThread));
            provider.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            provider.RegisterSingleton<IMvxViewPresenter>(new MvxFormsPagePresenter());
            provider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, provider.Resolve<IMvxViewModelLoader>()));
            CreateApplication().Initialize();
        }

        public abstract Xamarin.Forms.Application CreateFormsApplication();

        protected abstract IMvxApplication CreateApplication();

        protected virtual IMvxIoCProvider CreateIocProvider()
        {
            Mvx.IoCProvider = new MvxIoCProvider();
            return Mvx.IoCProvider;
        }
    }

    public class MvxFormsAndroidSetup<TApplication, TFormsApplication> : MvxFormsAndroidSetup
        where TApplication : class, IMvxApplication, new()
        where TFormsApplication : Xamarin.Forms.Application, new()
    {
        public override Xamarin.Forms.Application CreateFormsApplication() => new TFormsApplication();

        protected override IMvxApplication CreateApplication() => new TApplication();
    }
}

namespace MvvmCross.Forms.Platforms.Android.Views
{
    /// <summary>
    /// The launcher activity: it runs the setup, then hands on to RunAppStartAsync.
    /// </summary>
    public abstract class MvxFormsSplashScreenActivity<TMvxAndroidSetup, TApplication, TFormsApplication> : Activity
        where TMvxAndroidSetup : MvxFormsAndroidSetup<TApplication, TFormsApplication>, new()
        where TApplication : class, IMvxApplication, new()
        where TFormsApplication : Xamarin.Forms.Application, new()
    {
        protected MvxFormsSplashScreenActivity(int resourceId)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            new TMvxAndroidSetup().Initialize();
            RunAppStartAsync(bundle).Wait();
        }

        protected abstract Task RunAppStartAsync(Bundle bundle);
    }

    /// <summary>
    /// Loads the Forms application of the setup and starts the app on it.
    /// </summary>
    public class MvxFormsAppCompatActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(MvxFormsAndroidSetup.Instance.CreateFormsApplication());
            Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
        }
    }
}
