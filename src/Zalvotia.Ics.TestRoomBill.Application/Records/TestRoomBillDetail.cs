/*
 * Child row of a bill record: Num plus the parent's RecordId.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.TestRoomBill.Records;

public class TestRoomBillDetail : Entity<Guid>
{
    public Guid RecordId { get; set; }
    public int Num { get; set; }
}
