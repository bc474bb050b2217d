/*
 * Holds a notice as a read model: title, description, sender name, start date, active and
 * auto-message flags, and an embedded list of recipients. Each recipient item can carry a user, a
 * group and a company, all optional, with copied names and email.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using System.Collections.Generic;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    [BsonIgnoreExtraElements]
    public class NoticeQueryModel : IQueryModel
    {
        #region Additional Classes

        /// <summary>
        /// UserId, GroupId and CompanyId are all nullable, and nothing here requires that at least
        /// one is set.
        /// </summary>
        public class NoticeRecipientItem
        {
            public Guid Id { get; set; }
            public Guid? UserId { get; set; }
            public string UserName { get; set; }
            public string UserEmail { get; set; }
            public Guid? GroupId { get; set; }
            public int? CompanyId { get; set; }
            public string CompanyName { get; set; }
            public string GroupName { get; set; }
        }
        #endregion
        #region IQueryModel Members

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        #endregion

        public string Title { get; set; }

        public string Description { get; set; }

        public string SenderName { get; set; }

        public DateTime StartDate { get; set; }

        public bool IsActive { get; set; }

        public bool IsAutoMessage { get; set; }

        /// <summary>
        /// Stored as given; nothing in this class ties it to which ids the recipient items carry.
        /// </summary>
        public bool IsRecipientGroups { get; set; }

        public IEnumerable<NoticeRecipientItem> Recipients { get; set; }
    }
}
