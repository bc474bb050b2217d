/*
 * Reports connectivity as whether any network interface is up. The ERP API itself is not
 * contacted.
 */
using System.Net.NetworkInformation;
using Draberix.Solus.Pdv.Application.Services;

namespace Draberix.Solus.Pdv.Infrastructure.Mobile.Services
{
    public class ConnectivityService : IConnectivityService
    {
        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
