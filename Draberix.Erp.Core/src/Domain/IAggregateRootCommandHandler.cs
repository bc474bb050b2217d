/*
 * Applies one command to an aggregate root and returns the resulting aggregate root.
 */
namespace Draberix.Erp.Core.Domain
{
    public interface IAggregateRootCommandHandler<in TCommand, TAggregateRoot, TId> where TAggregateRoot : IAggregateRoot<TId>
    {
        TAggregateRoot Handle(TCommand command, TAggregateRoot target);
    }
}
