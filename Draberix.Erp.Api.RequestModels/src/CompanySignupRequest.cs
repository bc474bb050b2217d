/*
 * Input for a company signup; name, owner name, document number and email fail validation when
 * null or blank, and the two names are limited to 255 characters.
 */
using Draberix.Erp.Api.RequestModels;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CompanySignupRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        [MaxLength(255)]
        public string OwnerName { get; set; }

        [Required]
        public string DocumentNumber { get; set; }

        [Required]
        public string Email { get; set; }

        public string PhoneNumber { get; set; }
    }
}
