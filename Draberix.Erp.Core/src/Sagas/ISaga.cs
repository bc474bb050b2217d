/*
 * Saga holding settable data, started by one event type that is handled together with a saga id.
 */
using System;

namespace Draberix.Erp.Core.Sagas
{
    public interface ISaga<TSagaData, in TStartedByEvent>
    {
        TSagaData Data { get; set; }

        bool IsComplete { get; }

        void Handle(TStartedByEvent @event, Guid sagaId);
    }
}
