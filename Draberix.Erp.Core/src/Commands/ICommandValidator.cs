/*
 * Validates a command asynchronously; the returned task carries no result value.
 */
using System.Threading.Tasks;

namespace Draberix.Erp.Core.Commands
{
    public interface ICommandValidator<in TCommand>
    {
        Task Validate(TCommand instance);
    }
}
