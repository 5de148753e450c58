/*
 * Repository contract for bill records keyed by Guid, adding no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoomBill.Records;

public interface ITestRoomBillRecordRepository : IRepository<TestRoomBillRecord, Guid>;
