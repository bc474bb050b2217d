/*
 * Carries changed values for one user profile. Name and Email must be non-blank with no format
 * rule. Unlike the create request, IsValid is marked Required, which has no effect on a bool.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateUserProfileRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string Email { get; set; }

        [Required]
        public bool IsValid { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
