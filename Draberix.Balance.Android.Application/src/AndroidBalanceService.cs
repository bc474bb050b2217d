/*
 * Wraps a balance device behind IBalanceService: construction sets the held configuration to
 * Electronic, and weighing calls go straight to the device, which returns the result task as is.
 */
using Draberix.Balance.Application.Enums;
using Draberix.Balance.Application.Models;
using Draberix.Balance.Application.Services;
using System.Threading.Tasks;

namespace Draberix.Balance.Android.Application
{
    public class AndroidBalanceService : IBalanceService
    {
        private readonly IBalanceDevice _balanceDevice;
        private readonly BalanceConfiguration _balanceConfiguration;
        public AndroidBalanceService(BalanceConfiguration balanceConfiguration, IBalanceDevice balanceDevice)
        {
            _balanceDevice = balanceDevice;
            _balanceConfiguration = balanceConfiguration;

            // Runs during construction, so BalanceType is already Electronic before any caller can
            // request a weight.
            ConfigureBalance();
        }

        public void ConfigureBalance()
        {
            _balanceConfiguration.BalanceType = BalanceType.Electronic;
        }

        public Task<BalanceResult> BalanceCatchWeight(BalanceConfiguration balanceConfiguration)
        {
            // Passes the caller's configuration argument, not the stored _balanceConfiguration.
            return _balanceDevice.BalanceCatchWeight(balanceConfiguration);
        }
    }
}
