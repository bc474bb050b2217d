/*
 * Describes a new fiscal scenario with a Name, an IsEntry flag, a FiscalOperationTypeId, a
 * CstOriginId and matching origin and destination sets of state, fiscal regime type and business
 * type Guids, together with IsActive and CompanyId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalScenarioRequest
    {
        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public bool IsEntry { get; set; }

        [Required]
        public Guid FiscalOperationTypeId { get; set; }

        /// <summary>
        /// A Guid is never null, so [Required] on these Guid members cannot fail; only the string
        /// Name can be rejected.
        /// </summary>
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
