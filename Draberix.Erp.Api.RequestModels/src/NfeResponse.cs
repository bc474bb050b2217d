/*
 * Minimal NF-e result carrying only an integer status code.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class NfeResponse
    {
        public int Status { get; set; }
    }
}
