/*
 * Holds the same fields and limits as the product unit create request, plus the Id of the unit
 * being changed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductUnitRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        [MaxLength(255)]
        public string Acronym { get; set; }

        [Required]
        public bool CanBeFractioned { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }

        /// <summary>
        /// The only optional field here; it has no length limit and may be null.
        /// </summary>
        public string IntegrationId { get; set; }
    }
}
