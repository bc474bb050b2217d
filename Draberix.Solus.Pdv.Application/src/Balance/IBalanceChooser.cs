using Draberix.Balance.Application.Enums;
using Draberix.Balance.Application.Services;

namespace Draberix.Solus.Pdv.Application.Balance
{
    /// <summary>
    /// Hands out the scale driver for a kind of scale.
    /// </summary>
    public interface IBalanceChooser
    {
        IBalanceDevice ChooseBalance(BalanceType balanceType);
    }
}
