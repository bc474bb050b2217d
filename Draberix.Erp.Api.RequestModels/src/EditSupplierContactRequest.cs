/*
 * Carries changed values for one supplier contact. Value must be non-blank and at most 255
 * characters, and the three Guid ids always satisfy Required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditSupplierContactRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SupplierContactId { get; set; }

        [Required]
        public Guid ContactTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string Value { get; set; }

    }
}
