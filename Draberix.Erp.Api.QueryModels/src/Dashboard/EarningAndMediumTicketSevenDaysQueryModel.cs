/*
 * Adds no members and reuses the base shape under its own type.
 */
namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class EarningAndMediumTicketSevenDaysQueryModel: EarningAndMediumTicketQueryModel
    {
    }
}
