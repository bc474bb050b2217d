/*
 * Carries a new name and flags for the Sat model with Id; the two flags are not [Required] and
 * become false when not sent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateSatModelRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        public bool IsDraberixServiceHomologated { get; set; }

        public bool IsActive { get; set; }
    }
}
