/*
 * Carries a new user profile. Name and Email must be non-blank, with no length or format rule.
 * IsValid has no annotation and binds to false when omitted.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateUserProfileRequest
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string Email { get; set; }

        public bool IsValid { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
