/*
 * Publishes an event object asynchronously, with optional string headers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Draberix.Erp.Core.Events
{
    public interface IEventPublisher
    {
        Task Publish(object @event, IDictionary<string, string> headers = null);
    }
}
