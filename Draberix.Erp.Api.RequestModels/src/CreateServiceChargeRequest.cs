/*
 * Carries a new service charge's name, a double Value, an active flag and a company; Value has no
 * range check, so zero or negative amounts pass.
 */
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateServiceChargeRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public double Value { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }
    }
}
