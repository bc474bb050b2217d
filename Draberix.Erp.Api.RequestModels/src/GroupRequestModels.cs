/*
 * Request and response shapes for user groups: replacing a group's permission set by id, a short
 * id, company and name form, and a full response built from the group query model.
 */
using System;
using System.Collections.Generic;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
	public class UpdateGroupPermissionsRequest
	{
		public Guid Id { get; set; }
		public IEnumerable<Guid> Permissions { get; set; }
	}

	public class GroupSelectResponse
	{
		public Guid Id { get; set; }
		public int CompanyId { get; set; }
		public string Name { get; set; }
	}

	public class GroupResponse : GroupQueryModel
	{
		public GroupResponse()
		{
		}

		/// <summary>
		/// Copies each listed property of the query model by hand and sets CanEditPermissions to
		/// false, so a property added to GroupQueryModel stays unset here until it is added to this
		/// list.
		/// </summary>
		public GroupResponse(GroupQueryModel group)
		{
			Id = group.Id;
			Name = group.Name;
			CompanyId = group.CompanyId;
			CompanyName = group.CompanyName;
			IsActive = group.IsActive;
			PermissionList = group.PermissionList;
			MemberList = group.MemberList;
			CreatedOn = group.CreatedOn;
			CreatedBy = group.CreatedBy;
			LastModifiedOn = group.LastModifiedOn;
			LastModifiedBy = group.LastModifiedBy;
			CanEditPermissions = false;
		}

		public bool CanEditPermissions { get; set; }
	}
}
