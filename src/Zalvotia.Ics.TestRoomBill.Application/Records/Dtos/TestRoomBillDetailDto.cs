/*
 * Detail output with its Guid Id, its record's id and Num.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class TestRoomBillDetailDto : EntityDto<Guid>
{
    public Guid RecordId { get; set; }
    public int Num { get; set; }
}
