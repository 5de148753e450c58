/*
 * Repository contract for bill details keyed by Guid, adding no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoomBill.Records;

public interface ITestRoomBillDetailRepository : IRepository<TestRoomBillDetail, Guid>;
