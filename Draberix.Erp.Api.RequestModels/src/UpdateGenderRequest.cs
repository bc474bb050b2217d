/*
 * Holds a Guid Id, a Name that [Required] keeps non-blank, and an IsActive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateGenderRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
