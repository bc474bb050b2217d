/*
 * Input for updating a CstIcms entry by Id, with the same limits as the create request. Name and
 * Code may be up to 255 characters, and the optional Observation up to 800.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCstIcmsRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }
        [Required]
        public Guid CstTaxTypeId { get; set; }
        [MaxLength(800)]
        public string Observation { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
