/*
 * List query input with the same text fields as the base.
 */
namespace Zalvotia.Ics.TestRoomBill.Records.Dtos;

public class TestRoomBillRecordGetListInput : TestRoomBillRecordBaseDto;
