/*
 * Stores one city together with copies of its country, region and state details. The fields are
 * grouped under region blocks, and the state's id sits apart from its code, acronym and name.
 * Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class CityQueryModel : IQueryModel
    {
        #region State

        public Guid CountryId { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        /// <summary>
        /// RegionId is nullable, so a city without a region keeps it null. CountryId and StateId
        /// are plain Guids and read as Guid.Empty when absent.
        /// </summary>
        public Guid? RegionId { get; set; }
        public string RegionName { get; set; }

        #endregion

        #region * city.State

        public string StateCode { get; set; }
        public string StateAcronym { get; set; }
        public string StateName { get; set; }

        #endregion

        #region * Base

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        #endregion


        /// <summary>
        /// Held apart from StateCode, StateAcronym and StateName above. Nothing in this type keeps
        /// the id and those texts in step.
        /// </summary>
        public Guid StateId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
