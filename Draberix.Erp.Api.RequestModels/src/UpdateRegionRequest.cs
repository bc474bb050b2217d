/*
 * Carries a replacement country, name and active flag for the region with Id; Name must be
 * non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateRegionRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid CountryId { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
