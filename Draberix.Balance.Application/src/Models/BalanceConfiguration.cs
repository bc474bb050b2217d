/*
 * Bundles the scale maker, the connection kind and the port settings that are passed to the
 * weight-reading contracts.
 */
using Draberix.Balance.Application.Enums;

namespace Draberix.Balance.Application.Models
{
    public class BalanceConfiguration
    {
        public BalanceManufacturer BalanceManufacturer { get; set; }
        public BalanceType BalanceType { get; set; }
        public BalanceModel BalanceModel { get; set; }
    }
}
