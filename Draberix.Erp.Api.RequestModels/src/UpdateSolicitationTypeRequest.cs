/*
 * Carries changed values for one solicitation type. Name must be non-blank and at most 255
 * characters, and Id, CompanyId and IsActive always satisfy Required because they are value types.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateSolicitationTypeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
