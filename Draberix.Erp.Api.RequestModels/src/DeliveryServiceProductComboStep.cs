
/*
 * Declares DeliveryServiceProductComboStep with no members, so it carries no data.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class DeliveryServiceProductComboStep
    {
    }
}
