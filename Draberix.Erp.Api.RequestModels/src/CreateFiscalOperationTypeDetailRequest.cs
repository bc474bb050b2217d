/*
 * Links a new detail to a FiscalOperationTypeId and gives it a Name, an IsEntry flag and an
 * IsActive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalOperationTypeDetailRequest
    {
        [Required]
        public Guid FiscalOperationTypeId { get; set; }

        /// <summary>
        /// Name must be non-blank and no longer than 255 characters.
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
