/*
 * Event carrying a Guid id set at construction and an optional settable message.
 */
using System;

namespace Draberix.Erp.Core.Events
{
    public class QueryModelsUpdated
    {
        public QueryModelsUpdated(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; set; }
        public string Message { get; set; }
    }
}
