/*
 * Request shapes for creating, updating, deleting and name-checking marketing classifications, a
 * hierarchy in which a node may point to a parent through ParentId; each carries the owning
 * CompanyId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
	public class CreateMarketingClassificationRequest
	{
		[Required]
		[MaxLength(255)]
		public string Name { get; set; }
		public Guid? ParentId { get; set; }
		public string TextColor { get; set; }
		public string BackgroundColor { get; set; }
		[Required]
		public bool ApplyServiceCharge { get; set; }
		[Required]
		public bool IsFavorite { get; set; }
		[Required]
		public bool IsActive { get; set; }
		[Required]
		public int CompanyId { get; set; }
	}

	/// <summary>
	/// Adds the record Id, an Order value and CopyColorToChildren to the fields of the create
	/// shape.
	/// </summary>
	public class UpdateMarketingClassificationRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required]
		[MaxLength(255)]
		public string Name { get; set; }
		public Guid? ParentId { get; set; }
		[Required]
		public int Order { get; set; }
		public string TextColor { get; set; }
		public string BackgroundColor { get; set; }
		[Required]
		public bool ApplyServiceCharge { get; set; }
		[Required]
		public bool IsFavorite { get; set; }
		[Required]
		public bool IsActive { get; set; }
		[Required]
		public int CompanyId { get; set; }
		[Required]
		public bool CopyColorToChildren { get; set; }
	}

	/// <summary>
	/// Besides the Id, the caller states the ParentId and whether the node has children; HasChild
	/// is unannotated and defaults to false when not sent.
	/// </summary>
	public class DeleteMarketingClassificationRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required]
		public int CompanyId { get; set; }
		public Guid? ParentId { get; set; }
		public bool HasChild { get; set; }
	}

	/// <summary>
	/// No field here is annotated, so an unsent Id arrives as Guid.Empty and an unsent Name as
	/// null.
	/// </summary>
	public class MarketingClassificationValidateNameRequest
	{
		public int CompanyId { get; set; }
		public Guid Id { get; set; }
		public Guid? ParentId { get; set; }
		public string Name { get; set; }
	}
}
