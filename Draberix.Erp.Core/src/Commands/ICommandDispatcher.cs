/*
 * Sends a command object asynchronously, with optional headers, destination and company id, and
 * returns no result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Draberix.Erp.Core.Commands
{
    public interface ICommandDispatcher
    {
        Task Send(object command, IDictionary<string, string> headers = null, string destination = null, int? companyId = null);
    }
}
