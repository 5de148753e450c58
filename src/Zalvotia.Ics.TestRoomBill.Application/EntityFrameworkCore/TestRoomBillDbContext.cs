/*
 * EF Core context whose model links each bill record to many details through the detail's RecordId
 * foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomBill.Records;

namespace Zalvotia.Ics.TestRoomBill.EntityFrameworkCore;

public class TestRoomBillDbContext(DbContextOptions<TestRoomBillDbContext> options) : DbContext(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.Entity<TestRoomBillRecord>().HasMany(x => x.Details).WithOne().HasForeignKey(x => x.RecordId);
}
