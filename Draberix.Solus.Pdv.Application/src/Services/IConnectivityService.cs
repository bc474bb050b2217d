namespace Draberix.Solus.Pdv.Application.Services
{
    /// <summary>
    /// Whether the device has a network to reach the ERP API.
    /// </summary>
    public interface IConnectivityService
    {
        bool IsConnected { get; }
    }
}
