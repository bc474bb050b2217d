/*
 * Has the same person fields as the create request plus the Required Id; Name is non-blank and
 * capped at 255 characters, while Observation and BusinessName are capped at 800.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePersonRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [MaxLength(800)]
        public string Observation { get; set; }
        /// <summary>
        /// Non-nullable and without Required, so omitting it binds DateTime.MinValue.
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
