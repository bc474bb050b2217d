/*
 * Fluent registration of aggregate root command handlers. For picks the aggregate type. Each
 * Create or AutoCreate call registers a handler for one command type, together with validation
 * attributes for the aggregate, and returns the same builder so calls can be chained. Handlers
 * exposes what has been registered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Core.Domain
{
    public interface IAggregateRootCommandHandlerBuilder
    {
        IAggregateRootCommandHandlerBuilder<TAggregateRoot> For<TAggregateRoot>() where TAggregateRoot : IAggregateRoot;
        IEnumerable<object> Handlers { get; }
    }

    public interface IAggregateRootCommandHandlerBuilder<TAggregateRoot> where TAggregateRoot : IAggregateRoot
    {
        IAggregateRootCommandHandlerBuilder<TAggregateRoot> Create<TCommand>(Func<TCommand, TAggregateRoot, TAggregateRoot> handler, params ValidationAttribute[] aggregateRootValidationAttributes);
        IAggregateRootCommandHandlerBuilder<TAggregateRoot> Create<TCommand>(Action<TCommand, TAggregateRoot> handler, params ValidationAttribute[] aggregateRootValidationAttributes);
        IAggregateRootCommandHandlerBuilder<TAggregateRoot> AutoCreate<TCommand>(params ValidationAttribute[] aggregateRootValidationAttributes);
    }
}
