/*
 * Carries a new region's country, name and active flag; Name must be non-blank but has no length
 * limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateRegionRequest
    {
        [Required]
        public Guid CountryId { get; set; }

        [Required]
        public string Name { get; set; }

        public bool IsActive { get; set; }
    }
}
