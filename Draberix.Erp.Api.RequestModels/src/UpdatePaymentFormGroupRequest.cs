/*
 * Updates payment form group Id with a non-blank Name capped at 255 characters, CompanyId, and the
 * AllowTef and IsActive flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePaymentFormGroupRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool AllowTef { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
