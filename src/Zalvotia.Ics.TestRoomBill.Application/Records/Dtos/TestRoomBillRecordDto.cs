/*
 * Record output that adds the Id and the mapped detail outputs.
 */
namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class TestRoomBillRecordDto : TestRoomBillRecordBaseDto
{
    public Guid Id { get; set; }
    public List<TestRoomBillDetailDto> Details { get; set; }
}
