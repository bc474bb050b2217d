/*
 * Holds one printer assignment of a product as a standalone MongoDB document. It has the fields of
 * ProductQueryModel.ProductPrinter plus audit data, company and ProductId. OrderOriginId is
 * nullable, so an assignment need not name an order origin.
 */
using System;
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class ProductPrinterChildrenQueryModel : IQueryModel
    {
        public string PrinterName { get; set; }
        public string OrderOriginName { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid ProductId { get; set; }
        public Guid PrinterId { get; set; }
        public Guid? OrderOriginId { get; set; }
    }
}
