/*
 * Record input that adds detail inputs, an empty list by default.
 */
namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class CreateUpdateTestRoomBillRecordDto : TestRoomBillRecordBaseDto
{
    public List<CreateUpdateTestRoomBillDetailDto> Details { get; set; } = [];
}
