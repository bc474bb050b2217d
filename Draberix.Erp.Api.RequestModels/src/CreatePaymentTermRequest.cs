/*
 * Creates a payment term for CompanyId with a non-blank Name of at most 255 characters, an
 * IsActive flag and an optional IntegrationId.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePaymentTermRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsActive { get; set; }
        public string IntegrationId { get; set; }
    }
}
