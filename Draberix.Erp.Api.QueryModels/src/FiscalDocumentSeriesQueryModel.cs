/*
 * Stores one fiscal document series for a company: its document model, series number, numbering
 * bounds and active flag. Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class FiscalDocumentSeriesQueryModel : IQueryModel
    {
        public string FiscalDocumentModelName { get; set; }
        /// <summary>
        /// The document model appears three times, as this code, the name above and
        /// FiscalDocumentModelId below. They are stored independently.
        /// </summary>
        public int FiscalDocumentModelCode { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid FiscalDocumentModelId { get; set; }
        public string Name { get; set; }
        public int Series { get; set; }
        /// <summary>
        /// InitialNumber is required and reads 0 when absent. LastNumber is nullable and stays null
        /// instead of reading 0.
        /// </summary>
        public int InitialNumber { get; set; }
        public int? LastNumber { get; set; }
        public bool IsActive { get; set; }
    }
}
