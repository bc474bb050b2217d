using System;
using System.Collections.Generic;

namespace Draberix.Erp.Core.Domain
{
    /// <summary>
    /// Non-generic base, so a constraint can name any aggregate root whatever its id type.
    /// </summary>
    public interface IAggregateRoot
    {
    }

    /// <summary>
    /// Read-only contract. TId is covariant, so string ids also satisfy
    /// IAggregateRoot&lt;object&gt;.
    /// </summary>
    public interface IAggregateRoot<out TId> : IAggregateRoot
    {
        TId Id { get; }
        int Version { get; }
        DateTime CreatedOn { get; }
        string CreatedBy { get; }
        DateTime? LastModifiedOn { get; }
        string LastModifiedBy { get; }
        int CompanyId { get; }
        IEnumerable<Object> AppliedEvents { get; }
    }
}
