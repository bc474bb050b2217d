/*
 * Inputs for finding the tax rule for one product: company, the IsEntry direction, and origin and
 * destination states, business types and fiscal regimes. Both regime fields are strings that must
 * hold non-whitespace text, while the Guid and bool fields pass validation at their defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeProductFiscalRuleRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid ProductId { get; set; }

        [Required]
        public bool IsEntry { get; set; }

        [Required]
        public Guid OriginStateId { get; set; }

        [Required]
        public Guid DestinationStateId { get; set; }

        [Required]
        public Guid OriginBusinessTypeId { get; set; }

        [Required]
        public Guid DestinationBusinessTypeId { get; set; }

        [Required]
        public string OriginFiscalRegimeTypeName { get; set; }

        [Required]
        public string DestinationFiscalRegimeTypeName { get; set; }
    }
}
