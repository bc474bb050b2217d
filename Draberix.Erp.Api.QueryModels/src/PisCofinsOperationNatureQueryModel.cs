/*
 * Describes a named operation nature as read from MongoDB, with a code, an active flag and a
 * linked CstPisCofins entry stored as an id plus its code and name.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PisCofinsOperationNatureQueryModel : IQueryModel
    {
        /// <summary>
        /// This code and name go with CstPisCofinsId below, and each is stored separately.
        /// </summary>
        public string CstPisCofinsCode { get; set; }
        public string CstPisCofinsName { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid CstPisCofinsId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Code is a string, so any leading zeros are kept exactly as stored.
        /// </summary>
        public string Code { get; set; }
        public bool IsActive { get; set; }
    }
}
