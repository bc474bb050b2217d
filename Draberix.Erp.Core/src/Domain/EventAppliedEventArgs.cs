/*
 * Event arguments that carry one applied domain event as a plain object.
 */
using System;

namespace Draberix.Erp.Core.Domain
{
    public class EventAppliedEventArgs : EventArgs
    {
        public EventAppliedEventArgs(Object @event)
        {
            Event = @event;
        }

        public Object Event { get; }
    }
}
