// Stands in for the ABP Framework (Volo.Abp), which is not served here.
using System;

namespace Volo.Abp.Domain.Entities.Auditing;

/// <summary>
/// Holds only the members this program uses. ABP's class also tracks creator, modifier and deleter.
/// </summary>
public abstract class FullAuditedAggregateRoot<TKey>
{
    public virtual TKey Id { get; protected set; }

    public virtual DateTime CreationTime { get; set; }

    public virtual bool IsDeleted { get; set; }

    public virtual DateTime? DeletionTime { get; set; }
}
