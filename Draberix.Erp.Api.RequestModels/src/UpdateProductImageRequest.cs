/*
 * Payload for updating an existing product image by Id. File is optional here, unlike in
 * CreateProductImageRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductImageRequest
    {
        [Required]
        public Guid Id { get; set; }

        public string File { get; set; }

        [Required]
        public bool IsMain { get; set; }
    }
}
