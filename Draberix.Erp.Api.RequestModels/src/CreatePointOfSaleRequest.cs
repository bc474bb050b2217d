/*
 * Creates a point of sale for CompanyId with a Code of at most 100 characters, a Name of at most
 * 255 characters, and three Required flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePointOfSaleRequest
    {
        [Required]
        [MaxLength(100)]
        public string Code { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        /// <summary>
        /// Both are nullable and unconstrained, so null is accepted.
        /// </summary>
        public Guid? OrderOriginId { get; set; }
        public int? PasswordConfig { get; set; }
        [Required]
        public bool AllowRemotePrinting { get; set; }
        [Required]
        public bool AskSeller { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
