/*
 * Input model for updating a person, keyed by Id. It repeats the checks of
 * CreateCompletePersonRequest but has no Email, Phone or PersonTypeId.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace Draberix.Erp.Api.RequestModels
{
	public class UpdateCompletePersonRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required, MaxLength(255)]
		public string Name { get; set; }
		[MaxLength(800)]
		public string Observation { get; set; }
		/// <summary>
		/// As in CreateCompletePersonRequest, BirthDate is non-nullable and unvalidated, so an
		/// omitted value binds as DateTime.MinValue.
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
		[Required, MaxLength(100)]
		public string Document1 { get; set; }
		[MaxLength(100)]
		public string Document2 { get; set; }
		[Required]
		public bool IsPhysicalPerson { get; set; }
	}
}
