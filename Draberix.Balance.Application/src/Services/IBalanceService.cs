/*
 * Contract for a service that asynchronously returns a weight result; it has the same signature as
 * the device contract.
 */
using System.Threading.Tasks;
using Draberix.Balance.Application.Models;

namespace Draberix.Balance.Application.Services
{
    public interface IBalanceService
    {
        Task<BalanceResult> BalanceCatchWeight(BalanceConfiguration balanceConfiguration);
    }
}
