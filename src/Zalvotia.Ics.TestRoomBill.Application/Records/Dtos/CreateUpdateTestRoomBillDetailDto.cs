/*
 * Detail input that holds only Num, without an Id or RecordId.
 */
namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class CreateUpdateTestRoomBillDetailDto
{
    public int Num { get; set; }
}
