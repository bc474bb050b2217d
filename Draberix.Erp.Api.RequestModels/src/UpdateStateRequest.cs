/*
 * Carries changed values for one state. Code, Acronym and Name must be non-blank with no length
 * limit, and RegionId may be null. Unlike the create request, IsActive is marked Required, which
 * has no effect on a bool.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateStateRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid CountryId { get; set; }

        public Guid? RegionId { get; set; }

        [Required]
        public string Code { get; set; }

        [Required]
        public string Acronym { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
