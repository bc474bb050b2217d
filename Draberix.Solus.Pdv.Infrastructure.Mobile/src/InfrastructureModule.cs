using System;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Infrastructure.Mobile.Services;
using MvvmCross.IoC;

namespace Draberix.Solus.Pdv.Infrastructure.Mobile
{
    /// <summary>
    /// Registers the services that reach outside the device.
    /// </summary>
    public static class InfrastructureModule
    {
        /// <summary>
        /// The ERP API address is read from DRABERIX_API_URL.
        /// </summary>
        public static IMvxIoCProvider DoRegistrations(IMvxIoCProvider provider)
        {
            provider.RegisterSingleton<IErpApiService>(new ErpApiService(new Uri(Environment.GetEnvironmentVariable("DRABERIX_API_URL") ?? "http://127.0.0.1:5080/")));
            return provider;
        }
    }
}
