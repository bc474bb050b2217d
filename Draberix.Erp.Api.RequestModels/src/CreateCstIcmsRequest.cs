/*
 * Input for creating a CstIcms entry linked to a CstTaxType through CstTaxTypeId.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCstIcmsRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }
        [Required]
        public Guid CstTaxTypeId { get; set; }
        /// <summary>
        /// Optional: null passes, and text longer than 800 characters fails.
        /// </summary>
        [MaxLength(800)]
        public string Observation { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
