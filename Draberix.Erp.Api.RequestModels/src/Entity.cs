/*
 * Declares an empty class; the Entity nested in SyncRequest is a separate type.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class Entity
    {
    }
}
