/*
 * Extends PermissionQueryModel with a CanEdit flag; the copying constructor takes nine named
 * properties from a query model and sets CanEdit to false, so any true value must be set
 * afterwards.
 */
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
	public class PermissionResponse : PermissionQueryModel
	{
		public PermissionResponse()
		{

		}

		/// <summary>
		/// A null permission throws NullReferenceException at the first read.
		/// </summary>
		public PermissionResponse(PermissionQueryModel permission)
		{
			Id = permission.Id;
			Name = permission.Name;
			Domain = permission.Domain;
			AccessType = permission.AccessType;
			IsActive = permission.IsActive;
			CreatedOn = permission.CreatedOn;
			CreatedBy = permission.CreatedBy;
			LastModifiedOn = permission.LastModifiedOn;
			LastModifiedBy = permission.LastModifiedBy;
			CanEdit = false;
		}

		public bool CanEdit { get; set; }
	}
	
}
