/*
 * Gives bill details the generic EF Core repository over the bill context, with no extra queries.
 */
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.TestRoomBill.Records;

namespace Zalvotia.Ics.TestRoomBill.EntityFrameworkCore;

public class EfCoreTestRoomBillDetailRepository(TestRoomBillDbContext dbContext) : EfCoreRepository<TestRoomBillDbContext, TestRoomBillDetail, Guid>(dbContext), ITestRoomBillDetailRepository;
