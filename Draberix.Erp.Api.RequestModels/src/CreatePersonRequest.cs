/*
 * Gathers the fields for creating a person under CompanyId; Name is the only Required string, and
 * the type Guids are nullable so they can be omitted.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePersonRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [MaxLength(800)]
        public string Observation { get; set; }
        /// <summary>
        /// Neither Required nor nullable, so when it is omitted it binds to DateTime.MinValue.
        /// </summary>
        public DateTime BirthDate { get; set; }
        [Required]
        public int CompanyId { get; set; }
        public Guid? GenderId { get; set; }
        [MaxLength(800)]
        public string BusinessName { get; set; }
        public Guid? BusinessTypeId { get; set; }
        public Guid? FiscalRegimeTypeId { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
