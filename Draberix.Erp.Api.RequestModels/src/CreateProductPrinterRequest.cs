/*
 * Payload for linking a printer to a product for a company. OrderOriginId is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateProductPrinterRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid PrinterId { get; set; }

        public Guid? OrderOriginId { get; set; }
    }
}
