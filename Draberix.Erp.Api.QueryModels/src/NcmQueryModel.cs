/*
 * Holds one NCM entry as a read model. It carries a name, code and category, a validity window
 * from StartDate to an optional EndDate, a tributation unit with its description, and an embedded
 * list of per-state tax rates.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using System.Collections.Generic;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    [BsonIgnoreExtraElements]
    public class NcmQueryModel : IQueryModel
    {
        #region Additional Classes

        /// <summary>
        /// One row per state; the four rates are doubles, and whether they are fractions or
        /// percentages is not fixed here.
        /// </summary>
        public class NcmTax
        {
            public Guid Id { get; set; }
            public Guid StateId { get; set; }
            public string StateAcronym { get; set; }
            public double FederalTax { get; set; }
            public double ImportTax { get; set; }
            public double StateTax { get; set; }
            public double MunicipalTax { get; set; }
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

        public string Name { get; set; }

        public string Code { get; set; }

        public string Category { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// Nullable, so an entry may have no end date; nothing here checks that it falls after
        /// StartDate.
        /// </summary>
        public DateTime? EndDate { get; set; }

        public string TributationUnit { get; set; }

        public string TributationUnitDescription { get; set; }

        public string Observation { get; set; }

        public bool IsActive { get; set; }
        public IEnumerable<NcmTax> Taxes { get; set; }
    }
}
