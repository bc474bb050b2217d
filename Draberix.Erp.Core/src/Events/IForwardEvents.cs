/*
 * Forwards an event object for the given company id asynchronously.
 */
using System.Threading.Tasks;

namespace Draberix.Erp.Core.Events
{
    public interface IForwardEvents
    {
        Task Forward(object @event, int companyId);
    }
}
