/*
 * Holds a single integer status for a company integration reply.
 */
namespace Draberix.Erp.Api.RequestModels
{
    //{"status":1}
    
    public class CompanyIntegrationResponse
    {
        public int status { get; set; }
    }
}
