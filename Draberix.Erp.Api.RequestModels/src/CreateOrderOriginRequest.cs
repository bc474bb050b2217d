/*
 * Holds the input for a new order origin: a Name of at most 255 characters, the CompanyId, an
 * active flag and an optional IntegrationId string.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateOrderOriginRequest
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
