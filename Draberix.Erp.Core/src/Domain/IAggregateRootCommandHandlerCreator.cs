/*
 * Implementations register their handlers on a builder that the caller passes in.
 */
namespace Draberix.Erp.Core.Domain
{
    public interface IAggregateRootCommandHandlerCreator
    {
        void Create(IAggregateRootCommandHandlerBuilder builder);
    }
}
