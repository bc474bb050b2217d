/*
 * Holds an int Code, a Name and an IsActive flag, plus an optional TaxRegimeId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalRegimeTypeRequest
    {
        /// <summary>
        /// TaxRegimeId is nullable and has no attributes, so it may be left out.
        /// </summary>
        public Guid? TaxRegimeId { get; set; }

        [Required]
        public int Code { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
