/*
 * Carries a new state record. Code, Acronym and Name must be non-blank but have no length limit.
 * RegionId is nullable, so it may stay null, and an omitted IsActive binds to false.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateStateRequest
    {
        [Required]
        public Guid CountryId { get; set; }

        public Guid? RegionId { get; set; }

        [Required]
        public string Code { get; set; }

        [Required]
        public string Acronym { get; set; }

        [Required]
        public string Name { get; set; }

        public bool IsActive { get; set; }

    }
}
