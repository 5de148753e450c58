/*
 * List query input with an optional record id, null if omitted.
 */
namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class TestRoomBillDetailGetListInput
{
    public Guid? RecordId { get; set; }
}
