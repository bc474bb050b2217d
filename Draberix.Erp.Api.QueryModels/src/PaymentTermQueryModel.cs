/*
 * Describes a payment term as read from MongoDB: a name, an active flag, and a list of
 * installments, each with a number, a due day and a quota.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PaymentTermQueryModel : IQueryModel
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
        public bool IsActive { get; set; }
        /// <summary>
        /// Nothing here orders the installments by Number or checks that the quotas add up to any
        /// total. Consumers must not assume either.
        /// </summary>
        public IEnumerable<PaymentTermInstallment> Installments { get; set; }

        public class PaymentTermInstallment
        {
            public Guid Id { get; set; }
            public int Number { get; set; }
            public int DueDay { get; set; }
            public double Quota { get; set; }
        }
    }
}
