/*
 * Holds a collaborator's profile and permission flags as properties mapped from a MongoDB
 * document, and extra stored fields are skipped by BsonIgnoreExtraElements. The role flags
 * IsSeller and IsOperator sit beside SellerPin, OperatorLogin and OperatorPassword, which are all
 * plain strings.
 */
using System;
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class CollaboratorQueryModel : IQueryModel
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
        public string SellerPin { get; set; }
        public bool IsActive { get; set; }
        public string OperatorPassword { get; set; }
        public string OperatorLogin { get; set; }
        /// <summary>
        /// Each Can* flag is a non-nullable bool, so a document that omits one yields false rather
        /// than an unknown state. Adding a new permission here follows the same rule: it reads as
        /// false on older documents that lack it.
        /// </summary>
        public bool CanSell { get; set; }
        public bool CanCancelCoupon { get; set; }
        public bool CanOpenCash { get; set; }
        public bool CanCloseCash { get; set; }
        public bool CanWithdraw { get; set; }
        public bool CanSupply { get; set; }
        public bool CanApplyDiscount { get; set; }
        public bool CanTransferOrderCheck { get; set; }
        public bool CanBlockOrderCheck { get; set; }
        public bool CanCancelOrderCheck { get; set; }
        public bool CanCancelOrderCheckItem { get; set; }
        public bool IsSeller { get; set; }
        public bool IsOperator { get; set; }
    }
}
