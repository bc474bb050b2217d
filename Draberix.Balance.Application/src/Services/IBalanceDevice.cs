/*
 * Contract for a device that asynchronously reads a weight result for a given configuration.
 */
using System.Threading.Tasks;
using Draberix.Balance.Application.Models;

namespace Draberix.Balance.Application.Services
{
    public interface IBalanceDevice
    {
        Task<BalanceResult> BalanceCatchWeight(BalanceConfiguration balanceConfiguration);
    }
}
