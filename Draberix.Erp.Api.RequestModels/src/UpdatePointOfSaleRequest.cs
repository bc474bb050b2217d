/*
 * Has the same point-of-sale fields as the create request plus the Required Id; Code is capped at
 * 100 characters and Name at 255.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePointOfSaleRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(100)]
        public string Code { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        public Guid? OrderOriginId { get; set; }
        /// <summary>
        /// Nullable and unchecked, so null and any int are accepted.
        /// </summary>
        public int? PasswordConfig { get; set; }
        [Required]
        public bool AllowRemotePrinting { get; set; }
        [Required]
        public bool AskSeller { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
