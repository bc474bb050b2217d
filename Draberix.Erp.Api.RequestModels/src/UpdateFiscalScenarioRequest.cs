/*
 * Carries every field of CreateFiscalScenarioRequest plus a Guid Id: the name, the IsEntry flag,
 * the operation type, CstOriginId, the origin and destination state, fiscal regime type and
 * business type, IsActive and CompanyId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalScenarioRequest
    {
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Name is the only member that [Required] or MaxLength can reject; it must be non-blank
        /// and at most 255 characters.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public bool IsEntry { get; set; }

        [Required]
        public Guid FiscalOperationTypeId { get; set; }

        [Required]
        public Guid CstOriginId { get; set; }

        [Required]
        public Guid OriginStateId { get; set; }

        [Required]
        public Guid OriginFiscalRegimeTypeId { get; set; }

        [Required]
        public Guid OriginBusinessTypeId { get; set; }

        [Required]
        public Guid DestinationStateId { get; set; }

        [Required]
        public Guid DestinationFiscalRegimeTypeId { get; set; }

        [Required]
        public Guid DestinationBusinessTypeId { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }
    }
}
