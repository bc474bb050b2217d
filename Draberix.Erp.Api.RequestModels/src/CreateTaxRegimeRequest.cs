/*
 * Carries a new tax regime. Name must be non-blank, and Code and IsActive are value types that
 * Required never rejects.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateTaxRegimeRequest
    {
        [Required]
        public int Code { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
