/*
 * Contract for choosing the scale service that matches a given configuration.
 */
using Draberix.Balance.Application.Models;

namespace Draberix.Balance.Application.Services
{
    public interface IBalanceInjectionService
    {
        IBalanceService ChooseBalance(BalanceConfiguration balanceConfiguration);
    }
}
