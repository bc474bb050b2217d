/*
 * Carries the values checked before creating a company; both are optional.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCompanyValidationRequest
    {        
        public string Cnpj { get; set; }
        public int? SimplifiedId { get; set; }
    }
}
