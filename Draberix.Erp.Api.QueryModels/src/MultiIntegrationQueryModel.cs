/*
 * Pairs a company id with an integration id under its own Guid.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;

    public class MultiIntegrationQueryModel
    {
        public Guid Id { get; set; }

        public int CompanyId { get; set; }

        public string IntegrationId { get; set; }
    }
}
