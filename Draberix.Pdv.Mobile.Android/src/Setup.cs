/*
 * Configures MvvmCross startup for the Android app with PdvApp and FormsApp. It adds the
 * platform's services to the IoC container before the container is returned for use.
 */
using Android.Content;
using MvvmCross;
using MvvmCross.Forms.Platforms.Android.Core;
using Draberix.Solus.Pdv.Application;
using MvvmCross.IoC;
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Infrastructure.Mobile.Services;
using Draberix.Solus.Pdv.Infrastructure.Mobile;
using Draberix.Solus.Pdv.Application.Printer;
using Draberix.Pdv.Mobile.Android.Printer;

namespace Draberix.Pdv.Mobile.Android
{
    /// <summary>
    /// Mobile setup.
    /// </summary>
    public class Setup : MvxFormsAndroidSetup<PdvApp, FormsApp>
    {
        protected override IMvxIoCProvider CreateIocProvider()
        {
            // The base provider is created first, so these registrations go into the same
            // container that MvvmCross returns and resolves from.
            var iocProvider = base.CreateIocProvider();
            iocProvider.RegisterType<IConnectivityService, ConnectivityService>();
            InfrastructureModule.DoRegistrations(iocProvider);
            return iocProvider;
        }
    }
}
