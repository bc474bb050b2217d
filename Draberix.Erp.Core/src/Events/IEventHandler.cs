/*
 * Handles one event type asynchronously and returns no result.
 */
using System.Threading.Tasks;

namespace Draberix.Erp.Core.Events
{
    public interface IEventHandler<in TEvent>
    {
        Task Handle(TEvent @event);
    }
}
