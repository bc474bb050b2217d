/*
 * Adds a Guid Id to the Name, Code and IsActive of CreateFiscalDocumentModelRequest, with the same
 * 255-character limit on Name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalDocumentModelRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public int Code { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
