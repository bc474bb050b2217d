/*
 * Records one database version entry with its version text, description and creation time, keyed
 * by a Guid.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;

    public class DatabaseVersionQueryModel
    {
        public Guid Id { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
