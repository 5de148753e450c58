/*
 * Empty interface that declares no operations of its own.
 */
namespace Zalvotia.Ics.TestRoomBill.Records;

public interface ITestRoomBillRecordAppService;
