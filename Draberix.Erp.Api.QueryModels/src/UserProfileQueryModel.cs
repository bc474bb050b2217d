/*
 * Read-side document for a user profile, with audit and company fields, identity, status flags,
 * the last login, and nested permission and group lists. Each UserPermission and UserGroup entry
 * carries its own CompanyId, so the type allows entries to name companies other than the profile's
 * top-level CompanyId. Extra stored elements are ignored on read.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class UserProfileQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Nullable; null means no reset code is held for this user.
        /// </summary>
        public Guid? ResetPasswordCode { get; set; }

        public bool IsActive { get; set; }

        public bool IsValid { get; set; }

        public IEnumerable<string> Accounts { get; set; }

        public DateTime? LastLogin { get; set; }

        /// <summary>
        /// A single string kept beside the UserGroups list; this class does not build it from that
        /// list.
        /// </summary>
        public string AllUserGroups { get; set; }

        public IEnumerable<UserPermission> Permissions { get; set; }

        public IEnumerable<UserGroup> UserGroups { get; set; }

        public class UserPermission
        {
            public Guid Id { get; set; }

            public int CompanyId { get; set; }

            public Guid PermissionId { get; set; }

            public string Domain { get; set; }

            public string AccessType { get; set; }
        }

        public class UserGroup
        {
            public Guid Id { get; set; }

            public Guid GroupId { get; set; }

            public string GroupName { get; set; }

            public int CompanyId { get; set; }

            public string CompanyName { get; set; }
        }
    }
}
