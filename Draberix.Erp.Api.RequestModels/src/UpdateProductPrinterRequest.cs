/*
 * Payload for updating an existing product-printer link by Id. OrderOriginId stays optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductPrinterRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid PrinterId { get; set; }

        public Guid? OrderOriginId { get; set; }
    }
}
