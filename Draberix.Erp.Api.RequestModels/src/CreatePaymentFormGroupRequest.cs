/*
 * Creates a payment form group for CompanyId with a non-blank Name of at most 255 characters and
 * AllowTef and IsActive flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePaymentFormGroupRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool AllowTef { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
