/*
 * Describes a payment form as read from MongoDB. It stores a name, two flags, and two lists that
 * link the form to groups and to payment terms, each link holding both an id and a name.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PaymentFormQueryModel : IQueryModel
    {
        /// <summary>
        /// Each entry holds its own Id as well as the referenced group's id and name. The list is
        /// null when its element is missing.
        /// </summary>
        public IEnumerable<PaymentFormGroupItem> Groups { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public bool ShowInPos { get; set; }
        public bool IsActive { get; set; }
        public IEnumerable<PaymentFormTerm> Terms { get; set; }

        /// <summary>
        /// PaymentFormGroupItem and PaymentFormTerm have no BsonIgnoreExtraElements attribute. Any
        /// unmapped element in those sub-documents makes deserialization fail.
        /// </summary>
        public class PaymentFormGroupItem
        {
            public Guid Id { get; set; }
            public Guid PaymentFormGroupId { get; set; }
            public string PaymentFormGroupName { get; set; }
        }

        public class PaymentFormTerm
        {
            public Guid Id { get; set; }
            public Guid PaymentTermId { get; set; }
            public string PaymentTermName { get; set; }
            /// <summary>
            /// The term's integration id is kept next to its Guid, so either key can be used for
            /// matching.
            /// </summary>
            public string PaymentTermIntegrationId { get; set; }
        }
    }
}
