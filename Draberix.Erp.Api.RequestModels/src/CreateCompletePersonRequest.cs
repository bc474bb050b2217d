/*
 * Input model for creating a person, checked by data-annotation attributes: Required strings
 * reject null, empty or whitespace values, MaxLength caps string lengths, and a null optional
 * string passes its MaxLength check.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
	public class CreateCompletePersonRequest
	{
		[Required, MaxLength(255)]
		public string Name { get; set; }
		[MaxLength(800)]
		public string Observation { get; set; }
		/// <summary>
		/// BirthDate has no attribute and is non-nullable, so an omitted date binds as
		/// DateTime.MinValue.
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
		[MaxLength(255)]
		public string Email { get; set; }
		[MaxLength(255)]
		public string Phone { get; set; }
		[Required, MaxLength(100)]
		public string Document1 { get; set; }
		[MaxLength(100)]
		public string Document2 { get; set; }
		[Required]
		public bool IsPhysicalPerson { get; set; }
		[Required]
		public Guid PersonTypeId { get; set; }
	}
}
