/*
 * Holds a Guid Id, a non-blank Name of at most 255 characters and an IsActive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalOperationTypeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
