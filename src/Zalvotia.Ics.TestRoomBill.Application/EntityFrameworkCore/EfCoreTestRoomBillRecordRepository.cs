/*
 * Repository for bill records whose WithDetails query eagerly loads each record's Details, so
 * reads built on that query also return the child details.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.TestRoomBill.Records;

namespace Zalvotia.Ics.TestRoomBill.EntityFrameworkCore;

public class EfCoreTestRoomBillRecordRepository(TestRoomBillDbContext dbContext) : EfCoreRepository<TestRoomBillDbContext, TestRoomBillRecord, Guid>(dbContext), ITestRoomBillRecordRepository
{
    public override IQueryable<TestRoomBillRecord> WithDetails() => base.WithDetails().Include(x => x.Details);
}
