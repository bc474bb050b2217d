/*
 * Launcher activity that shows the splash layout and theme in landscape while MvvmCross runs
 * Setup. Its app start is overridden to open MainActivity. Because of NoHistory, the splash is not
 * kept on the back stack.
 */
using Android.App;
using Draberix.Solus.Pdv.Application;
using MvvmCross.Forms.Platforms.Android.Views;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using Draberix.Solus.Pdv.Application.Services;
using Android.Content.PM;
using System.Threading;
using System.Globalization;

namespace Draberix.Pdv.Mobile.Android
{
    /// <summary>
    /// Splash screen.
    /// </summary>
    [Activity(Label = "DRABERIX POS Mobile",
            MainLauncher = true,
            Icon = "@mipmap/draberix_pos",
            Theme = "@style/AppTheme.Splash",
            NoHistory = true,
            ScreenOrientation = ScreenOrientation.Landscape)]

    public class SplashScreen
        : MvxFormsSplashScreenActivity<Setup, PdvApp, FormsApp>
    {
        public SplashScreen()
             : base(Resource.Layout.mXSplashScreen)
        {
            // Sets Brazilian Portuguese number, date and currency formatting, and UI resources,
            // only on the thread that constructs this activity.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
        }

        protected override Task RunAppStartAsync(global::Android.OS.Bundle bundle)
        {
            // A completed task is returned, so startup does not wait after MainActivity is
            // launched.
            StartActivity(typeof(MainActivity));
            return Task.CompletedTask;
        }
    }
}
