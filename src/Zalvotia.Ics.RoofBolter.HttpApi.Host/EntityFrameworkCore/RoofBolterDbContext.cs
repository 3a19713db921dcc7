/*
 * EF Core context over records, their test data and photos, with soft delete. SaveChangesAsync
 * turns the removal of an audited root into an update that sets the deleted flag and time. The
 * query filters then hide those rows from ordinary queries.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities.Auditing;
using Zalvotia.Ics.RoofBolter.Records;

namespace Zalvotia.Ics.RoofBolter.EntityFrameworkCore;

public class RoofBolterDbContext(DbContextOptions<RoofBolterDbContext> options) : DbContext(options)
{
    public DbSet<RoofBolterRecord> RoofBolterRecords { get; set; } = null!;

    public DbSet<RoofBolterTestData> RoofBolterTestData { get; set; } = null!;

    public DbSet<RoofBolterPhoto> RoofBolterPhotos { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<RoofBolterRecord>(b =>
        {
            // The record list calls IgnoreQueryFilters, so it can still return these rows when a
            // caller asks for IsDeleted=true.
            b.HasQueryFilter(x => !x.IsDeleted);
            // Test data has no navigation back to its record, and RecordId is the foreign key; EF
            // fills RecordId from the record's list when it saves.
            b.HasMany(x => x.TestData).WithOne().HasForeignKey(x => x.RecordId);
        });
        modelBuilder.Entity<RoofBolterPhoto>().HasQueryFilter(x => !x.IsDeleted);
    }

    public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
    {
        // Only entries typed as FullAuditedAggregateRoot<Guid> are matched here, so removed
        // RoofBolterTestData rows are deleted outright.
        foreach (var entry in ChangeTracker.Entries<FullAuditedAggregateRoot<Guid>>())
        {
            if (entry.State == EntityState.Added)
            {
                entry.Entity.CreationTime = DateTime.Now;
            }
            else if (entry.State == EntityState.Deleted)
            {
                // Switching the state to Modified keeps the row in the database, so a deleted
                // record or photo can still be read with the filter bypassed.
                entry.State = EntityState.Modified;
                entry.Entity.IsDeleted = true;
                entry.Entity.DeletionTime = DateTime.Now;
            }
        }
        return base.SaveChangesAsync(cancellationToken);
    }
}
