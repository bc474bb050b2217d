/*
 * Adds no members, so it carries exactly EarningAndMediumTicketQueryModel's fields under its own
 * type.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class EarningAndMediumTicketCurrentMonthQueryModel : EarningAndMediumTicketQueryModel
    {
    }
}
