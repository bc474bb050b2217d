/*
 * Holds an Id, a Code, a Name and an IsActive flag, with TaxRegimeId optional as in
 * CreateFiscalRegimeTypeRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalRegimeTypeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int Code { get; set; }

        /// <summary>
        /// TaxRegimeId is nullable and has no attributes, so it may be omitted or null.
        /// </summary>
        public Guid? TaxRegimeId { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
