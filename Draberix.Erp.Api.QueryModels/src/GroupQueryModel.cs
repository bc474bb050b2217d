/*
 * Describes a group as a read model: a named set of members and a named set of permissions, each
 * stored as an embedded list, plus the Guid ids of nested groups. Members and permissions carry
 * copies of their name, email, domain and access type, not just ids.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using System.Collections.Generic;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    [BsonIgnoreExtraElements]
    public class GroupQueryModel : IQueryModel
    {
        public IEnumerable<GroupMember> MemberList { get; set; }
        public IEnumerable<GroupPermission> PermissionList { get; set; }
        /// <summary>
        /// Only ids are stored for nested groups, so turning them into names takes another lookup.
        /// </summary>
        public IEnumerable<Guid> NestedGroups { get; set; }

        #region IQueryModel Members

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        /// <summary>
        /// Each entry pairs a company id with an integration id, beside the single IntegrationId
        /// above.
        /// </summary>
        public IEnumerable<MultiIntegrationQueryModel> MultiIntegration { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        #endregion

        public string Name { get; set; }
        public bool IsActive { get; set; }

        // member sub class
        [BsonIgnoreExtraElements]
        public class GroupMember
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
            public string Email { get; set; }
        }

        // permission sub class
        [BsonIgnoreExtraElements]
        public class GroupPermission
        {
            public Guid Id { get; set; }
            public string Domain { get; set; }
            public string AccessType { get; set; }
        }
    }
}
