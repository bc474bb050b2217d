/*
 * Common audit and tenant fields for a read model: a Guid id, creation and last-modification
 * stamps, and company id and name.
 */
using System;

namespace Draberix.Erp.Core.Queries
{
    public interface IQueryModel
    {
        Guid Id { get; set; }
        DateTime CreatedOn { get; set; }
        string CreatedBy { get; set; }
        DateTime? LastModifiedOn { get; set; }
        string LastModifiedBy { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
    }
}
