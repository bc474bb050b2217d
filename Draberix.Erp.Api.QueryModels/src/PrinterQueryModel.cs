/*
 * Describes a printer as read from MongoDB: name, type and model references with their names,
 * connection settings, and an active flag.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PrinterQueryModel : IQueryModel
    {
        /// <summary>
        /// These names go with the nullable PrinterTypeId and PrinterModelId and are stored
        /// separately from them.
        /// </summary>
        public string PrinterTypeName { get; set; }
        public string PrinterModelName { get; set; }
        /// <summary>
        /// This bool is not nullable. A missing element leaves it false, so a missing value cannot
        /// be told apart from an explicit false.
        /// </summary>
        public bool PrinterModelIsPanel { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public Guid? PrinterTypeId { get; set; }
        public Guid? PrinterModelId { get; set; }
        /// <summary>
        /// Every connection field can be empty. A network printer would use IpAddress and Port,
        /// while WindowsPrinterName covers a named system printer.
        /// </summary>
        public string IpAddress { get; set; }
        public int? Port { get; set; }
        public int? PortSpeed { get; set; }
        public string InitCommand { get; set; }
        public string WindowsPrinterName { get; set; }
        public int? MonitorCode { get; set; }
        public bool IsActive { get; set; }
    }
}
