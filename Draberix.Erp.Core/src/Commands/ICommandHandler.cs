/*
 * Handles one command type asynchronously and returns a non-generic sequence of results.
 */
using System.Collections;
using System.Threading.Tasks;

namespace Draberix.Erp.Core.Commands
{
    public interface ICommandHandler<in TCommand>
    {
        Task<IEnumerable> Handle(TCommand command);
    }
}
