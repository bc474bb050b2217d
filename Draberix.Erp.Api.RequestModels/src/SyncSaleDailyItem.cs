
/*
 * Declares a top-level SyncSaleDailyItem with no members, separate from the nested class of the
 * same name inside SyncSaleDailyRequest.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class SyncSaleDailyItem
    {
    }
}
