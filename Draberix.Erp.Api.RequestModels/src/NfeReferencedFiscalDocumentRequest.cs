/*
 * Points an NF-e at another fiscal document by its access key.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class NfeReferencedFiscalDocumentRequest
    {
        public string AccessKey { get; set; }
    }
}
