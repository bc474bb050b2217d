/*
 * Adds a Guid Id to the fields of CreateFiscalOperationTypeDetailRequest: FiscalOperationTypeId,
 * Name, IsEntry and IsActive.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalOperationTypeDetailRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid FiscalOperationTypeId { get; set; }

        /// <summary>
        /// Name must be non-blank and at most 255 characters.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }
        
        [Required]
        public bool IsEntry { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
