/*
 * Input for updating a CstTaxType by Id, with a name of up to 255 characters and an active flag.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCstTaxTypeRequest
    {

        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
